/*
 * Receives one container order in two steps per item: a barcode scan in txtBarkod picks an order
 * line into _bekleyen, then txtDeger takes a quantity or, for a lot-tracked item, a lot number
 * resolved by the frmLotBilgisi dialog. An accepted value only raises the line's in-memory YM and
 * collects its lot, and the grid is rebuilt after each change. KAYDET adds YM to the server's
 * order lines, inserts the collected lots, and reloads the lines to decide whether the order
 * header is closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using PAPER_TERMINAL.AdresBilgisi;
using frmLotBilgisi = PAPER_TERMINAL.DepoSayim.frmLotBilgisi;
using PAPER_TERMINAL.DigerFisler.Ek_Fisler.LotluMalKabul;

namespace PAPER_TERMINAL.KonteynerTeslimAlma
{
    /// <summary>
    /// Receipt of one container order: item scans against the order's open lines, lots of
    /// lot-tracked items through frmLotBilgisi, and KAYDET to write the received quantities.
    /// </summary>
    public partial class frmTeslimAlma : Form
    {
        readonly int _siparisID;
        readonly List<clsSatirlar> _satirlar;
        /// <summary>
        /// The line chosen by the last scan and still waiting for its value. While it is null,
        /// Enter in txtDeger does nothing, and a new scan replaces it.
        /// </summary>
        clsSatirlar _bekleyen;
        /// <summary>
        /// Copied from the scanned item's SeriLot flag; it decides whether txtDeger holds a lot
        /// number or a quantity.
        /// </summary>
        bool _lotBekleniyor;

        public frmTeslimAlma(int siparisID, string belgeNo, string tarih, string cari)
        {
            InitializeComponent();
            _siparisID = siparisID;
            lblBelge.Text = "DOSYA NO: " + belgeNo + "   " + tarih;
            lblCari.Text = cari;
            _satirlar = clsKontrolluIslemler.Ornekle.Satirlar(siparisID);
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
            string barkod = txtBarkod.Text.Trim();
            txtBarkod.Text = "";
            if (barkod == "") return;

            // A null result keeps satir null through the okunan check in the loop, so an unknown
            // barcode ends in the warning and okunan is never read while null.
            clsOkunan okunan = clsKontrolluIslemler.Ornekle.SatirGetir(barkod);
            // The item's first line with an open quantity, or its first line when none has.
            clsSatirlar satir = null;
            // Example with three lines of the item: A (YM 5, IM 5), B (YM 0, IM 3), C (YM 0, IM
            // 2). A is taken first, B replaces it because A is full and B is not, and C cannot
            // replace B because B is still open.
            foreach (clsSatirlar s in _satirlar)
                if (okunan != null && s.ItemID == okunan.ItemID && (satir == null || (satir.YM >= satir.IM && s.YM < s.IM)))
                    satir = s;
            if (satir == null)
            {
                Uyari("Okutulan Ürün Siparişte Yoktur.");
                return;
            }
            _bekleyen = satir;
            _lotBekleniyor = okunan.SeriLot;
            label2.Text = _lotBekleniyor ? "LOT NO" : "MİKTAR";
            lblUrun.Text = satir.Kodu + " " + satir.Aciklamasi + " (" + satir.Birim + ")";
            txtDeger.Focus();
        }

        /// <summary>The quantity of a plain item, or the lot number of a lot-tracked one.</summary>
        private void txtDeger_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || _bekleyen == null) return;
            string deger = txtDeger.Text.Trim();
            txtDeger.Text = "";
            clsSeriLot lot = null;
            double miktar;
            // For a plain item the else branch swaps the other decimal separator for the
            // culture's, so under a comma culture 2.5 becomes 2,5 and parses to 2.5.
            if (_lotBekleniyor)
            {
                // An empty lot number, or a dialog that returns no lot, keeps _bekleyen so the
                // value can be entered again without rescanning.
                if (deger == "") return;
                frmLotBilgisi frm = new frmLotBilgisi(deger, _bekleyen.ItemID, false);
                frm.ShowDialog();
                lot = frm.LotBilgisi;
                if (lot == null) return;
                miktar = lot.Miktar;
            }
            else
                miktar = deger.Replace(clsTools.YanChar, clsTools.AnaChar)._ToDoubleR();

            // With IM 10 and YM 7, an entry of 4 gives 11, which is over IM, so it is refused and
            // the message shows the open 3. Text that did not parse arrives as 0 and is refused
            // too; either way the line stays pending.
            if (miktar <= 0 || _bekleyen.YM + miktar > _bekleyen.IM)
            {
                Uyari("Miktar Sıfırdan Büyük ve Açık Miktardan Fazla Olmamalıdır.\nAçık Miktar: " + (_bekleyen.IM - _bekleyen.YM));
                return;
            }
            _bekleyen.YM += miktar;
            if (lot != null) _bekleyen.SeriLotlar.Add(lot);
            _bekleyen = null;
            lblUrun.Text = "";
            txtBarkod.Focus();
            EkranTasarimi();
        }

        /// <summary>The open lines: code, name, open quantity IM, received YM, unit.</summary>
        void EkranTasarimi()
        {
            // The column names must match clsSatirlar property names, because ToDataTable names
            // each column after its property.
            clsTools.GridDoldur(dataGrid1, clsTools.ToDataTable(_satirlar),
                "Kodu", "KODU", 55, "Aciklamasi", "AÇIKLAMA", 80, "IM", "IM", 35, "YM", "YM", 35, "Birim", "BR", 30);
        }

        /// <summary>Adds YM to the order lines, stores their lots and closes the order (DURUMU = 2)
        /// when nothing is left open.</summary>
        private void mnKaydet_Click(object sender, EventArgs e)
        {
            bool okunanVar = false;
            foreach (clsSatirlar satir in _satirlar)
                if (satir.YM > 0) okunanVar = true;
            if (!okunanVar)
            {
                Uyari("Kaydedilecek Satır Yoktur.");
                return;
            }
            string firma = clsTools.User.firmaBilgileri.FirmaKodu;
            // Only lines with YM above 0 are written. YM is added to YUKLENEN_MIKTAR, and each lot
            // collected for the line is inserted with the line's ID as SATIR_ID.
            foreach (clsSatirlar satir in _satirlar)
            {
                if (satir.YM <= 0) continue;
                MyConnect.Instance.ExecuteNonQuery(clsTools.YouConnect, string.Format("UPDATE RBS_{0}_SIPARIS_S SET YUKLENEN_MIKTAR = YUKLENEN_MIKTAR + @ym WHERE ID = @id", firma), CommandType.Text,
                    new KomutArgumanlari_ { ParametreAdi = "@ym", Parametre = satir.YM }, new KomutArgumanlari_ { ParametreAdi = "@id", Parametre = satir.ID });
                foreach (clsSeriLot lot in satir.SeriLotlar)
                    MyConnect.Instance.ExecuteNonQuery(clsTools.YouConnect, string.Format("INSERT INTO RBS_{0}_SERILOT (SATIR_ID, LOT_NO, SKT, ACIKLAMA, MIKTAR, BIRIM_ID) VALUES (@satir, @lot, @skt, @aciklama, @miktar, @birim)", firma), CommandType.Text,
                        new KomutArgumanlari_ { ParametreAdi = "@satir", Parametre = satir.ID },
                        new KomutArgumanlari_ { ParametreAdi = "@lot", Parametre = lot.LotNo },
                        new KomutArgumanlari_ { ParametreAdi = "@skt", Parametre = lot.SKT },
                        new KomutArgumanlari_ { ParametreAdi = "@aciklama", Parametre = lot.Aciklama },
                        new KomutArgumanlari_ { ParametreAdi = "@miktar", Parametre = lot.Miktar },
                        new KomutArgumanlari_ { ParametreAdi = "@birim", Parametre = lot.BirimID });
            }
            // The lines are read from the server again after the updates, so the count reflects
            // the quantities just written.
            if (clsKontrolluIslemler.Ornekle.Satirlar(_siparisID).Count == 0)
                MyConnect.Instance.ExecuteNonQuery(clsTools.YouConnect, string.Format("UPDATE RBS_{0}_SIPARIS_B SET DURUMU = 2 WHERE ID = @id", firma), CommandType.Text,
                    new KomutArgumanlari_ { ParametreAdi = "@id", Parametre = _siparisID });
            new frmMessagaBox(frmMessagaBox.gelisTipi.Bilgilendirme, "Teslim Alma Kaydedildi.").ShowDialog();
            Close();
        }

        private void mnKapat_Click(object sender, EventArgs e)
        {
            // Closing without KAYDET drops every YM and lot collected on this screen.
            Close();
        }
    }
}
