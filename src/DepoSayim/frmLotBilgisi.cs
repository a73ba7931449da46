/*
 * Dialog for one lot: it shows the lot's quantity, unit, weight and length, lets the user edit
 * them and returns them as a clsSeriLot. On load it sums the lot's rows in the user's depot from
 * the company's lot list. If the lot is not tied to the item, it asks whether to move the lot onto
 * the item's main unit, and closes if the user says no. Ticking TABAKA loads two sizing values for
 * the item and recomputes quantity from length. ONAYLA fills LotBilgisi and KAPAT sets it to null.
 * SonBobin mirrors the SON BOBİN box.
 */
using System;
using System.Windows.Forms;
using PAPER_TERMINAL.AdresBilgisi;

namespace PAPER_TERMINAL.DepoSayim
{
    public partial class frmLotBilgisi : Form
    {
        /// <summary>
        /// The three arguments are kept in fields because the Load handler and the TABAKA handler
        /// query by them later.
        /// </summary>
        public frmLotBilgisi(string lotNo, int itemID, bool UrunBagliMi)
        {
            InitializeComponent();
            _lotNo = lotNo;
            _itemID = itemID;
            _UrunBagliMi = UrunBagliMi;
        }
        bool _UrunBagliMi = false;
        string _lotNo = "";
        int _itemID = 0;
        /// <summary>
        /// buyukluk and agirlik hold the item's OZELKODU7 and OZELKODU8 values, set only when
        /// TABAKA is ticked. Both stay 0 until then, so hesapla leaves the quantity untouched.
        /// </summary>
        double buyukluk;
        double agirlik;
        clsSeriLot ajz;
        /// <summary>
        /// Stays null unless ONAYLA is pressed, so KAPAT or declining the load prompt both leave it
        /// null.
        /// </summary>
        public clsSeriLot LotBilgisi
        {
            get { return ajz; }
            set { ajz = value; }
        }

        private void frmLotBilgisi_Load(object sender, EventArgs e)
        {
            txtLotNo.Text = _lotNo;
            // Rows are grouped by item, unit, unit id and TABAKA / BOBİN. If several groups come
            // back, each row overwrites the fields and the last one wins. With no rows the boxes
            // stay empty and the unit label keeps its dashes. Single quotes in the lot number are
            // doubled so they stay inside the SQL literal.
            foreach (System.Data.DataRow d in MyConnect.Instance.ExecuteReader(clsTools.YouConnect,
                String.Format(@"SELECT ITEM_ID, SUM([ANA MİKTAR]) MKT, [ANA BİRİM], SUM(WEIGHT_), SUM(LENGHT_), [TABAKA / BOBİN], [URUN ANA BİRİM ID] FROM LotListesi{0} WHERE LOT_NO = '{1}' AND AMBAR_ID= {2} GROUP BY ITEM_ID, [TABAKA / BOBİN], [ANA BİRİM], [URUN ANA BİRİM ID]", clsTools.User.firmaBilgileri.FirmaKodu, (_lotNo ?? "").Replace("'", "''"), clsTools.User.ambarBilgileri.DEPO_ID)).Rows)
            {
                txtMiktar.Text = d[1]._ToDoubleR().ToString();
                lblBirim.Text = d[2]._ToString();
                txtWeight.Text = d[3]._ToDoubleR().ToString();
                txtLenght.Text = d[4]._ToDoubleR().ToString();
                // The unit id rides in Tag so btnOnayla can read it back with the label text.
                lblBirim.Tag = d[6]._ToIntegerR();
                txtInc.Text = "";
                // Ticking the box runs chkTabaka_CheckStateChanged. When the item row has a size, it
                // recomputes txtMiktar from length and overwrites the summed quantity just shown.
                if (d[5]._ToString() == "TABAKA")
                    chkTabaka.Checked = true;
            }
            // Yes swaps in the item's main unit. No closes the form from inside Load, and the
            // return skips any further rows. If the item id matches no row, no prompt appears and
            // the lot's own unit stays.
            if (!_UrunBagliMi)
            {
                foreach (System.Data.DataRow d in MyConnect.Instance.ExecuteReader(clsTools.YouConnect,
                    String.Format("SELECT MZ.KODU, ACIKLAMASI, MB.ID, MB.KODU FROM RBS_{0}_MALZEME AS MZ LEFT OUTER JOIN RBS_{0}_MALZEME_BIRIMI AS MB ON MZ.ANABIRIM_ID = MB.ID WHERE MZ.ID = {1}", clsTools.User.firmaBilgileri.FirmaKodu, _itemID)).Rows)
                {
                    if (new frmMessagaBox(frmMessagaBox.gelisTipi.Soru_YES_NO, String.Format("Okutulan Lot Sistemde Tanımlı Değildir.\nLot Bilgisini {0}\n{1}\nÜrününe Aktaralım mı?", d[0]._ToString(), d[1]._ToString())).ShowDialog() == DialogResult.Yes)
                    {
                        lblBirim.Tag = d[2]._ToIntegerR();
                        lblBirim.Text = d[3]._ToString();
                    }
                    else
                    {
                        this.Close();
                        return;
                    }
                }
            }
        }

