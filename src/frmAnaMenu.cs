/*
 * Offers the three work screens and an exit. Each button opens its screen with ShowDialog, so the
 * menu waits until that screen closes.
 */
using System;
using System.Windows.Forms;

namespace PAPER_TERMINAL
{
    /// <summary>
    /// The main menu: stock count, container receipt, lotted transfer acceptance and exit.
    /// </summary>
    public partial class frmAnaMenu : Form
    {
        public frmAnaMenu()
        {
            InitializeComponent();
        }

        private void btnDepoSayim_Click(object sender, EventArgs e)
        {
            new DepoSayim.frmDepoSayim().ShowDialog();
        }

        private void btnKonteyner_Click(object sender, EventArgs e)
        {
            new KonteynerTeslimAlma.frmKonteynerListesi().ShowDialog();
        }

        private void btnLotluAmbarKabul_Click(object sender, EventArgs e)
        {
            new LotluAmbarKabul.frmLotluMalKabulAnaSayfa().ShowDialog();
        }

        private void btnCikis_Click(object sender, EventArgs e)
        {
            // Closing the menu ends the ShowDialog call in the login form, which then closes as
            // well.
            Close();
        }
    }
}
