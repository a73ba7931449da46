/*
 * Holds the data of order lines, order extras and numbering-template fields for warehouse transfer
 * slips. Most members are plain property and backing-field pairs. A few read-only properties
 * compute values each time they are read: the order line works out its net amount, tax and gross
 * total from quantity, price, discount and tax rate. The template class builds a preview value
 * from its settings.
 */
using System;
using System.Collections.Generic;
using PAPER_TERMINAL.AdresBilgisi;

namespace PAPER_TERMINAL.DigerFisler.Ek_Fisler.AmbarTransfer
{
    /// <summary>
    /// An order line whose derived values are always recomputed from the current Miktar, Fiyat,
    /// Indirim, IndirimCesidi and KdvOran, so setting any of these changes KdvTutar, Tutar and
    /// Hesap at once.
    /// </summary>
    public class clsSiparisSatir
    {
        private int id;
        private int siparis_satir_id;
        private int siparis_baslik_id;
        private int itemid;
        private int birimid;
        private double yuklenen_miktar;
        private string kategori;
        private string kodu;
        private string aciklamasi;
        private double miktar;
        private string birim;
        private double fiyat;
        private bool indirimcesidi;
        private double indirim;
        private double kdvoran;
        /// <summary>
        /// Tax is taken on the discounted amount, so with Hesap 45 and KdvOran 18 this gives 45 *
        /// 18 / 100 = 8.1.
        /// </summary>
        private double kdvtutar { get { return Hesap * KdvOran / 100; } }
        /// <summary>
        /// Gross total is the discounted amount plus tax; with Hesap 45 and KdvOran 18 it is 45 *
        /// 118 / 100 = 53.1, which equals Hesap plus kdvtutar.
        /// </summary>
        private double tutar { get { return Hesap * (KdvOran + 100) / 100; } }
        private string musteri_stk_kodu;
        private DateTime teslim_tarihi;
        private bool vis;
        /// <summary>
        /// Returns an empty string when no item is set (ItemID 0). Otherwise the visi flag picks
        /// "Kaydedilecek." or "Silinecek".
        /// </summary>
        private string islem { get { return ItemID == 0 ? "" : visi ? "Kaydedilecek." : "Silinecek"; } }
        private double hesap
        {
            get
            {
                double Hesapla = 0;
                // IndirimCesidi true treats Indirim as a percentage: Miktar 10, Fiyat 5, Indirim
                // 10 gives 50 - 5 = 45. When false, Indirim is a fixed amount off the line, so the
                // same numbers give 50 - 10 = 40.
                if (IndirimCesidi) Hesapla = Miktar * Fiyat - (Miktar * Fiyat * Indirim / 100);
                else Hesapla = Miktar * Fiyat - Indirim;
                return Hesapla;
            }
        }
        private string ureticikodu;
        private bool serilot;
        /// <summary>
        /// Yields the marker "SL" only for serial or lot tracked items, and an empty string
        /// otherwise.
        /// </summary>
        private string sl { get { return SeriLot ? "SL" : ""; } }
        private int sat_no;
        private int cns_b_id;
        private int cns_s_id;
        private double cns_mik;
        private double carpan1;
        private double carpan2;
        /// <summary>
        /// Has no initializer, so it stays null until a list is assigned through SeriLotlar.
        /// </summary>
        private List<clsSeriLot> SeriLotlar_;