        private void btnOnayla_Click(object sender, EventArgs e)
        {
            // Numeric boxes have clsTools.YanChar replaced by clsTools.AnaChar before conversion,
            // the same as in hesapla. Ids are 0, dates are now, and Cap takes the INC text
            // unparsed.
            this.LotBilgisi = new clsSeriLot
            {
                GIRIS_ID = 0,
                LotNo = txtLotNo.Text,
                Aciklama = "",
                Birim = lblBirim.Text,
                BirimID = lblBirim.Tag._ToIntegerR(),
                FisNo = "",
                ID = 0,
                Durum = false,
                Lenght_ = txtLenght.Text.Replace(clsTools.YanChar, clsTools.AnaChar)._ToDoubleR(),
                Weight_ = txtWeight.Text.Replace(clsTools.YanChar, clsTools.AnaChar)._ToDoubleR(),
                Miktar = txtMiktar.Text.Replace(clsTools.YanChar, clsTools.AnaChar)._ToDoubleR(),
                SKT = DateTime.Now,
                Tarih = DateTime.Now,
                YuklenecekMiktar = 0,
                Cap = txtInc.Text
            };
            this.Close();
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            LotBilgisi = null;
            this.Close();
        }

        /// <summary>
        /// This also runs when Load ticks the box. The KeyUp handler is added on check and removed
        /// on uncheck; removal with a new delegate works because delegates compare by target and
        /// method. If the item has no row, the sizing values keep their earlier values.
        /// </summary>
        private void chkTabaka_CheckStateChanged(object sender, EventArgs e)
        {
            if (chkTabaka.Checked)
            {
                foreach (System.Data.DataRow d in MyConnect.Instance.ExecuteReader(clsTools.YouConnect,
                    String.Format("SELECT OZELKODU7, OZELKODU8 FROM TORMEVIO_MET_DB.dbo.RBS_{0}_MALZEME WHERE ID = {1}", clsTools.User.firmaBilgileri.FirmaKodu, _itemID)).Rows)
                {
                    buyukluk = d[0]._ToString().Replace(clsTools.YanChar, clsTools.AnaChar)._ToDoubleR();
                    agirlik = d[1]._ToString().Replace(clsTools.YanChar, clsTools.AnaChar)._ToDoubleR();
                    hesapla();
                }
                this.txtLenght.KeyUp += new KeyEventHandler(txtLenght_KeyUp);
            }
            else
                this.txtLenght.KeyUp -= new KeyEventHandler(txtLenght_KeyUp);
        }

        /// <summary>
        /// Recomputes quantity after every key release while TABAKA is ticked, e.g. typing 1000
        /// with 80 and 200 gives 400.
        /// </summary>
        private void txtLenght_KeyUp(object sender, KeyEventArgs e)
        {
            hesapla();
        }

        /// <summary>
        /// Quantity is length × agirlik / buyukluk, e.g. 1000 × 80 / 200 = 400. Without a size
        /// (buyukluk 0) the quantity is left as it is.
        /// </summary>
        private void hesapla()
        {
            if (buyukluk == 0) return;
            txtMiktar.Text = (txtLenght.Text.Replace(clsTools.YanChar, clsTools.AnaChar)._ToDoubleR() * agirlik / buyukluk).ToString();
        }
        bool aka;
        public bool SonBobin
        {
            get { return aka; }
            set { aka = value; }
        }

        /// <summary>
        /// SonBobin is false until the box changes, because the bool field starts false.
        /// </summary>
        private void chkSonBobin_CheckStateChanged(object sender, EventArgs e)
        {
            this.SonBobin = chkSonBobin.Checked;
        }
    }
}
