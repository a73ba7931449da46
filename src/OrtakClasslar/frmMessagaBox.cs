/*
 * Builds a modal prompt whose bottom-docked panels act as buttons; the kind passed in decides
 * which panels show, the title and the message colour. Each panel and the label inside it share
 * one click handler, which sets DialogResult and closes, so the caller reads the tapped choice
 * from the value ShowDialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PAPER_TERMINAL
{
    /// <summary>
    /// The terminal's message box. Soru_YES_NO shows EVET / HAYIR and answers DialogResult.Yes or
    /// No; the other kinds show TAMAM.
    /// </summary>
    public partial class frmMessagaBox : Form
    {
        public enum gelisTipi
        {
            Bilgilendirme,
            Uyari,
            Hata,
            Soru_YES_NO
        }

        public frmMessagaBox(gelisTipi tip, string mesaj)
        {
            InitializeComponent();
            lblMesaj.Text = mesaj;
            // Hidden bottom-docked panels take no room, so the filling message label grows into
            // the space they leave; a question shows two panels, every other kind shows one.
            bool soru = tip == gelisTipi.Soru_YES_NO;
            btnTamam.Visible = !soru;
            btnEvet.Visible = btnHayir.Visible = soru;
            if (tip == gelisTipi.Bilgilendirme) { Text = "BİLGİ"; lblMesaj.ForeColor = Color.Navy; }
            else if (tip == gelisTipi.Uyari) { Text = "UYARI"; lblMesaj.ForeColor = Color.DarkOrange; }
            else if (tip == gelisTipi.Hata) { Text = "HATA"; lblMesaj.ForeColor = Color.Red; }
            else Text = "SORU";
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnEvet_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void btnHayir_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }
    }
}
