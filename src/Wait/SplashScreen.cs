using System;
using System.Windows.Forms;

namespace PAPER_TERMINAL
{
    /// <summary>
    /// A waiting screen with a message and a progress bar.
    /// </summary>
    public partial class SplashScreen : Form
    {
        public SplashScreen(string mesaj)
        {
            InitializeComponent();
            lblMesaj.Text = mesaj;
        }

        /// <summary>Shows the percentage (kept between 0 and 100) and the message at once.</summary>
        public void ShowProgress(int yuzde, string mesaj)
        {
            progressBar1.Value = Math.Max(0, Math.Min(100, yuzde));
            lblMesaj.Text = mesaj;
            Refresh();
        }
    }
}
