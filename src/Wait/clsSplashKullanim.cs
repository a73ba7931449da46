/*
 * Shows a splash screen, pumps pending messages, sets progress to 100, then closes it.
 */
using System.Windows.Forms;

namespace PAPER_TERMINAL.Wait
{
    class clsSplashKullanim
    {
        void deneme()
        {

            SplashScreen oSS = new SplashScreen("İndiriliyor...");
            oSS.Show();
            Application.DoEvents();
            oSS.ShowProgress(100, "");
            oSS.Close();
        }
    }
}
