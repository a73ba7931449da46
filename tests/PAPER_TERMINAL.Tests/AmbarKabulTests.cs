/*
 * Drives the lot-tracked goods receipt from the slip list to acceptance. Each test first resets
 * the server and loads the sample data through Ortam. Kabul then presses btnBasla_Click and gives
 * each modal form that opens to the test's callback, where barcodes are typed, the detail grid is
 * read through Kontroller and menu handlers are pressed, while Ortam.Calistir gathers message box
 * texts. Results are checked on the list rows left and on TERMINAL_ALINDI of slip 1 in the server
 * table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PAPER_TERMINAL.DepoSayim;
using PAPER_TERMINAL.LotluAmbarKabul;
using Xunit;

namespace PAPER_TERMINAL.Tests
{
    public class AmbarKabulTests
    {
        /// <summary>Opens the sample slip from frmLotluMalKabulAnaSayfa and hands frmAmbarDetayKabul
        /// to islem; returns the rows the list shows afterwards.</summary>
        static int Kabul(Action<Form> islem)
        {
            frmLotluMalKabulAnaSayfa liste = new frmLotluMalKabulAnaSayfa();
            Ortam.Calistir(() => Ortam.Tikla(liste, "btnBasla_Click"), f => { islem(f); if (!f.IsDisposed) f.Close(); });
            // The rows are counted once Calistir has returned, so an accepted slip is already gone
            // (0 rows) and a refused one is still listed (1 row).
            return ((DataTable)Ortam.Alan<DataGrid>(liste, "dataGrid1").DataSource).Rows.Count;
        }

        static string Kontroller(Form f)
        {
            // Gives one Kodu=Kontrol/Miktar entry per row in grid order, so a lot line with 500
            // scanned of 800 reads M2=500/800.
            return string.Join(",", ((DataTable)Ortam.Alan<DataGrid>(f, "dataGrid1").DataSource).Rows.Cast<DataRow>().Select(r => r["Kodu"] + "=" + r["Kontrol"] + "/" + r["Miktar"]));
        }

        [Fact]
        public void Scanning_the_slips_lots_and_items_and_KABUL_take_the_slip_off_the_list()
        {
            Ortam.YeniSunucu();
            Ortam.OrnekVeri();
            // Adds a second line of 2 units of item 1 to slip 1, so the seven item scans below
            // fill the first M1 line's 5 and then this line's 2.
            Ortam.Sql("INSERT INTO RBS_001_FSATIR (BASLIK_ID, ITEM_ID, BIRIM_ID, MIKTAR, AMBAR_ID) VALUES (1, 1, 1, 2, 1)");
            List<string> mesajlar = null;
            int kalan = Kabul(f =>
            {
                Assert.Contains("TR-1", Ortam.Alan<Label>(f, "lblFis").Text);
                Assert.Equal("Fabrika Depo > Merkez Depo", Ortam.Alan<Label>(f, "lblAmbar").Text);
                Ortam.Yaz(f, "txtBarkod", "TLOT1");
                Ortam.Yaz(f, "txtBarkod", "TLOT2");
                for (int i = 0; i < 7; i++) Ortam.Yaz(f, "txtBarkod", "8690001");
                // TLOT1 and TLOT2 together count 800 of M2's 800; the second test shows that TLOT1
                // alone is 500.
                Assert.Equal("M2=800/800,M1=5/5,M1=2/2", Kontroller(f));
                Ortam.SonKolonEkranda(f, 4);

                // After a tap on the KODU header, LOTLAR on the row that shows M2 gives M2's lots.
                DataGrid grid = Ortam.Alan<DataGrid>(f, "dataGrid1");
                // The point 5 pixels above the top of cell (0,0) lies in the column header, and
                // OnMouseDown is protected, so it is reached through reflection.
                typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, grid.GetCellBounds(0, 0).Left + 5, grid.GetCellBounds(0, 0).Top - 5, 0) });
                for (int i = 0; i < 3; i++)
                    if ((string)grid[i, 0] == "M2") grid.CurrentCell = new DataGridCell(i, 0);
                Ortam.Calistir(() => Ortam.Tikla(f, "mnLotlar_Click"), d =>
                {
                    Assert.Equal(new[] { "TLOT1", "TLOT2" }, ((DataTable)Ortam.Alan<DataGrid>(d, "dataGrid1").DataSource).Rows.Cast<DataRow>().Select(r => r["LotNo"]));
                    d.Close();
                });
                mesajlar = Ortam.Calistir(() => Ortam.Tikla(f, "mnKabul_Click"));
            });
            Assert.Contains("Kabul Edildi", Assert.Single(mesajlar));
            Assert.Equal(0, kalan);
            Assert.Equal(true, Ortam.Deger("SELECT TERMINAL_ALINDI FROM RBS_001_FBASLIK WHERE ID = 1"));
        }

        [Fact]
        public void A_lot_scanned_twice_or_not_on_the_slip_is_refused_and_KABUL_asks_about_unchecked_lines()
        {
            Ortam.YeniSunucu();
            Ortam.OrnekVeri();
            List<string> mesajlar = new List<string>();
            int kalan = Kabul(f =>
            {
                Ortam.Yaz(f, "txtBarkod", "TLOT1");
                // A second scan of TLOT1 and a scan of LOT1, which slip 1 does not hold, each give
                // one message box, and neither adds to the grid, which then shows only TLOT1's
                // 500.
                mesajlar.AddRange(Ortam.Calistir(() => Ortam.Yaz(f, "txtBarkod", "TLOT1")));
                mesajlar.AddRange(Ortam.Calistir(() => Ortam.Yaz(f, "txtBarkod", "LOT1")));
                Assert.Equal("M2=500/800,M1=0/5", Kontroller(f));
                mesajlar.AddRange(Ortam.Calistir(() => Ortam.Tikla(f, "mnKabul_Click"), d => Ortam.Tikla(d, "btnHayir_Click")));
            });
            Assert.Equal(3, mesajlar.Count);
            Assert.Contains("Daha Önce", mesajlar[0]);
            Assert.Contains("Fişte Yoktur", mesajlar[1]);
            Assert.Contains("Yine de Kabul", mesajlar[2]);
            Assert.Equal(1, kalan);
            Assert.Equal(false, Ortam.Deger("SELECT TERMINAL_ALINDI FROM RBS_001_FBASLIK WHERE ID = 1"));
        }
    }
}
