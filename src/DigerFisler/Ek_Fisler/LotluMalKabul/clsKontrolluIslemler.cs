/*
 * Runs the database reads for lot-based receipt through one shared instance. Siparisler_ lists the
 * order headers for a warehouse and date range that are assigned to the current user and still
 * have open quantity. Satirlar returns the open lines of one header. The two SatirGetir overloads
 * build a clsOkunan from a barcode prefix or from a unit ID. Table names are built from the
 * company code of clsTools.User. Dates and the barcode are passed as command parameters. Every
 * built object starts with YM 0 and an empty SeriLotlar list.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using PAPER_TERMINAL.AdresBilgisi;

#endregion

namespace PAPER_TERMINAL.DigerFisler.Ek_Fisler.LotluMalKabul
{
    #region Kontrollu

    public sealed class clsKontrolluIslemler
    {
        #region Ortak

        /// <summary>
        /// Shared instance, created on first access to Ornekle.
        /// </summary>
        private static clsKontrolluIslemler __ornek = null;
        /// <summary>
        /// Lock object that serialises the lazy creation in Ornekle.
        /// </summary>
        private static readonly object __kilit = new object();

        /// <summary>
        /// Works in two passes: the first query collects the IDs of headers with open quantity, and
        /// the second reads header details under the same warehouse, TUR 0, date and user filters,
        /// keeping only rows whose ID was collected. For example, if a header's lines are 10
        /// ordered/10 loaded and 5 ordered/2 loaded, the sum is 3 &gt; 0 and the header is kept; if
        /// every line is fully loaded, the sum is 0 and it is dropped.
        /// </summary>
        internal List<clsIslemler> Siparisler_(DateTime _dt1, DateTime _dt2, int AmbarID)
        {
            List<clsIslemler> islemler_ = new List<clsIslemler>();
            // Header IDs whose summed MIKTAR - YUKLENEN_MIKTAR is positive; the HAVING clause
            // keeps only the current user's DEPO_PERSONELI group.
            List<int>         IDler = new List<int>();
            foreach (DataRow row in MyConnect.Instance.ExecuteReader(clsTools.YouConnect, string.Format(
                "SELECT BASLIK_ID FROM RBS_{2}_SIPARIS_S AS " +
                "FS LEFT OUTER JOIN RBS_{2}_SIPARIS_B AS FB ON FS.BASLIK_ID = FB.ID WHERE FB.AMBAR_ID = {0} AND FB.TUR = {1} AND FB.TARIH BETWEEN @dt1 AND @dt2 " +
                "GROUP BY BASLIK_ID, DEPO_PERSONELI HAVING SUM(MIKTAR - YUKLENEN_MIKTAR) > 0 AND DEPO_PERSONELI = {3}",
                AmbarID, 0, clsTools.User.firmaBilgileri.FirmaKodu, clsTools.User.ID)
                , CommandType.Text, new KomutArgumanlari_ { Parametre = _dt1, ParametreAdi = "@dt1" }, new KomutArgumanlari_ { Parametre = _dt2, ParametreAdi = "@dt2" }).Rows)
                IDler.Add(row[0]._ToIntegerR());
            // Header rows without the quantity check; the Contains test below applies that filter.
            foreach (DataRow row in MyConnect.Instance.ExecuteReader(clsTools.YouConnect, string.Format(
                "SELECT FB.ID, FB.FIS_NO, FB.TARIH, CR.ACIKLAMASI, BIREBIR" +
                " FROM RBS_{2}_SIPARIS_B AS FB " +
                "LEFT OUTER JOIN RBS_{2}_CARILER AS CR ON FB.CARI_ID = CR.ID WHERE FB.AMBAR_ID = {0} AND FB.TUR = {1} AND FB.TARIH BETWEEN @dt1 AND @dt2 AND DEPO_PERSONELI = {3}",
                AmbarID, 0, clsTools.User.firmaBilgileri.FirmaKodu, clsTools.User.ID)
                , CommandType.Text, new KomutArgumanlari_ { Parametre = _dt1, ParametreAdi = "@dt1" }, new KomutArgumanlari_ { Parametre = _dt2, ParametreAdi = "@dt2" }).Rows)
                if (IDler.Contains(row[0]._ToIntegerR()))
                    islemler_.Add(new clsIslemler
                    {
                        ID = row[0]._ToIntegerR(),
                        SiparisNo = row[1]._ToString(),
                        Tarih = row[2]._ToDateTimeR(),
                        Cari = row[3]._ToString(),
                        Birebir = row[4]._ToBooleanR()
                    });
            IDler = null;
            return islemler_;
        }
        /// <summary>
        /// Returns only lines of header ID with positive open quantity, ready for scanning. IM
        /// holds the open amount, for example MIKTAR 12 and YUKLENEN_MIKTAR 5 give IM 7. LotNo
        /// starts empty and YM starts at 0. Returns an empty list when no line is open.
        /// </summary>
        internal List<clsSatirlar> Satirlar(int ID)
        {
            List<clsSatirlar> satirlar = new List<clsSatirlar>();
            foreach (DataRow row in MyConnect.Instance.ExecuteReader(clsTools.YouConnect,
                string.Format(
                    "SELECT FS.ID, FS.ITEM_ID, FS.BIRIM_ID, MZ.KODU, MZ.ACIKLAMASI, FS.MIKTAR - YUKLENEN_MIKTAR, MB.KODU, MZ.SERI_LOT " +
                    "FROM RBS_{1}_SIPARIS_S " +
                    "AS FS LEFT OUTER JOIN RBS_{1}_MALZEME AS MZ ON FS.ITEM_ID = MZ.ID " +
                    "LEFT OUTER JOIN RBS_{1}_MALZEME_BIRIMI AS MB ON FS.BIRIM_ID = MB.ID " +
                    "WHERE FS.MIKTAR - YUKLENEN_MIKTAR > 0 AND BASLIK_ID = {0}", ID, clsTools.User.firmaBilgileri.FirmaKodu)
                , CommandType.Text).Rows)
                satirlar.Add(new clsSatirlar
                                 {
                                     ID = row[0]._ToIntegerR(),
                                     ItemID = row[1]._ToIntegerR(),
                                     BirimID = row[2]._ToIntegerR(),
                                     Kodu = row[3]._ToString(),
                                     Aciklamasi = row[4]._ToString(),
                                     IM = row[5]._ToDoubleR(),
                                     Birim = row[6]._ToString(),
                                     LotNo = "",
                                     YM = 0,
                                     SeriLotlar = new List<clsSeriLot>()
                                 });
            return satirlar;
        }
        /// <summary>
        /// Matches barcodes that start with Barkod, and a null argument is sent as an empty string.
        /// Each returned row overwrites Satir_, so when several barcodes share the prefix the last
        /// row wins. Returns null when nothing matches.
        /// </summary>
        internal clsOkunan SatirGetir(string Barkod)
        {
            clsOkunan Satir_ = null;
            foreach (DataRow row in MyConnect.Instance.ExecuteReader(clsTools.YouConnect,
                string.Format(
                    "SELECT MB.ID, MB.ITEM_ID, MB.CARPAN1, MB.CARPAN2, MZ.KODU, MZ.ACIKLAMASI, MB.KODU, MZ.SERI_LOT, KT.ACIKLAMA, MB2.KODU " +
                    "FROM RBS_{0}_BARKOD AS BR " +
                    "LEFT OUTER JOIN RBS_{0}_MALZEME_BIRIMI AS MB ON BR.BIRIM_ID = MB.ID " +
                    "LEFT OUTER JOIN RBS_{0}_MALZEME AS MZ ON BR.ITEM_ID = MZ.ID " +
                    "LEFT OUTER JOIN RBS_{0}_MALZEME_BIRIMI AS MB2 ON MZ.ANABIRIM_ID = MB2.ID " +
                    "LEFT OUTER JOIN RBS_{0}_KATEGORI AS KT ON MZ.KATEGORI_ID = KT.ID " +
                    "WHERE BR.BARKOD LIKE @barkod + '%'", clsTools.User.firmaBilgileri.FirmaKodu)
                , CommandType.Text, new KomutArgumanlari_ { Parametre = Barkod ?? string.Empty, ParametreAdi = "@barkod" }).Rows)
            {
                Satir_ = new clsOkunan
                             {
                                 BirimID = row[0]._ToIntegerR(),
                                 ItemID = row[1]._ToIntegerR(),
                                 Carpan1 = row[2]._ToDoubleR(),
                                 Carpan2 = row[3]._ToDoubleR(),
                                 Kodu = row[4]._ToString(),
                                 Aciklamasi = row[5]._ToString(),
                                 Birim = row[6]._ToString(),
                                 SeriLot = row[7]._ToBooleanR(),
                                 Kategori = row[8]._ToString(),
                                 AnaBirim = row[9]._ToString(),
                                 SeriLotlar = new List<clsSeriLot>(),
                                 YM = 0
                             };
            }
            return Satir_;
        }
        /// <summary>
        /// Same column layout as the barcode overload, but it looks the unit up directly by its ID.
        /// Returns null when no row is found.
        /// </summary>
        internal clsOkunan SatirGetir(int birimID)
        {
            clsOkunan Satir_ = null;
            foreach (DataRow row in MyConnect.Instance.ExecuteReader(clsTools.YouConnect,
                string.Format(
                    "SELECT MB.ID, MB.ITEM_ID, MB.CARPAN1, MB.CARPAN2, MZ.KODU, MZ.ACIKLAMASI, MB.KODU, MZ.SERI_LOT, KT.ACIKLAMA, MB2.KODU " +
                    "FROM RBS_{0}_MALZEME_BIRIMI AS MB " +
                    "LEFT OUTER JOIN RBS_{0}_MALZEME AS MZ ON MB.ITEM_ID = MZ.ID " +
                    "LEFT OUTER JOIN RBS_{0}_MALZEME_BIRIMI AS MB2 ON MZ.ANABIRIM_ID = MB2.ID " +
                    "LEFT OUTER JOIN RBS_{0}_KATEGORI AS KT ON MZ.KATEGORI_ID = KT.ID " +
                    "WHERE MB.ID = {1}", clsTools.User.firmaBilgileri.FirmaKodu, birimID)
                , CommandType.Text).Rows)
            {
                Satir_ = new clsOkunan
                             {
                                 BirimID = row[0]._ToIntegerR(),
                                 ItemID = row[1]._ToIntegerR(),
                                 Carpan1 = row[2]._ToDoubleR(),
                                 Carpan2 = row[3]._ToDoubleR(),
                                 Kodu = row[4]._ToString(),
                                 Aciklamasi = row[5]._ToString(),
                                 Birim = row[6]._ToString(),
                                 SeriLot = row[7]._ToBooleanR(),
                                 Kategori = row[8]._ToString(),
                                 AnaBirim = row[9]._ToString(),
                                 SeriLotlar = new List<clsSeriLot>(),
                                 YM = 0
                             };
            }
            return Satir_;
        }
        /// <summary>
        /// Public, so separate instances can be made alongside the shared one from Ornekle.
        /// </summary>
        public clsKontrolluIslemler()
        {
        }
        public static clsKontrolluIslemler Ornekle
        {
            get
            {
                // The null check runs under the lock, so concurrent first calls still create only
                // one instance.
                lock (__kilit)
                {
                    if (__ornek == null)
                        __ornek = new clsKontrolluIslemler();
                    return __ornek;
                }
            }
        }
        #endregion
    }
    #endregion
}
