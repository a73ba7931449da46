/*
 * Tests the login form. Giris loads it and fills in the user and password, and the tests press
 * mnGiris_Click through Ortam.Calistir. clsTools.User is replaced with an empty user before each
 * login, so whatever it holds afterwards came from the login.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace PAPER_TERMINAL.Tests
{
    public class GirisTests
    {
        static frmKullaniciGirisi Giris(string kullanici, string sifre)
        {
            frmKullaniciGirisi giris = new frmKullaniciGirisi();
            Ortam.Tikla(giris, "frmKullaniciGirisi_Load");
            Ortam.Alan<TextBox>(giris, "txtKullanici").Text = kullanici;
            Ortam.Alan<TextBox>(giris, "txtSifre").Text = sifre;
            return giris;
        }

        [Fact]
        public void The_sample_user_logs_in_and_each_menu_entry_opens_its_list_with_the_sample_row()
        {
            Ortam.YeniSunucu();
            Ortam.OrnekVeri();
            string baglanti = clsTools.YouConnect;
            clsTools.User = new clsKullanici();
            frmKullaniciGirisi giris = Giris("demo", "1234");
            // The server box shows the connection string that Ortam stored in PARAM.CNN.
            Assert.Equal(baglanti, Ortam.Alan<TextBox>(giris, "txtSunucu").Text);

            Dictionary<string, int> satirlar = new Dictionary<string, int>();
            Ortam.Calistir(() => Ortam.Tikla(giris, "mnGiris_Click"), menu =>
            {
                // Each menu button opens its list modally. The nested Calistir records the list's
                // row count by form type and closes the list, and then the menu is closed so that
                // the login call can return.
                foreach (string dugme in new[] { "btnDepoSayim_Click", "btnKonteyner_Click", "btnLotluAmbarKabul_Click" })
                    Ortam.Calistir(() => Ortam.Tikla(menu, dugme), liste =>
                    {
                        satirlar[liste.GetType().Name] = ((DataTable)Ortam.Alan<DataGrid>(liste, "dataGrid1").DataSource).Rows.Count;
                        liste.Close();
                    });
                menu.Close();
            });

            // The signed-in user gets firm 001 and depot 1 from the server's sample data, with
            // address tracking off.
            Assert.Equal(1, clsTools.User.ID);
            Assert.Equal("001", clsTools.User.firmaBilgileri.FirmaKodu);
            Assert.Equal(1, clsTools.User.ambarBilgileri.DEPO_ID);
            Assert.False(clsTools.User.ambarBilgileri.AdresliTakip);
            Assert.Equal(new Dictionary<string, int> { { "frmDepoSayim", 1 }, { "frmKonteynerListesi", 1 }, { "frmLotluMalKabulAnaSayfa", 1 } }, satirlar);
        }

        [Fact]
        public void A_wrong_password_or_an_empty_field_shows_a_message_and_stays_on_the_login()
        {
            Ortam.YeniSunucu();
            Ortam.OrnekVeri();
            // Each try holds a user, a password and a word that the single message must contain: a
            // wrong password, then an empty password, then an empty user.
            foreach (string[] deneme in new[] { new[] { "demo", "yanlis", "Hatalı" }, new[] { "demo", "", "Boş" }, new[] { "", "1234", "Boş" } })
            {
                clsTools.User = new clsKullanici();
                frmKullaniciGirisi giris = Giris(deneme[0], deneme[1]);
                List<string> mesajlar = Ortam.Calistir(() => Ortam.Tikla(giris, "mnGiris_Click"));
                Assert.Contains(deneme[2], Assert.Single(mesajlar));
                Assert.Equal(0, clsTools.User.ID);
                Assert.False(giris.IsDisposed);
            }
        }
    }
}
