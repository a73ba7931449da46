/*
 * Checks one transfer slip against scans. The header and both warehouse names are read once, and
 * the lines with their lots come from clsAmbarTransfer. A scanned text is first matched against
 * every lot number of every line, adding the whole lot's quantity to that line's Kontrol.
 * Otherwise it is looked up as an item barcode and counts one unit on a line without lots. Kontrol
 * and the lot ticks stay in memory, and KABUL writes only the slip's TERMINAL_ALINDI flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using PAPER_TERMINAL.AdresBilgisi;
using PAPER_TERMINAL.AmbarTransfer;
using PAPER_TERMINAL.DepoSayim;
using PAPER_TERMINAL.DigerFisler.Ek_Fisler.LotluMalKabul;

namespace PAPER_TERMINAL.LotluAmbarKabul
{
    /// <summary>
    /// Acceptance of one lotted transfer slip: lot scans tick the slip's lots, item scans count the
    /// lines without lots, and KABUL marks the slip as taken by the terminal.
    /// </summary>
    public partial class frmAmbarDetayKabul : Form
    {
        readonly clsFisB _fis;
        readonly List<clsTransferSatir> _satirlar;

        public frmAmbarDetayKabul(int ID)
        {
            InitializeComponent();
            _fis = new clsFisB { ID = ID };
            // Both joined names come back as columns named ACIKLAMASI, so fields are read by
            // index: 4 is the name for AMBAR_ID1 and 5 the name for AMBAR_ID2. The outer joins
            // keep the slip when a warehouse id has no match, and that name then reads as empty
            // text. If no row comes back, the header keeps its default values.
            foreach (DataRow d in MyConnect.Instance.ExecuteReader(clsTools.YouConnect,
                string.Format("SELECT FB.FIS_NO, FB.TARIH, FB.AMBAR_ID1, FB.AMBAR_ID2, AM1.ACIKLAMASI, AM2.ACIKLAMASI FROM RBS_{0}_FBASLIK AS FB LEFT OUTER JOIN RBS_AMBARLAR AS AM1 ON FB.AMBAR_ID1 = AM1.ID LEFT OUTER JOIN RBS_AMBARLAR AS AM2 ON FB.AMBAR_ID2 = AM2.ID WHERE FB.ID = @id", clsTools.User.firmaBilgileri.FirmaKodu),
                CommandType.Text, new KomutArgumanlari_ { ParametreAdi = "@id", Parametre = ID }).Rows)
            {
                _fis.FIS_NO = d[0]._ToString();
                _fis.TARIH = d[1]._ToDateTimeR();
                _fis.AMBAR_ID1 = d[2]._ToIntegerR();
                _fis.AMBAR_ID2 = d[3]._ToIntegerR();
                _fis.AMBAR_KARSILAYAN = d[4]._ToString();
                _fis.AMBAR_TALEP = d[5]._ToString();
            }
            lblFis.Text = "FİŞ NO: " + _fis.FIS_NO + "   " + _fis.TARIH.ToString("dd/MM/yyyy");
            lblAmbar.Text = _fis.AMBAR_KARSILAYAN + " > " + _fis.AMBAR_TALEP;
            _satirlar = clsAmbarTransfer.Ornekle.TransferSatirlari(ID);
            ActiveControl = txtBarkod;
            EkranTasarimi();
        }

        void Uyari(string mesaj)
        {
            new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, mesaj).ShowDialog();
        }

        private void txtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            string okunan = txtBarkod.Text.Trim();
            txtBarkod.Text = "";
            if (okunan == "") return;

            // Lot numbers are compared exactly, before any item lookup, and the first match ends
            // the scan. A YuklenecekMiktar above 0 marks a lot as already scanned: a lot of 25
            // sets it to 25 and adds 25 to Kontrol.
            foreach (clsTransferSatir satir in _satirlar)
                foreach (clsSeriLot lot in satir.SeriLotlar)
                    if (lot.LotNo == okunan)
                    {
                        if (lot.YuklenecekMiktar > 0)
                            Uyari("Okutulan Lot Daha Önce Okutulmuştur.");
                        else
                        {
                            lot.YuklenecekMiktar = lot.Miktar;
                            satir.Kontrol += lot.Miktar;
                            EkranTasarimi();
                        }
                        return;
                    }

            // A null result keeps lotsuz null, so an unknown text ends in the warning.
            clsOkunan urun = clsKontrolluIslemler.Ornekle.SatirGetir(okunan);
            // The item's first line without lots that is not fully checked, or its first such line.
            clsTransferSatir lotsuz = null;
            // Lines that have lots are skipped, so those items count only through lot scans. Among
            // the rest, the first line below its Miktar is taken, or else the first line.
            foreach (clsTransferSatir s in _satirlar)
                if (urun != null && s.ItemID == urun.ItemID && s.SeriLotlar.Count == 0 && (lotsuz == null || (lotsuz.Kontrol >= lotsuz.Miktar && s.Kontrol < s.Miktar)))
                    lotsuz = s;
            if (lotsuz == null)
            {
                Uyari("Okutulan Lot veya Barkod Fişte Yoktur.");
                return;
            }
            // Each item scan counts one unit with no upper check, so Kontrol can pass Miktar.
            lotsuz.Kontrol += 1;
            EkranTasarimi();
        }

        /// <summary>The slip's lines: code, name, quantity, checked quantity, unit.</summary>
        void EkranTasarimi()
        {
            clsTools.GridDoldur(dataGrid1, clsTools.ToDataTable(_satirlar),
                "Kodu", "KODU", 50, "Aciklamasi", "AÇIKLAMA", 75, "Miktar", "MİKTAR", 40, "Kontrol", "KONTROL", 40, "Birim", "BR", 30);
        }

        private void mnLotlar_Click(object sender, EventArgs e)
        {
            if (_satirlar.Count == 0) return;
            // The current row number serves as a list index, which holds because GridDoldur turns
            // sorting off. The lots are fetched again by the line's ID rather than taken from its
            // SeriLotlar.
            new frmLotSatirlari { SeriLotSatirlari = clsAmbarTransfer.Ornekle.serilotlar(_satirlar[dataGrid1.CurrentCell.RowNumber].ID) }.ShowDialog();
        }

        /// <summary>Sets TERMINAL_ALINDI, asking first when some line is not fully checked.</summary>
        private void mnKabul_Click(object sender, EventArgs e)
        {
            bool eksikVar = false;
            foreach (clsTransferSatir satir in _satirlar)
                if (satir.Kontrol < satir.Miktar) eksikVar = true;
            if (eksikVar &&
                new frmMessagaBox(frmMessagaBox.gelisTipi.Soru_YES_NO, "Kontrolü Tamamlanmayan Satırlar Var.\nYine de Kabul Edilsin mi?").ShowDialog() != DialogResult.Yes)
                return;
            // Only the flag is written; the checked quantities and lot ticks are not saved.
            MyConnect.Instance.ExecuteNonQuery(clsTools.YouConnect, string.Format("UPDATE RBS_{0}_FBASLIK SET TERMINAL_ALINDI = 1 WHERE ID = @id", clsTools.User.firmaBilgileri.FirmaKodu), CommandType.Text,
                new KomutArgumanlari_ { ParametreAdi = "@id", Parametre = _fis.ID });
            new frmMessagaBox(frmMessagaBox.gelisTipi.Bilgilendirme, "Fiş Kabul Edildi.").ShowDialog();
            Close();
        }

        private void mnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
