/*
 * Logs a user in and opens the main menu. On load it makes sure the local database has a PARAM
 * table. On GİRİŞ it saves the typed server string to PARAM, looks up the user on the server and
 * fills clsTools.User. It then shows frmAnaMenu and closes itself once the menu closes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PAPER_TERMINAL
{
    /// <summary>
    /// Login: keeps the server connection string in the local PARAM table, checks the user against
    /// RBS_KULLANICILAR, fills clsTools.User and opens the main menu.
    /// </summary>
    public partial class frmKullaniciGirisi : Form
    {
        public frmKullaniciGirisi()
        {
            InitializeComponent();
        }

        private void frmKullaniciGirisi_Load(object sender, EventArgs e)
        {
            // A terminal without the local database (no file, or no PARAM table) gets it created here.
            bool paramVar = false;
            try
            {
                // Any exception while the tables are listed is swallowed and leaves paramVar
                // false, so the database is then created.
                foreach (DataRow satir in clsVeriTabani.Ornekle.tabloKontrol().Rows)
                    if (satir[0]._ToString() == "PARAM") paramVar = true;
            }
            catch (Exception) { }
            if (!paramVar)
                clsVeriTabani.Ornekle.DataBaseOlustur();
            txtSunucu.Text = clsTools.YouConnect;
        }

        private void mnGiris_Click(object sender, EventArgs e)
        {
            // The password is checked and sent exactly as typed, without trimming, while the user
            // code and server string are trimmed.
            if (txtKullanici.Text.Trim() == "" || txtSifre.Text == "" || txtSunucu.Text.Trim() == "")
            {
                new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, "Kullanıcı Kodu, Şifre ve Sunucu Bilgisi Boş Geçilemez.").ShowDialog();
                return;
            }

            KomutArgumanlari_ cnn = new KomutArgumanlari_ { ParametreAdi = "@cnn", Parametre = txtSunucu.Text.Trim() };
            // The server string is saved before the login is tried, so it is kept even when the
            // login fails. When the UPDATE reports no changed row, a row is inserted instead.
            if (MyConnect.Instance.CeExecuteNonQuery(clsTools.MyConnect, "UPDATE PARAM SET CNN = @cnn", cnn) == 0)
                MyConnect.Instance.CeExecuteNonQuery(clsTools.MyConnect, "INSERT INTO PARAM (CNN) VALUES (@cnn)", cnn);

            DataTable dt;
            try
            {
                // Because of the LEFT JOIN, a user whose AMBAR_ID has no RBS_AMBARLAR row still
                // logs in, with ADRESLI_TAKIP null. Only the first matching row is used below.
                dt = MyConnect.Instance.ExecuteReader(clsTools.YouConnect,
                    "SELECT KC.ID, KC.FIRMA_KODU, KC.AMBAR_ID, AM.ADRESLI_TAKIP FROM RBS_KULLANICILAR AS KC LEFT OUTER JOIN RBS_AMBARLAR AS AM ON KC.AMBAR_ID = AM.ID WHERE KC.KODU = @kodu AND KC.SIFRE = @sifre",
                    CommandType.Text, new KomutArgumanlari_ { ParametreAdi = "@kodu", Parametre = txtKullanici.Text.Trim() }, new KomutArgumanlari_ { ParametreAdi = "@sifre", Parametre = txtSifre.Text });
            }
            catch (Exception ex)
            {
                new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, "Sunucuya Bağlanılamadı.\n" + ex.Message).ShowDialog();
                return;
            }

            if (dt.Rows.Count == 0)
            {
                new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, "Kullanıcı Kodu veya Şifre Hatalı.").ShowDialog();
                return;
            }

            clsKullanici kullanici = new clsKullanici { ID = dt.Rows[0][0]._ToIntegerR() };
            kullanici.firmaBilgileri.FirmaKodu = dt.Rows[0][1]._ToString();
            kullanici.ambarBilgileri.DEPO_ID = dt.Rows[0][2]._ToIntegerR();
            kullanici.ambarBilgileri.AdresliTakip = dt.Rows[0][3]._ToBooleanR();
            clsTools.User = kullanici;

            Hide();
            new frmAnaMenu().ShowDialog();
            Close();
        }

        private void mnCikis_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
