/*
 * Counts stock by scanning. Each Enter in the barcode box goes through Okut, which may switch the
 * active address, park an item for a typed quantity or add a lot at once. Counted lines build up
 * in memory, one list per address entry in _adresler, and only the entry held in _aktif receives
 * new lines. Saving walks every address and line and inserts one database row per lot, plus a row
 * for any quantity left outside lots. Ekle needs _aktif to be set, which is why addressed screens
 * turn scans away until an address is read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using PAPER_TERMINAL.AdresBilgisi;
using PAPER_TERMINAL.DepoSayim;

namespace PAPER_TERMINAL._DepoSayim.AdressizSayim
{
    /// <summary>
    /// The count screen. A scan is looked up as an item barcode, else as a lot. Normal asks the
    /// quantity of an item scan, Pratik counts one unit (a known lot: its quantity) at once.
    /// Addressed screens first take an address scan and keep the lines per address. The other three
    /// count screens are this form with other settings.
    /// </summary>
    public partial class frmAdressizSayim : Form
    {
        /// <summary>
        /// Plan the rows are written under; it is fixed for the form's lifetime.
        /// </summary>
        readonly int _sayimID;
        readonly bool _adresli;
        readonly bool _pratik;
        /// <summary>
        /// One entry per address ID, filled by AdresEkle; save reads all of them, not just the
        /// active one.
        /// </summary>
        readonly List<clsAdresSatiri> _adresler = new List<clsAdresSatiri>();
        /// <summary>
        /// In addressed mode this stays null until the first address scan succeeds.
        /// </summary>
        clsAdresSatiri _aktif;
        /// <summary>
        /// Item scanned in normal mode while its quantity is awaited; a second item scan before
        /// Enter replaces it.
        /// </summary>
        clsSatirlar _bekleyen;
        /// <summary>
        /// Product chosen for unknown lots when the list form's Hatirla was set; 0 means ask again.
        /// </summary>
        int _hatirlananUrun;

        public frmAdressizSayim(int sayimID, string aciklama) : this(sayimID, aciklama, false, false) { }

        /// <summary>
        /// Without addresses a single entry with ID 0 and an empty long address is made here, so
        /// _aktif is never null on that path.
        /// </summary>
        protected frmAdressizSayim(int sayimID, string aciklama, bool adresli, bool pratik)
        {
            InitializeComponent();
            _sayimID = sayimID;
            _adresli = adresli;
            _pratik = pratik;
            Text = (pratik ? "PRATİK " : "") + "SAYIM: " + aciklama;
            lblAdres.Visible = adresli;
            label2.Visible = txtMiktar.Visible = !pratik;
            ActiveControl = txtBarkod;
            if (!adresli)
                _aktif = AdresEkle(0, "");
        }

        /// <summary>
        /// Returns the entry that already has this ID, so scanning an address again resumes its
        /// lines instead of starting a second list for it.
        /// </summary>
        clsAdresSatiri AdresEkle(int adresID, string uzunAdres)
        {
            foreach (clsAdresSatiri mevcut in _adresler)
                if (mevcut.AdresID == adresID) return mevcut;
            clsAdresSatiri adres = new clsAdresSatiri { AdresID = adresID, UzunAdres = uzunAdres, Gui = Guid.NewGuid().ToString(), UrunListesi = new List<clsSatirlar>() };
            _adresler.Add(adres);
            return adres;
        }

        void Uyari(string mesaj)
        {
            new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, mesaj).ShowDialog();
        }

        private void txtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            string kod = txtBarkod.Text.Trim();
            // The box is emptied before handling so the next scan starts clean; the grid is
            // redrawn even for blank input.
            txtBarkod.Text = "";
            if (kod != "") Okut(kod);
            EkranTasarimi();
        }

        void Okut(string kod)
        {
            if (_adresli)
            {
                // The code is looked up as a long address within the user's depot; a match
                // switches the active address and ends the scan.
                DataTable adres = MyConnect.Instance.ExecuteReader(clsTools.YouConnect,
                    string.Format("SELECT ID, UZUN_ADRES FROM RBS_{0}_ADRESLER WHERE AMBAR_ID = @ambar AND UZUN_ADRES = @adres", clsTools.User.firmaBilgileri.FirmaKodu),
                    CommandType.Text, new KomutArgumanlari_ { ParametreAdi = "@ambar", Parametre = clsTools.User.ambarBilgileri.DEPO_ID }, new KomutArgumanlari_ { ParametreAdi = "@adres", Parametre = kod });
                if (adres.Rows.Count > 0)
                {
                    _aktif = AdresEkle(adres.Rows[0][0]._ToIntegerR(), adres.Rows[0][1]._ToString());
                    lblAdres.Text = "ADRES: " + _aktif.UzunAdres;
                    return;
                }
                // A code that is not an address falls through to the item and lot lookup only once
                // some address is active.
                if (_aktif == null)
                {
                    Uyari("Okutulan Adres Bulunamadı.\nÖnce Adres Okutunuz.");
                    return;
                }
            }

            // The item barcode is tried before the lot check. Pratik adds one unit at once; normal
            // mode shows the item and moves focus to the quantity box.
            clsSatirlar satir = clsDepoSayimlari.Ornekle.SatirGetir(kod);
            if (satir != null)
            {
                if (_pratik)
                    Ekle(satir, 1, null);
                else
                {
                    _bekleyen = satir;
                    lblUrun.Text = satir.Kodu + " " + satir.Aciklamasi + " (" + satir.Birim + ")";
                    txtMiktar.Focus();
                }
                return;
            }

            // DogruUrun is a lot tied to one item, LotYok a lot not found; every other result is
            // refused.
            switch (clsYeniLot.instance.LotNoKontrolu(kod))
            {
                case clsYeniLot.myLotLontrol.DogruUrun:
                    satir = clsDepoSayimlari.Ornekle.LottanSatirGetir(kod);
                    if (satir == null)
                    {
                        Uyari("Okutulan Barkod veya Lot Bulunamadı.");
                        return;
                    }
                    // Pratik counts the first lot row of the looked-up line with its quantity;
                    // normal mode opens the lot form, and leaving it without a lot ends the scan.
                    LotSayim lot = satir.SeriLotSatirlari[0];
                    if (!_pratik && (lot = LotBilgisi(kod, satir.ID, true)) == null) return;
                    Ekle(satir, lot.Miktar, lot);
                    break;
                case clsYeniLot.myLotLontrol.LotYok:
                    // An unknown lot takes the remembered product, else the one picked from the
                    // list; a pick of 0 ends with a warning.
                    int urunID = _hatirlananUrun;
                    if (urunID == 0)
                    {
                        frmLotluUrunListesi liste = new frmLotluUrunListesi();
                        liste.ShowDialog();
                        urunID = liste.urunID;
                        if (liste.Hatirla) _hatirlananUrun = urunID;
                    }
                    if (urunID == 0)
                    {
                        Uyari("Okutulan Barkod veya Lot Bulunamadı.");
                        return;
                    }
                    LotSayim yeniLot = LotBilgisi(kod, urunID, false);
                    if (yeniLot != null)
                        Ekle(clsDepoSayimlari.Ornekle.SatirGetir(urunID), yeniLot.Miktar, yeniLot);
                    break;
                default:
                    Uyari("Okutulan Lot Birden Fazla Ürüne Aittir.\nSayılamaz.");
                    break;
            }
        }

        /// <summary>
        /// Returns null when the lot form produced no lot. The new Gui is what mnLotlar later uses
        /// to match lots.
        /// </summary>
        LotSayim LotBilgisi(string lotNo, int urunID, bool urunBagliMi)
        {
            frmLotBilgisi frm = new frmLotBilgisi(lotNo, urunID, urunBagliMi);
            frm.ShowDialog();
            clsSeriLot l = frm.LotBilgisi;
            if (l == null) return null;
            return new LotSayim { LotNo = l.LotNo, Miktar = l.Miktar, Birim = l.Birim, BirimID = l.BirimID, Weight = l.Weight_, Lenght = l.Lenght_, SKT = l.SKT, Gui = Guid.NewGuid().ToString() };
        }

        /// <summary>Adds the quantity (and the lot) to the active address's line of the same item and
        /// unit, or to a new line.</summary>
        void Ekle(clsSatirlar satir, double miktar, LotSayim lot)
        {
            // Lines merge on item ID plus unit ID, so the same item in another unit gets its own
            // line. Example: two pratik scans of one item and unit give one line with quantity 2.
            clsSatirlar mevcut = null;
            foreach (clsSatirlar s in _aktif.UrunListesi)
                if (s.ID == satir.ID && s.BirimID == satir.BirimID) mevcut = s;
            if (mevcut == null)
            {
                // A new line reuses the scanned object, with its quantity reset to 0 so only
                // counted amounts accumulate and with an empty lot list.
                mevcut = satir;
                mevcut.Gui = Guid.NewGuid().ToString();
                mevcut.Miktar = 0;
                mevcut.SeriLotSatirlari = new List<LotSayim>();
                _aktif.UrunListesi.Add(mevcut);
            }
            mevcut.Miktar += miktar;
            if (lot != null) mevcut.SeriLotSatirlari.Add(lot);
        }

        private void txtMiktar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            // The alternate decimal character is swapped for the main one before parsing. A
            // missing parked item or a quantity of 0 or less is refused, and nothing is added.
            double miktar = txtMiktar.Text.Replace(clsTools.YanChar, clsTools.AnaChar)._ToDoubleR();
            if (_bekleyen == null || miktar <= 0)
            {
                Uyari("Önce Barkod Okutup Geçerli Bir Miktar Giriniz.");
                return;
            }
            Ekle(_bekleyen, miktar, null);
            // Clearing the parked item means a second Enter needs a new scan.
            _bekleyen = null;
            lblUrun.Text = "";
            txtMiktar.Text = "";
            txtBarkod.Focus();
            EkranTasarimi();
        }

        /// <summary>Shows the active address's lines: code, name, quantity, unit.</summary>
        void EkranTasarimi()
        {
            // Before any address is scanned the grid is bound to an empty list.
            clsTools.GridDoldur(dataGrid1, clsTools.ToDataTable(_aktif == null ? new List<clsSatirlar>() : _aktif.UrunListesi),
                "Kodu", "KODU", 60, "Aciklamasi", "AÇIKLAMA", 100, "Miktar", "MİKTAR", 40, "Birim", "BİRİM", 35);
        }

        private void mnLotlar_Click(object sender, EventArgs e)
        {
            if (_aktif == null || _aktif.UrunListesi.Count == 0) return;
            // Treats the grid's current row as an index into UrunListesi, matching the order
            // EkranTasarimi bound it in.
            clsSatirlar satir = _aktif.UrunListesi[dataGrid1.CurrentCell.RowNumber];
            if (satir.SeriLotSatirlari.Count == 0)
            {
                Uyari("Seçilen Satırda Lot Yoktur.");
                return;
            }
            // The copies carry each lot's Gui, so the lots that survive the edit can be matched
            // back.
            List<clsSeriLot> lotlar = new List<clsSeriLot>();
            foreach (LotSayim l in satir.SeriLotSatirlari)
                lotlar.Add(new clsSeriLot { LotNo = l.LotNo, Miktar = l.Miktar, Birim = l.Birim, BirimID = l.BirimID, SKT = l.SKT, Gui = l.Gui, Weight_ = l.Weight, Lenght_ = l.Lenght });
            frmLotSatirlari frm = new frmLotSatirlari { SeriLotSatirlari = lotlar };
            frm.ShowDialog();
            // A null list means the edit was left, and the line stays as it was.
            if (frm.SeriLotSatirlari == null) return;
            // Lots deleted there leave the line and lower its quantity.
            for (int i = satir.SeriLotSatirlari.Count - 1; i >= 0; i--)
            {
                bool kaldi = false;
                foreach (clsSeriLot k in frm.SeriLotSatirlari)
                    if (k.Gui == satir.SeriLotSatirlari[i].Gui) kaldi = true;
                if (kaldi) continue;
                satir.Miktar -= satir.SeriLotSatirlari[i].Miktar;
                satir.SeriLotSatirlari.RemoveAt(i);
            }
            if (satir.Miktar <= 0)
                _aktif.UrunListesi.Remove(satir);
            EkranTasarimi();
        }

        /// <summary>Writes a row per item, unit and lot of every address (the part not in a lot as a
        /// row with no lot), unless the plan has been closed meanwhile.</summary>
        private void mnKaydet_Click(object sender, EventArgs e)
        {
            // Lines are counted across all addresses, so an empty active address still saves when
            // others hold lines.
            int satirSayisi = 0;
            foreach (clsAdresSatiri adres in _adresler)
                satirSayisi += adres.UrunListesi.Count;
            if (satirSayisi == 0)
            {
                Uyari("Kaydedilecek Satır Yoktur.");
                return;
            }
            // A false answer from SayimKapalimi is taken as a closed plan. It is checked right
            // before writing, so nothing is inserted then.
            if (!clsDepoSayimlari.Ornekle.SayimKapalimi(_sayimID))
            {
                Uyari("Sayım Kapatılmıştır.\nKayıt Yapamazsınız.");
                return;
            }
            string komut = string.Format("INSERT INTO RBS_{0}_DEPOSAYIMS (SAYIM_ID, ADRES_ID, ITEM_ID, BIRIM_ID, MIKTAR, LOT_NO, WEIGHT_, LENGHT_, KULLANICI_ID, TARIH) VALUES (@sayim, @adres, @item, @birim, @miktar, @lot, @weight, @lenght, @kullanici, GETDATE())", clsTools.User.firmaBilgileri.FirmaKodu);
            foreach (clsAdresSatiri adres in _adresler)
                foreach (clsSatirlar satir in adres.UrunListesi)
                {
                    List<LotSayim> yazilacaklar = new List<LotSayim>(satir.SeriLotSatirlari);
                    // The lotless remainder is the line quantity minus all of its lots. Example: 3
                    // typed plus a lot of 7 gives a line of 10, written as the lot of 7 and an
                    // unnamed row of 3.
                    double lotsuz = satir.Miktar;
                    foreach (LotSayim lot in satir.SeriLotSatirlari)
                        lotsuz -= lot.Miktar;
                    // Rounding to 6 places keeps floating-point residue from being written as a
                    // tiny extra row.
                    if (Math.Round(lotsuz, 6) > 0)
                        yazilacaklar.Add(new LotSayim { LotNo = "", Miktar = lotsuz });
                    // Each row is its own INSERT stamped with the server's GETDATE(); the lotless
                    // row has an empty lot number and default weight and length.
                    foreach (LotSayim lot in yazilacaklar)
                        MyConnect.Instance.ExecuteNonQuery(clsTools.YouConnect, komut, CommandType.Text,
                            new KomutArgumanlari_ { ParametreAdi = "@sayim", Parametre = _sayimID },
                            new KomutArgumanlari_ { ParametreAdi = "@adres", Parametre = adres.AdresID },
                            new KomutArgumanlari_ { ParametreAdi = "@item", Parametre = satir.ID },
                            new KomutArgumanlari_ { ParametreAdi = "@birim", Parametre = satir.BirimID },
                            new KomutArgumanlari_ { ParametreAdi = "@miktar", Parametre = lot.Miktar },
                            new KomutArgumanlari_ { ParametreAdi = "@lot", Parametre = lot.LotNo },
                            new KomutArgumanlari_ { ParametreAdi = "@weight", Parametre = lot.Weight },
                            new KomutArgumanlari_ { ParametreAdi = "@lenght", Parametre = lot.Lenght },
                            new KomutArgumanlari_ { ParametreAdi = "@kullanici", Parametre = clsTools.User.ID });
                }
            // The window closes after saving, and the in-memory lines go with it.
            new frmMessagaBox(frmMessagaBox.gelisTipi.Bilgilendirme, "Sayım Kaydedildi.").ShowDialog();
            Close();
        }

        private void mnKapat_Click(object sender, EventArgs e)
        {
            // Closing discards every unsaved line without asking.
            Close();
        }
    }
}
