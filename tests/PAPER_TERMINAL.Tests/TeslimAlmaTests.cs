/*
 * Drives the container receipt screens end to end. frmKonteynerListesi lists open orders, and its
 * start button opens frmTeslimAlma for the sample order, where the tests type barcodes and
 * quantities and save. Ortam.Calistir runs an action, handles each dialog it opens and returns the
 * message texts it collected. After each run the tests read back the order lines' loaded
 * quantities, header status and lot rows to see what was written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PAPER_TERMINAL.DepoSayim;
using PAPER_TERMINAL.KonteynerTeslimAlma;
using Xunit;

namespace PAPER_TERMINAL.Tests
{
    public class TeslimAlmaTests
    {
        /// <summary>Opens the sample order from frmKonteynerListesi and hands frmTeslimAlma to islem;
        /// returns the rows the list shows afterwards.</summary>
        static int TeslimAl(Action<Form> islem)
        {
            frmKonteynerListesi liste = new frmKonteynerListesi();
            Ortam.Tikla(liste, "frmKonteynerListesi_Load");
            // islem may already have closed the receipt form, so Close runs only on one not yet
            // disposed.
            Ortam.Calistir(() => Ortam.Tikla(liste, "btnBasla_Click"), f => { islem(f); if (!f.IsDisposed) f.Close(); });
            // This is the count of orders still listed after the receipt; a fully received order
            // drops out.
            return ((DataTable)Ortam.Alan<DataGrid>(liste, "dataGrid1").DataSource).Rows.Count;
        }

        /// <summary>
        /// Gives one string per order line in ID order: loaded quantity, header DURUMU, and how
        /// many KL1 lots of 500 the line holds, for example 500|2|1.
        /// </summary>
        static string[] Okunanlar()
        {
            return MyConnect.Instance.ExecuteReader(clsTools.YouConnect, "SELECT S.YUKLENEN_MIKTAR, B.DURUMU, (SELECT COUNT(*) FROM RBS_001_SERILOT AS L WHERE L.SATIR_ID = S.ID AND L.LOT_NO = 'KL1' AND L.MIKTAR = 500) FROM RBS_001_SIPARIS_S AS S LEFT OUTER JOIN RBS_001_SIPARIS_B AS B ON S.BASLIK_ID = B.ID ORDER BY S.ID")
                .Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
        }

        [Fact]
        public void A_part_receipt_keeps_the_order_listed_and_a_full_one_closes_it()
        {
            Ortam.YeniSunucu();
            Ortam.OrnekVeri();
            // Adds a third line to order 1 for two units of item 1, so item 1 appears on two
            // lines.
            Ortam.Sql("INSERT INTO RBS_001_SIPARIS_S (BASLIK_ID, ITEM_ID, BIRIM_ID, MIKTAR, YUKLENEN_MIKTAR) VALUES (1, 1, 1, 2, 0)");
            int kalan = TeslimAl(f =>
            {
                Ortam.SonKolonEkranda(f, 4);
                Ortam.Yaz(f, "txtBarkod", "8690001");
                Ortam.Yaz(f, "txtDeger", "4");
                Ortam.Calistir(() => Ortam.Tikla(f, "mnKaydet_Click"));
            });
            Assert.Equal(1, kalan);
            Assert.Equal(new[] { "4|1|0", "0|1|0", "0|1|0" }, Okunanlar());

            kalan = TeslimAl(f =>
            {
                DataTable satirlar = (DataTable)Ortam.Alan<DataGrid>(f, "dataGrid1").DataSource;
                Assert.Equal(new[] { "M1|6", "M2|500", "M1|2" }, satirlar.Rows.Cast<DataRow>().Select(r => r["Kodu"] + "|" + r["IM"]));
                Ortam.Yaz(f, "txtBarkod", "8690001");
                Ortam.Yaz(f, "txtDeger", "6");
                Ortam.Yaz(f, "txtBarkod", "8690001");
                Ortam.Yaz(f, "txtDeger", "2");
                Ortam.Yaz(f, "txtBarkod", "8690002");
                // For the lot-tracked M2, the value field takes the lot number KL1. The
                // confirmation box is answered yes and the quantity dialog gets 500.
                Ortam.Calistir(() => Ortam.Yaz(f, "txtDeger", "KL1"), d =>
                {
                    if (d is frmMessagaBox) Ortam.Tikla(d, "btnEvet_Click");
                    else { Ortam.Alan<TextBox>(d, "txtMiktar").Text = "500"; Ortam.Tikla(d, "btnOnayla_Click"); }
                });
                Ortam.Calistir(() => Ortam.Tikla(f, "mnKaydet_Click"));
            });
            Assert.Equal(0, kalan);
            Assert.Equal(new[] { "10|2|0", "500|2|1", "2|2|0" }, Okunanlar());
        }

        [Fact]
        public void An_item_not_on_the_order_or_more_than_is_open_is_refused()
        {
            Ortam.YeniSunucu();
            Ortam.OrnekVeri();
            Ortam.Sql("INSERT INTO RBS_001_MALZEME (KODU, ACIKLAMASI, ANABIRIM_ID) VALUES ('M3', 'Başka', 3); INSERT INTO RBS_001_MALZEME_BIRIMI (ITEM_ID, KODU) VALUES (3, 'AD'); INSERT INTO RBS_001_BARKOD (BARKOD, ITEM_ID, BIRIM_ID) VALUES ('8690003', 3, 3); UPDATE RBS_001_SIPARIS_S SET MIKTAR = 499.5 WHERE ID = 2");
            List<string> mesajlar = new List<string>();
            TeslimAl(f =>
            {
                // The fractional open quantity 499.5 must reach the grid unrounded.
                Assert.Equal(499.5, ((DataTable)Ortam.Alan<DataGrid>(f, "dataGrid1").DataSource).Rows[1]["IM"]);
                mesajlar.AddRange(Ortam.Calistir(() => Ortam.Yaz(f, "txtBarkod", "8690003")));
                Ortam.Yaz(f, "txtBarkod", "8690001");
                mesajlar.AddRange(Ortam.Calistir(() => Ortam.Yaz(f, "txtDeger", "11")));
                // Saving with nothing accepted yields the third message; its text is not checked.
                mesajlar.AddRange(Ortam.Calistir(() => Ortam.Tikla(f, "mnKaydet_Click")));
            });
            Assert.Equal(3, mesajlar.Count);
            Assert.Contains("Siparişte Yoktur", mesajlar[0]);
            Assert.Contains("Açık Miktar: 10", mesajlar[1]);
            // Nothing is written: both lines stay at zero loaded with DURUMU 1.
            Assert.Equal(new[] { "0|1|0", "0|1|0" }, Okunanlar());
        }
    }
}
