/*
 * Plain data types for order lines, order extras and template fields, with computed properties for
 * derived values. clsSiparisSatir first computes a net line amount from quantity, price and
 * discount. It then derives VAT and gross totals from that amount. clsSablon builds a sample of a
 * template field by optionally incrementing a numeric value and padding it to a fixed width.
 */
using PAPER_TERMINAL.AdresBilgisi;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Intermec.DataCollection;
using System.Xml.Serialization;

namespace PAPER_TERMINAL.DigerFisler.Ek_Fisler.LotluMalKabul
{
    public class clsSiparisSatir
    {
        public int ID { get; set; }
        public int SIPARIS_SATIR_ID { get; set; }
        public int SIPARIS_BASLIK_ID { get; set; }
        public int ItemID { get; set; }
        public int BirimID { get; set; }
        public double YuklenenMiktar { get; set; }
        public string Kategori { get; set; }
        public string Kodu { get; set; }
        public string Aciklamasi { get; set; }
        public double Miktar { get; set; }
        public string Birim { get; set; }
        public double Fiyat { get; set; }
        public bool IndirimCesidi { get; set; }
        public double Indirim { get; set; }
        public double KdvOran { get; set; }
        /// <summary>
        /// VAT on the net amount Hesap; for example, a net of 200 at KdvOran 18 gives 36.
        /// </summary>
        public double KdvTutar { get { return Hesap * KdvOran / 100; } }
        /// <summary>
        /// Gross is net plus VAT: a net of 200 at 18 gives 200 × 118 / 100 = 236.
        /// </summary>
        public double Tutar { get { return Hesap * (KdvOran + 100) / 100; } }
        public string MusteriStokKodu { get; set; }
        public DateTime TeslimTarihi { get; set; }
        public bool visi { get; set; }
        /// <summary>
        /// Empty when ItemID is 0; otherwise visi chooses between the two status texts.
        /// </summary>
        public string Islem { get { return ItemID == 0 ? "" : visi ? "Kaydedilecek." : "Silinecek"; } }
        /// <summary>
        /// When IndirimCesidi is true, Indirim is a percentage: 10 × 5 at 10 gives 50 − 5 = 45.
        /// Otherwise it is a fixed amount, so 50 − 10 gives 40.
        /// </summary>
        public double Hesap { get { double hesap = 0; if (IndirimCesidi) hesap = Miktar * Fiyat - (Miktar * Fiyat * Indirim / 100); else hesap = Miktar * Fiyat - Indirim; return hesap; } }
        public string UreticiKodu { get; set; }

        public bool SeriLot { get; set; }
        public string SL { get { return SeriLot ? "SL" : ""; } }
        public int SATIR_NO { get; set; }
        public int KonsinyeB_ID { get; set; }
        public int KonsinyeS_ID { get; set; }
        public double KonsinyeMiktar { get; set; }
        public List<clsSeriLot> SeriLotlar { get; set; }

    }
    public class clsSEkstrasi
    {
        public int ID { get; set; }
        public int EkstraID { get; set; }
        public bool Durum { get; set; }
        public string Aciklamasi { get; set; }
        public double Tutar { get; set; }

    }
    class clsSablon
    {
        public int ID { get; set; }
        public int SIRA { get; set; }
        public int M_S { get; set; }
        public int BOSLUK_YON { get; set; }
        public bool ARTACAK { get; set; }
        public string VERI { get; set; }
        /// <summary>
        /// Only M_S 0 is text; every other value reads as a number.
        /// </summary>
        public string TURU { get { return M_S == 0 ? "METİN" : "SAYI"; } }
        public int UZUNLUK { get; set; }
        public char BOSLUK { get; set; }
        public string BOSLUK_YONU { get { return BOSLUK_YON == 0 ? "SAĞDAN-SOLA" : "SOLDAN-SAĞA"; } }
        public string ARTACAK_MI { get { return ARTACAK ? "EVET" : "HAYIR"; } }
        public string ORNEK {get
        {
            string veri = VERI;
            if (M_S == 1)
            {
                // Only numeric fields (M_S 1) are parsed, and raised by one when ARTACAK is set,
                // so "7" becomes "8".
                int l = veri._ToIntegerR();
                l = ARTACAK ? l + 1 : l;
                veri = l.ToString();
            }
            // BOSLUK_YON 1 pads on the left, so "8" at width 3 with '0' gives "008"; any other
            // value pads on the right. Longer values are not cut.
            veri = BOSLUK_YON==1 ? veri.PadLeft(UZUNLUK, BOSLUK) : veri.PadRight(UZUNLUK, BOSLUK);
            return veri;
        }}

    }
}