        public int ID { get { return id; } set { id = value; } }
        public int SIPARIS_SATIR_ID { get { return siparis_satir_id; } set { siparis_satir_id = value; } }
        public int SIPARIS_BASLIK_ID { get { return siparis_baslik_id; } set { siparis_baslik_id = value; } }
        public int ItemID { get { return itemid; } set { itemid = value; } }
        public int BirimID { get { return birimid; } set { birimid = value; } }
        public double YuklenenMiktar { get { return yuklenen_miktar; } set { yuklenen_miktar = value; } }
        public string Kategori { get { return kategori; } set { kategori = value; } }
        public string Kodu { get { return kodu; } set { kodu = value; } }
        public string Aciklamasi { get { return aciklamasi; } set { aciklamasi = value; } }
        public double Miktar { get { return miktar; } set { miktar = value; } }
        public string Birim { get { return birim; } set { birim = value; } }
        public double Fiyat { get { return fiyat; } set { fiyat = value; } }
        public bool IndirimCesidi { get { return indirimcesidi; } set { indirimcesidi = value; } }
        public double Indirim { get { return indirim; } set { indirim = value; } }
        public double KdvOran { get { return kdvoran; } set { kdvoran = value; } }
        public double KdvTutar { get { return kdvtutar; } }
        public double Tutar { get { return tutar; } }
        public string MusteriStokKodu { get { return musteri_stk_kodu; } set { musteri_stk_kodu = value; } }
        public DateTime TeslimTarihi { get { return teslim_tarihi; } set { teslim_tarihi = value; } }
        public bool visi { get { return vis; } set { vis = value; } }
        public string Islem { get { return islem; } }
        public double Hesap { get { return hesap; } }
        public string UreticiKodu { get { return ureticikodu; } set { ureticikodu = value; } }
        public bool SeriLot { get { return serilot; } set { serilot = value; } }
        public string SL { get { return sl; } }
        public int SATIR_NO { get { return sat_no; } set { sat_no = value; } }
        public int KonsinyeB_ID { get { return cns_b_id; } set { cns_b_id = value; } }
        public int KonsinyeS_ID { get { return cns_s_id; } set { cns_s_id = value; } }
        public double KonsinyeMiktar { get { return cns_mik; } set { cns_mik = value; } }
        public double Carpan1 { get { return carpan1; } set { carpan1 = value; } }
        public double Carpan2 { get { return carpan2; } set { carpan2 = value; } }
        public List<clsSeriLot> SeriLotlar { get { return SeriLotlar_; } set { SeriLotlar_ = value; } }
    }
    public class clsSEkstrasi
    {
        private int id;
        private int ekstraid;
        private bool durum;
        private string aciklamasi;
        private double tutar;
        public int ID { get { return id; } set { id = value; } }
        public int EkstraID { get { return ekstraid; } set { ekstraid = value; } }
        public bool Durum { get { return durum; } set { durum = value; } }
        public string Aciklamasi { get { return aciklamasi; } set { aciklamasi = value; } }
        public double Tutar { get { return tutar; } set { tutar = value; } }
    }
    /// <summary>
    /// One field of a numbering template: its text or number, its fixed width and its padding
    /// character.
    /// </summary>
    class clsSablon
    {
        int id;
        int sira;
        int m_s;
        int boslukyon;
        bool artacak;
        string veri;
        /// <summary>
        /// Any M_S other than 0 is labelled "SAYI", but ornek converts the value to a number only
        /// when M_S is exactly 1.
        /// </summary>
        string turu { get { return m_s == 0 ? "METİN" : "SAYI"; } }
        int uzunluk;
        char bosluk;
        string boslukyonu { get { return boslukyon == 0 ? "SAĞDAN-SOLA" : "SOLDAN-SAĞA"; } }
        string artacakmi { get { return artacak ? "EVET" : "HAYIR"; } }
        /// <summary>
        /// Builds a sample of the field as it would be output. For a number type, it converts veri,
        /// adds one when artacak is set, and then pads the result to uzunluk with bosluk. With veri
        /// "41" read as 41, artacak true, uzunluk 5, bosluk '0' and boslukyon 1, the result is
        /// "00042".
        /// </summary>
        string ornek {get{
            string res = veri;
            if (m_s == 1)
            {
                int intt = clsExtension._ToIntegerR(res);
                if (artacak) {intt++;}
                res = intt.ToString();
            }
            // PadLeft and PadRight leave text that is already at least uzunluk long unchanged, so
            // longer values are not cut.
            res = boslukyon == 1 ? res.PadLeft(uzunluk, bosluk) : res.PadRight(uzunluk, bosluk);
            return res;
        }}

        public int ID{get{return id;}set{id=value;}}
        public int SIRA{get{return sira;}set{sira=value;}}
        public int M_S{get{return m_s;}set{m_s=value;}}
        public int BOSLUK_YON{get{return boslukyon;}set{boslukyon=value;}}
        public bool ARTACAK{get{return artacak;}set{artacak=value;}}
        public string VERI{get{return veri;}set{veri=value;}}
        public string TURU{get{return turu;}}
        public int UZUNLUK{get{return uzunluk;}set{uzunluk=value;}}
        public char BOSLUK{get{return bosluk;}set{bosluk=value;}}
        public string BOSLUK_YONU{get{return boslukyonu;}}
        public string ARTACAK_MI{get{return artacakmi;}}
        public string ORNEK{get{return ornek;}}
    }
}
