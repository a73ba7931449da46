/*
 * Tests the warehouse count screens. Each test resets the server and loads the sample plan. Say
 * then starts the count from frmDepoSayim, and the test's callback types barcodes and quantities
 * with Enter and answers lot dialogs, often through YeniLot. Saving goes through Kaydet, which
 * wants exactly one message box, and Yazilanlar reads back the saved rows of RBS_001_DEPOSAYIMS in
 * ID order as ADRES_ID|ITEM_ID|BIRIM_ID|MIKTAR|LOT_NO|KULLANICI_ID strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PAPER_TERMINAL.DepoSayim;
using Xunit;

namespace PAPER_TERMINAL.Tests
{
    public class DepoSayimTests
    {
        /// <summary>Starts the sample plan from frmDepoSayim with the chosen kind and hands the
        /// count screen to islem.</summary>
        static List<string> Say(string secim, Action<Form> islem)
        {
            frmDepoSayim depo = new frmDepoSayim();
            Ortam.Tikla(depo, "frmDepoSayim_Load");
            // The responder gets each modal form in turn, so it sorts them by type: the kind
            // picker gets the chosen handler, a message box is closed, and any other form is taken
            // as the count screen.
            return Ortam.Calistir(() => Ortam.Tikla(depo, "mnSayimaBasla_Click"), f =>
            {
                if (f is _DepoSayim.frmIslemSec) Ortam.Tikla(f, secim);
                else if (f is frmMessagaBox) f.Close();
                else { islem(f); if (!f.IsDisposed) f.Close(); }
            });
        }

        /// <summary>Answers the dialogs of an unknown lot: chooses the first lot-tracked item, says
        /// yes to binding the lot to it and confirms the quantity.</summary>
        static Action<Form> YeniLot(string miktar, bool hatirla = false)
        {
            // Each call answers one dialog by its type, so the same delegate serves the item list,
            // the yes/no question and the quantity form as they open one after another.
            return d =>
            {
                if (d is frmLotluUrunListesi)
                {
                    Ortam.Alan<TextBox>(d, "txtArama").Focus();
                    Ortam.Alan<CheckBox>(d, "chkHatirla").Checked = hatirla;
                    Ortam.Tikla(d, "btnAra_Click");
                    Ortam.Tikla(d, "btnOnayla_Click");
                }
                else if (d is frmMessagaBox) Ortam.Tikla(d, "btnEvet_Click");
                else if (d is frmLotBilgisi)
                {
                    Ortam.Alan<TextBox>(d, "txtMiktar").Text = miktar;
                    Ortam.Tikla(d, "btnOnayla_Click");
                }
            };
        }

        static string[] Yazilanlar()
        {
            return MyConnect.Instance.ExecuteReader(clsTools.YouConnect, "SELECT ADRES_ID, ITEM_ID, BIRIM_ID, MIKTAR, LOT_NO, KULLANICI_ID FROM RBS_001_DEPOSAYIMS ORDER BY ID")
                .Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
        }

        static string Kaydet(Form f)
        {
            return Assert.Single(Ortam.Calistir(() => Ortam.Tikla(f, "mnKaydet_Click")));
        }

        [Fact]
        public void Normal_count_adds_up_item_scans_takes_known_and_new_lots_and_saves_the_lines()
        {
            Ortam.YeniSunucu();
            Ortam.OrnekVeri();
            string lotBilgisi = null;
            Say("btnNormal_Click", f =>
            {
                Ortam.Yaz(f, "txtBarkod", "8690001");
                Ortam.Yaz(f, "txtMiktar", "2");
                Ortam.Yaz(f, "txtBarkod", "8690001");
                Ortam.Yaz(f, "txtMiktar", "3");
                Ortam.Yaz(f, "txtBarkod", "8690002");
                Ortam.Yaz(f, "txtMiktar", "7");
                // Known lot LOT1 opens a quantity form already showing 500, weight 510 and length
                // 1200, and confirming it counts 500.
                Ortam.Calistir(() => Ortam.Yaz(f, "txtBarkod", "LOT1"), d =>
                {
                    lotBilgisi = string.Join("|", new[] { "txtMiktar", "txtWeight", "txtLenght" }.Select(k => Ortam.Alan<TextBox>(d, k).Text));
                    Ortam.Tikla(d, "btnOnayla_Click");
                });
                Ortam.Calistir(() => Ortam.Yaz(f, "txtBarkod", "YENI1"), YeniLot("4"));
                DataTable satirlar = (DataTable)Ortam.Alan<DataGrid>(f, "dataGrid1").DataSource;
                // M1 sums 2 + 3 = 5. M2 adds the plain 7, LOT1's 500 and YENI1's 4 to reach 511.
                Assert.Equal(new[] { "M1|5|AD", "M2|511|KG" }, satirlar.Rows.Cast<DataRow>().Select(r => r["Kodu"] + "|" + r["Miktar"] + "|" + r["Birim"]));
                Ortam.SonKolonEkranda(f, 3);
                Assert.Contains("Kaydedildi", Kaydet(f));
            });
            Assert.Equal("500|510|1200", lotBilgisi);
            // Lots are saved as lines of their own, and item 2's plain scans come after its lots.
            // ADRES_ID is 0 because the count has no addresses, and KULLANICI_ID is user 1.
            Assert.Equal(new[] { "0|1|1|5||1", "0|2|2|500|LOT1|1", "0|2|2|4|YENI1|1", "0|2|2|7||1" }, Yazilanlar());
        }

        [Fact]
        public void Pratik_count_takes_each_scan_as_one_unit_and_a_known_lot_with_its_quantity()
        {
            Ortam.YeniSunucu();
            Ortam.OrnekVeri();
            Ortam.Sql("UPDATE LotListesi001 SET [ANA MİKTAR] = 500.5");
            Say("btnPratik_Click", f =>
            {
                Ortam.Yaz(f, "txtBarkod", "8690001");
                Ortam.Yaz(f, "txtBarkod", "8690001");
                // In Pratik mode a known lot shows no message box and, as the saved row shows,
                // takes the lot's ANA MİKTAR of 500.5.
                Assert.Empty(Ortam.Calistir(() => Ortam.Yaz(f, "txtBarkod", "LOT1")));
                Kaydet(f);
            });
            // 500.5 is written in the current culture, the same one string.Join uses for the value
            // read back, so the expectation holds where the decimal mark is a comma.
            Assert.Equal(new[] { "0|1|1|2||1", "0|2|2|" + 500.5 + "|LOT1|1" }, Yazilanlar());
        }

        [Fact]
        public void Addressed_count_wants_an_address_first_and_keeps_the_lines_per_address()
        {
            Ortam.YeniSunucu(adresli: true);
            Ortam.OrnekVeri();
            Ortam.Sql("INSERT INTO RBS_001_ADRESLER (AMBAR_ID, UZUN_ADRES) VALUES (1, 'A-01'), (1, 'A-02'), (2, 'B-01')");
            Say("btnNormal_Click", f =>
            {
                // Before any address is scanned, an item scan is refused with a message. B-01,
                // which lies in depot 2 while the user is in depot 1, also gives one message.
                Assert.Contains("Adres", Assert.Single(Ortam.Calistir(() => Ortam.Yaz(f, "txtBarkod", "8690001"))));
                Assert.Single(Ortam.Calistir(() => Ortam.Yaz(f, "txtBarkod", "B-01")));
                Ortam.Yaz(f, "txtBarkod", "A-01");
                Ortam.Yaz(f, "txtBarkod", "8690001");
                Ortam.Yaz(f, "txtMiktar", "2");
                Ortam.Yaz(f, "txtBarkod", "A-02");
                Ortam.Yaz(f, "txtBarkod", "8690001");
                Ortam.Yaz(f, "txtMiktar", "1");
                Kaydet(f);
            });
            // ADRES_ID 1 and 2 are A-01 and A-02, the first rows inserted above, so the same item
            // is kept as two lines, one per address.
            Assert.Equal(new[] { "1|1|1|2||1", "2|1|1|1||1" }, Yazilanlar());
        }

        [Fact]
        public void Lot_branches_and_refused_scans()
        {
            Ortam.YeniSunucu();
            Ortam.OrnekVeri();
            Ortam.Sql(@"INSERT INTO LotListesi001 (LOT_NO, ITEM_ID, AMBAR_ID, TUR, [ANA MİKTAR]) VALUES ('LOT9', 1, 1, 1, 1), ('LOT9', 2, 1, 1, 1), ('LOT12', 2, 1, 12, 1)");
            Say("btnNormal_Click", f =>
            {
                // Two items hold the lot; a lot with only TUR 12 rows; an unknown code with no item chosen.
                Assert.Contains("Birden Fazla", Assert.Single(Ortam.Calistir(() => Ortam.Yaz(f, "txtBarkod", "LOT9"))));
                Assert.Contains("Bulunamadı", Assert.Single(Ortam.Calistir(() => Ortam.Yaz(f, "txtBarkod", "LOT12"))));
                Assert.Contains("Bulunamadı", Assert.Single(Ortam.Calistir(() => Ortam.Yaz(f, "txtBarkod", "YOK"), d => d.Close())));

                // An unknown lot remembers the chosen item for the next one.
                Ortam.Calistir(() => Ortam.Yaz(f, "txtBarkod", "YENI1"), YeniLot("4", hatirla: true));
                List<Type> acilanlar = new List<Type>();
                // Because chkHatirla was set for YENI1, YENI2 goes straight to the question and
                // the quantity, and the item list must not be among the forms opened.
                Ortam.Calistir(() => Ortam.Yaz(f, "txtBarkod", "YENI2"), d => { acilanlar.Add(d.GetType()); YeniLot("6")(d); });
                Assert.DoesNotContain(typeof(frmLotluUrunListesi), acilanlar);
                // TABAKA with no size on the item: a typed length leaves the lot's quantity.
                Ortam.Calistir(() => Ortam.Yaz(f, "txtBarkod", "LOT1"), d =>
                {
                    Ortam.Alan<CheckBox>(d, "chkTabaka").Checked = true;
                    Ortam.Alan<TextBox>(d, "txtLenght").Text = "1000";
                    // Setting Text raises no key event, so the KeyUp handler is called directly,
                    // as a typed digit would call it.
                    Ortam.Tikla(d, "txtLenght_KeyUp", new KeyEventArgs(Keys.D0));
                    Ortam.Tikla(d, "btnOnayla_Click");
                });

                // LOTLAR: deleting YENI2 lowers the line.
                Ortam.Calistir(() => Ortam.Tikla(f, "mnLotlar_Click"), d =>
                {
                    Assert.Equal(3, ((DataTable)Ortam.Alan<DataGrid>(d, "dataGrid1").DataSource).Rows.Count);
                    Ortam.Alan<DataGrid>(d, "dataGrid1").CurrentCell = new DataGridCell(1, 0);
                    Ortam.Tikla(d, "lblSatirSil_Click");
                    Ortam.Tikla(d, "btnOnayla_Click");
                });
                // The line held 4 + 6 + 500 = 510, and removing YENI2's 6 leaves 504. The cell
                // must hold a double for this Assert.Equal to match.
                Assert.Equal(504.0, ((DataTable)Ortam.Alan<DataGrid>(f, "dataGrid1").DataSource).Rows[0]["Miktar"]);

                // The plan is closed meanwhile.
                Ortam.Sql("UPDATE RBS_001_DEPOSAYIMB SET DURUM = 0");
                Assert.Contains("Kapatılmıştır", Kaydet(f));
            });
            Assert.Empty(Yazilanlar());
        }
    }
}
