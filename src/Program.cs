/*
 * Starts the login form when the version check reports the app current or fails. Otherwise it
 * shows the new-version message, downloads the package and, on success, launches it, deletes
 * lock.txt and exits. If the download fails, Main returns without opening any form.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace PAPER_TERMINAL
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            string newMessage;

            if (OrtakClasslar.VersiyonKontrol.Ornekle.CheckUpdates(out newMessage))
            {
                Application.Run(new frmKullaniciGirisi());
            }
            else
            {
                new frmMessagaBox(frmMessagaBox.gelisTipi.Bilgilendirme, newMessage).ShowDialog();

                if (OrtakClasslar.VersiyonKontrol.Ornekle.DownloadFile())
                {
                    // The package is launched from the same path DownloadFile wrote it to, with
                    // the "run" argument.
                    Process.Start(clsTools.Path + "\\setup.cab", "run");
                    File.Delete(Path.Combine(clsTools.Path, "lock.txt"));
                    Application.Exit();
                }
            }
        }
    }
}
