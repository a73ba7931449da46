/*
 * Checks, one method per area, the account picker frmCariler, the offline item lookup,
 * clsTerminal's file download and device identity, and the calculated members of the order-line
 * and template classes in two namespaces. The account test runs against a fresh server, the item
 * lookup only against a newly created local database, and the download against a local
 * HttpListener on a free port. Several members are joined into one string so that a single
 * assertion covers them.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PAPER_TERMINAL.DepoSayim;
using PAPER_TERMINAL.Siparisler;
using Xunit;
using EkAmbarTransfer = PAPER_TERMINAL.DigerFisler.Ek_Fisler.AmbarTransfer;
using LotluMalKabul = PAPER_TERMINAL.DigerFisler.Ek_Fisler.LotluMalKabul;

namespace PAPER_TERMINAL.Tests
{
    /// <summary>The first commit's parts that no screen of it reaches.</summary>
    public class DigerTests
    {
        [Fact]
        public void frmCariler_finds_accounts_by_code_or_name_and_keeps_FRM_accounts_apart()
        {
            Ortam.YeniSunucu();
            Ortam.Sql("INSERT INTO RBS_001_CARILER (KODU, ACIKLAMASI, OZELKODU1) VALUES ('C100', 'Deniz Lojistik', ''), ('C200', 'Kara Nakliyat', ''), ('F300', 'Deniz Firma', 'FRM')");
            Func<frmCariler, string> liste = f => string.Join(",", ((DataTable)Ortam.Alan<DataGrid>(f, "dataGrid1").DataSource).Rows.Cast<DataRow>().Select(r => r["KODU"]));

            frmCariler cariler = new frmCariler();
            Ortam.Tikla(cariler, "frmCariler_Load");
            // Loading the ordinary picker shows nothing until a search runs.
            Assert.Null(Ortam.Alan<DataGrid>(cariler, "dataGrid1").DataSource);
            Ortam.Alan<TextBox>(cariler, "txtVeri").Text = "C2";
            Ortam.Tikla(cariler, "btnAra_Click");
            Assert.Equal("C200", liste(cariler));
            Ortam.Alan<RadioButton>(cariler, "rdKodu").Checked = false;
            Ortam.Alan<RadioButton>(cariler, "rdAciklamasi").Checked = true;
            Ortam.Alan<TextBox>(cariler, "txtVeri").Text = "deniz";
            Ortam.Tikla(cariler, "btnAra_Click");
            // With the description option, lowercase deniz finds C100 but not F300, whose FRM
            // special code keeps it out of the ordinary list.
            Assert.Equal("C100", liste(cariler));
            Ortam.Tikla(cariler, "menuItem1_Click");
            // menuItem1 takes the selected account, and ID 1 is C100, the first row inserted.
            Assert.Equal("1|C100|Deniz Lojistik", cariler.CariID + "|" + cariler.CariKodu + "|" + cariler.CariBilgisi);

            frmCariler transfer = new frmCariler { FirmaTransferi = true };
            Ortam.Tikla(transfer, "frmCariler_Load");
            // With FirmaTransferi set, loading lists only the FRM account without a search, and
            // menuItem2 then leaves the choice empty with ID 0.
            Assert.Equal("F300", liste(transfer));
            Ortam.Tikla(transfer, "menuItem2_Click");
            Assert.Equal(0, transfer.CariID);
            Assert.Equal("", transfer.CariBilgisi);
        }

        [Fact]
        public void SatirGetirOffline_reads_the_local_URUN_table()
        {
            clsVeriTabani.Ornekle.DataBaseOlustur();
            MyConnect.Instance.CeExecuteNonQuery(clsTools.MyConnect, "INSERT INTO URUN (BIRIM_ID, KODU, ACIKLAMASI, BIRIM, C1, C2, URUNREF, KT_ID, SERI_LOT) VALUES (3, 'M2', 'Kraft Bobin', 'KG', 1, 1, 7, 1, 1)");
            // ID comes back as URUNREF 7, the key looked up, and SERI_LOT 1 reads as True; an
            // unknown reference gives null.
            var satir = clsDepoSayimlari.Ornekle.SatirGetirOffline(7);
            Assert.Equal("3|M2|Kraft Bobin|KG|7|True", string.Join("|", satir.BirimID, satir.Kodu, satir.Aciklamasi, satir.Birim, satir.ID, satir.SeriLot));
            Assert.Null(clsDepoSayimlari.Ornekle.SatirGetirOffline(8));
        }

        [Fact]
        public void DownloadFile_copies_a_served_file_and_returns_false_for_a_missing_one()
        {
            // Binding to port 0 and stopping at once gives a free port for the HttpListener.
            TcpListener bos = new TcpListener(IPAddress.Loopback, 0);
            bos.Start();
            int port = ((IPEndPoint)bos.LocalEndpoint).Port;
            bos.Stop();
            // 30000 bytes count 0 to 255 over and over, so a lost or shifted block would break the
            // comparison.
            byte[] icerik = Enumerable.Range(0, 30000).Select(i => (byte)i).ToArray();
            using (HttpListener sunucu = new HttpListener())
            {
                sunucu.Prefixes.Add("http://127.0.0.1:" + port + "/");
                sunucu.Start();
                new Thread(() =>
                {
                    // Exactly two requests are served, one for each DownloadFile call below; any
                    // path other than /setup.cab gets 404.
                    for (int i = 0; i < 2; i++)
                    {
                        HttpListenerContext istek = sunucu.GetContext();
                        if (istek.Request.Url.AbsolutePath == "/setup.cab") istek.Response.OutputStream.Write(icerik, 0, icerik.Length);
                        else istek.Response.StatusCode = 404;
                        istek.Response.Close();
                    }
                }) { IsBackground = true }.Start();

                string hedef = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".cab");
                Assert.True(clsTerminal.DownloadFile("http://127.0.0.1:" + port + "/setup.cab", hedef));
                Assert.Equal(icerik, File.ReadAllBytes(hedef));
                File.Delete(hedef);
                Assert.False(clsTerminal.DownloadFile("http://127.0.0.1:" + port + "/yok.cab", hedef));
                Assert.False(File.Exists(hedef));
            }
        }

        [Fact]
        public void DeviceName_reads_the_device_id_through_KernelIoControl()
        {
            Assert.Matches("^[0-9A-F]+-[0-9A-F]+$", clsTerminal.DeviceName());
            Assert.Equal(Dns.GetHostName(), clsTerminal.DeviceID());
        }

        [Fact]
        public void Order_line_and_template_values_in_both_namespaces()
        {
            var a = new EkAmbarTransfer.clsSiparisSatir { ItemID = 1, Miktar = 10, Fiyat = 5, Indirim = 20, IndirimCesidi = true, KdvOran = 18, visi = true, SeriLot = true };
            var l = new LotluMalKabul.clsSiparisSatir { ItemID = 1, Miktar = 10, Fiyat = 5, Indirim = 20, IndirimCesidi = false, KdvOran = 18 };
            // For a, 10 × 5 = 50 less 20 percent (IndirimCesidi true) is 40, VAT at 18 percent is
            // 7.2 and the total is 47.2. The invariant culture keeps the decimal dot.
            Assert.Equal("40|7.2|47.2|Kaydedilecek.|SL", string.Join("|", a.Hesap, a.KdvTutar.ToString(System.Globalization.CultureInfo.InvariantCulture), a.Tutar.ToString(System.Globalization.CultureInfo.InvariantCulture), a.Islem, a.SL));
            // For l, IndirimCesidi false takes the 20 off as an amount, so 50 − 20 = 30.
            Assert.Equal("30|Silinecek|", string.Join("|", l.Hesap, l.Islem, l.SL));
            Assert.Equal("", new LotluMalKabul.clsSiparisSatir().Islem);

            // VERI 7 with ARTACAK set becomes 8, which is padded on the left with zeros to UZUNLUK
            // 4.
            Assert.Equal("0008", new EkAmbarTransfer.clsSablon { M_S = 1, VERI = "7", ARTACAK = true, UZUNLUK = 4, BOSLUK = '0', BOSLUK_YON = 1 }.ORNEK);
            Assert.Equal("0008", new LotluMalKabul.clsSablon { M_S = 1, VERI = "7", ARTACAK = true, UZUNLUK = 4, BOSLUK = '0', BOSLUK_YON = 1 }.ORNEK);
            // Without ARTACAK and BOSLUK_YON the value stays 7 and is padded on the right with
            // underscores.
            Assert.Equal("7___", new LotluMalKabul.clsSablon { M_S = 1, VERI = "7", UZUNLUK = 4, BOSLUK = '_' }.ORNEK);
        }
    }
}
