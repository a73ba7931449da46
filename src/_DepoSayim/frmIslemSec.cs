using System;
using System.Windows.Forms;

namespace PAPER_TERMINAL._DepoSayim
{
    /// <summary>
    /// Chooses the kind of count: NORMAL asks the quantity of each scan, PRATİK counts a scan at once.
    /// </summary>
    public partial class frmIslemSec : Form
    {
        public enum Yon
        {
            NormalDepoSayim,
            PratikDepoSayim
        }

        public Yon Secim { get; set; }

        public frmIslemSec()
        {
            InitializeComponent();
        }

        private void btnNormal_Click(object sender, EventArgs e)
        {
            Secim = Yon.NormalDepoSayim;
            Close();
        }

        private void btnPratik_Click(object sender, EventArgs e)
        {
            Secim = Yon.PratikDepoSayim;
            Close();
        }
    }
}
