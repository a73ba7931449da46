/*
 * Reads count documents and item data for the warehouse count screens, using SQL built with
 * string.Format against company-specific RBS_{FirmaKodu}_ tables. Callers reach it through the
 * lazily created Ornekle singleton. Sayimlar lists the user's open counts and SayimKapalimi reads
 * one count's status. The SatirGetir overloads and LottanSatirGetir turn an item ID, barcode or
 * lot number into a clsSatirlar that is ready for counted quantities, and SatirGetirOffline does
 * the same from the local database. Each query takes company, warehouse or user IDs from
 * clsTools.User, so a user must be logged in first.
 */
using System;
using System.Data;

namespace PAPER_TERMINAL.DepoSayim
{
    /// <summary>
    /// DEPO SAYIM FONKSİYONLARI
    /// </summary>
    public sealed class clsDepoSayimlari
    {
        /// <summary>
        /// Static Tanımım Lock Objesi
        /// </summary>
        private static object __kilit = new object();
        /// <summary>
        /// Singleton Desing Pattern Örneği
        /// </summary>
        private static clsDepoSayimlari __ornek;
        /// <summary>
        /// clsDepoSayimlari Singleton Örneği
        /// </summary>
        public static clsDepoSayimlari Ornekle
        {
            // Every read takes the lock, so two threads reading at the same time cannot both see
            // null and create two instances; later reads return the same object.
            get
            {
                lock (__kilit)
                {
                    if (__ornek == null) __ornek = new clsDepoSayimlari();
                    return __ornek;
                }
            }
        }

        /// <summary>
        /// Bu kullanıcıya ait sayım dökümanlarını getirir
        /// </summary>
        /// <returns></returns>
        internal DataTable Sayimlar()
        {
            // Lists open (DURUM = 1) count documents for the current user's warehouse that the
            // user is assigned to through SAYIM_PERSONELLERI. The NOT IN subquery drops documents
            // flagged SAATI_GELMEDEN_SAYILAMASIN whose TARIH is still later than the server's
            // GETDATE(), so such a count appears only once its time has come. Placeholders: {0} is
            // the warehouse, {1} the company code in the table names, {2} the user ID.
            DataTable dt = MyConnect.Instance.ExecuteReader(clsTools.YouConnect,
                string.Format(@"SELECT FB.ID, FB.ACIKLAMA AS [KODU], FB.TARIH AS TARİH, CONVERT(nvarchar(20),FB.SAAT) AS SAAT, KC.UNVAN AS SORUMLU, SAATI_GELMEDEN_SAYILAMASIN
                                FROM RBS_{1}_DEPOSAYIMB AS FB
                                LEFT OUTER JOIN RBS_KULLANICILAR AS KC ON FB.KULLANICI_ID=KC.ID 
                                LEFT OUTER JOIN RBS_{1}_SAYIM_PERSONELLERI AS SP ON FB.ID = SP.SAYIM_ID
                                WHERE FB.DURUM = 1
                                AND FB.ID NOT IN(SELECT ID FROM RBS_{1}_DEPOSAYIMB WHERE DURUM = 1 AND SAATI_GELMEDEN_SAYILAMASIN = 1 AND TARIH > GETDATE())
                                AND FB.DEPO_ID = {0}
                                AND SP.KULLANICI_ID={2}", clsTools.User.ambarBilgileri.DEPO_ID, clsTools.User.firmaBilgileri.FirmaKodu, clsTools.User.ID));
            // Column 3 is SAAT, which the query returns as nvarchar text. It is made writable so
            // the loop can replace each value with the result of clsTools.SayiyiSaate.
            dt.Columns[3].ReadOnly = false;//Saat kolonlarının ReadOnly kapatılıyor
            for (int i = 0; i < dt.Rows.Count; i++)
                dt.Rows[i][3] = clsTools.SayiyiSaate(dt.Rows[i][3]._ToIntegerR());//Saat kolonları çevriliyor
            return dt;
        }

        /// <summary>
        /// Depo Sayımının Kapalı olup olmadığını kontrol eder
        /// </summary>
        /// <param name="ID">Depo Sayımı ID'si</param>
        /// <returns></returns>
        internal bool SayimKapalimi(int ID)
        {
            // Returns the count's DURUM column converted to a boolean; Sayimlar treats DURUM = 1
            // as open.
            return MyConnect.Instance.ExecuteScalar(clsTools.YouConnect, string.Format("SELECT DURUM FROM RBS_{1}_DEPOSAYIMB WHERE ID = {0}", ID, clsTools.User.firmaBilgileri.FirmaKodu))._ToBooleanR();
        }

        /// <summary>
        /// Parametre olarak gelen ID'li malzemenin bilgilerini getirir
        /// </summary>
        /// <param name="UrunID">Malzeme ID'si</param>
        /// <returns>clsSatirlar</returns>
        internal clsSatirlar SatirGetir(int UrunID)
        {
            // Stays null when no item matches UrunID, so callers must check for null.
            clsSatirlar ret = null;
            // Looks up an item by its ID. The item's main unit (ANABIRIM_ID) supplies both BirimID
            // and Birim, and the two empty literal columns leave Kategori and AnaBirim as empty
            // text.
            foreach (DataRow item in MyConnect.Instance.ExecuteReader(clsTools.YouConnect, string.Format(@"SELECT MB.ID, '', MZ.KODU, MZ.ACIKLAMASI, '', MB.KODU, MB.CARPAN1, MB.CARPAN2, MZ.ID, MZ.SERI_LOT, MZ.TABAKA_BOBIN
                                                                                                            FROM RBS_{0}_MALZEME AS MZ
                                                                                                            LEFT OUTER JOIN RBS_{0}_MALZEME_BIRIMI AS MB ON MZ.ANABIRIM_ID = MB.ID
                                                                                                            WHERE MZ.ID = {1}", clsTools.User.firmaBilgileri.FirmaKodu, UrunID)).Rows)
            {
                // TabakaMi is the inverse of the TABAKA_BOBIN flag: a converted true gives false,
                // and anything else gives true. Miktar starts at 0 and the lot list starts empty.
                ret = new clsSatirlar
                {
                    BirimID = item[0]._ToIntegerR(),
                    Kategori = item[1]._ToString(),
                    Kodu = item[2]._ToString(),
                    Aciklamasi = item[3]._ToString(),
                    AnaBirim = item[4]._ToString(),
                    Birim = item[5]._ToString(),
                    Carpan1 = item[6]._ToDoubleR(),
                    Carpan2 = item[7]._ToDoubleR(),
                    ID = item[8]._ToIntegerR(),
                    SeriLot = item[9]._ToBooleanR(),
                    TabakaMi = item[10]._ToBooleanR() == true ? false : true,
                    SeriLotSatirlari = new System.Collections.Generic.List<LotSayim>(),
                    Miktar = 0
                };
            }
            return ret;
        }

        /// <summary>
        /// Parametre olarak gelen barkoda ait malzemenin bilgilerini getirir
        /// </summary>
        /// <param name="Barkod">Okutulan Barkod</param>
        /// <returns>clsSatirlar</returns>
        internal clsSatirlar SatirGetir(string Barkod)
        {
            clsSatirlar ret = null;
            // The barcode is matched as a prefix with LIKE after its single quotes are doubled, so
            // scanning 869 matches every barcode that starts with 869. Birim and BirimID come from
            // the barcode's own unit (MB), AnaBirim from the item's main unit (MB2), and Kategori
            // from the category description.
            string query = string.Format(@"SELECT MB.ID, KT.ACIKLAMA, MZ.KODU, MZ.ACIKLAMASI, MB2.KODU, MB.KODU, MB.CARPAN1, MB.CARPAN2, MZ.ID, MZ.SERI_LOT 
                                        FROM RBS_{1}_BARKOD AS BR 
                                        LEFT OUTER JOIN RBS_{1}_MALZEME_BIRIMI AS MB ON BR.BIRIM_ID = MB.ID 
                                        LEFT OUTER JOIN RBS_{1}_MALZEME AS MZ ON BR.ITEM_ID = MZ.ID 
                                        LEFT OUTER JOIN RBS_{1}_KATEGORI AS KT ON MZ.KATEGORI_ID = KT.ID 
                                        LEFT OUTER JOIN RBS_{1}_MALZEME_BIRIMI AS MB2 ON MZ.ANABIRIM_ID = MB2.ID
                                        WHERE BR.BARKOD LIKE '{0}%'", (Barkod ?? string.Empty).Replace("'", "''"), clsTools.User.firmaBilgileri.FirmaKodu);
            // With several matches, each row replaces ret, so the last row returned wins; with
            // none, null is returned.
            foreach (DataRow item in MyConnect.Instance.ExecuteReader(clsTools.YouConnect, query).Rows)
            {
                // TabakaMi is not set here and keeps its default false, unlike in the ID overload.
                ret = new clsSatirlar
                {
                    BirimID = item[0]._ToIntegerR(),
                    Kategori = item[1]._ToString(),
                    Kodu = item[2]._ToString(),
                    Aciklamasi = item[3]._ToString(),
                    AnaBirim = item[4]._ToString(),
                    Birim = item[5]._ToString(),
                    Carpan1 = item[6]._ToDoubleR(),
                    Carpan2 = item[7]._ToDoubleR(),
                    ID = item[8]._ToIntegerR(),
                    SeriLot = item[9]._ToBooleanR(),
                    SeriLotSatirlari = new System.Collections.Generic.List<LotSayim>(),
                    Miktar = 0
                };
            }
            return ret;
        }

        /// <summary>
        /// Parametre olarak gelen Lot No'dakileri sayım olarak getirir
        /// </summary>
        /// <param name="LotNo">Okutulan Lot No</param>
        /// <returns>clsSatirlar</returns>
        internal clsSatirlar LottanSatirGetir(string LotNo)
        {
            clsSatirlar ret = null;
            // Sums [ANA MİKTAR] from LotListesi for lots whose number starts with the scanned
            // text, in the current user's warehouse, leaving out TUR 12. Rows are grouped by unit,
            // item, weight and length. For example, LotNo L12 matching lots L120 and L121 of one
            // item with different weights gives two rows.
            foreach (DataRow item in MyConnect.Instance.ExecuteReader(clsTools.YouConnect, string.Format(@"SELECT SR.[SATIR BİRİM ID], SR.KATEGORİ, SR.KODU, SR.ACIKLAMASI, 
                                                                                                          SR.[ANA BİRİM], SR.BIRIM, MB.CARPAN1, MB.CARPAN2, SR.ITEM_ID, 
                                                                                                          SUM(SR.[ANA MİKTAR]) MKT,
                                                                                                          SR.WEIGHT_, SR.LENGHT_
                                                                                                          FROM LotListesi{0} AS SR
                                                                                                          LEFT OUTER JOIN RBS_{0}_MALZEME_BIRIMI AS MB ON SR.[SATIR BİRİM ID]=MB.ID
                                                                                                          WHERE SR.LOT_NO LIKE '{1}%' AND SR.AMBAR_ID = {2} AND SR.TUR <> 12
                                                                                                          GROUP BY SR.[SATIR BİRİM ID], SR.KATEGORİ, SR.KODU, SR.ACIKLAMASI,
                                                                                                          SR.BIRIM, SR.[ANA BİRİM], MB.CARPAN1, MB.CARPAN2, SR.ITEM_ID, SR.WEIGHT_, SR.LENGHT_", clsTools.User.firmaBilgileri.FirmaKodu, (LotNo ?? string.Empty).Replace("'", "''"), clsTools.User.ambarBilgileri.DEPO_ID)).Rows)
            {
                // Each group builds a fresh clsSatirlar, so only the last group's item and summed
                // quantity are returned, with just that group's LotSayim. SeriLot is forced true
                // because the row came from a lot.
                ret = new clsSatirlar
                {
                    BirimID = item[0]._ToIntegerR(),
                    Kategori = item[1]._ToString(),
                    Kodu = item[2]._ToString(),
                    Aciklamasi = item[3]._ToString(),
                    AnaBirim = item[4]._ToString(),
                    Birim = item[5]._ToString(),
                    Carpan1 = item[6]._ToDoubleR(),
                    Carpan2 = item[7]._ToDoubleR(),
                    ID = item[8]._ToIntegerR(),
                    Miktar = item[9]._ToDoubleR(),
                    SeriLot = true,
                    SeriLotSatirlari = new System.Collections.Generic.List<LotSayim>()
                };
                // The lot entry takes the scanned text as LotNo rather than the full matched lot
                // number. It also gets a new Guid string as its Gui, plus the group's summed
                // quantity, weight and length.
                ret.SeriLotSatirlari.Add(new LotSayim
                {
                    Birim = item[5]._ToString(),
                    BirimID = item[0]._ToIntegerR(),
                    Carpan1 = item[6]._ToDoubleR(),
                    Carpan2 = item[7]._ToDoubleR(),
                    Gui = Guid.NewGuid().ToString(),
                    LotNo = LotNo,
                    Miktar = item[9]._ToDoubleR(),
                    Weight = item[10]._ToDoubleR(),
                    Lenght = item[11]._ToDoubleR(),
                    SKT = DateTime.Now
                });
            }
            return ret;
        }

        /// <summary>
        /// Parametre olarak gelen ID'li malzemenin bilgilerini getirir
        /// </summary>
        /// <param name="UrunID">Malzeme ID'si</param>
        /// <returns>clsSatirlar</returns>
        internal clsSatirlar SatirGetirOffline(int UrunID)
        {
            clsSatirlar ret = null;
            // Works like SatirGetir(int), but reads through CeExecuteReader from the local URUN
            // table on clsTools.MyConnect, matching the item on URUNREF; C1 and C2 supply the
            // factors.
            foreach (DataRow item in MyConnect.Instance.CeExecuteReader(clsTools.MyConnect, string.Format(@"SELECT BIRIM_ID, '', KODU, ACIKLAMASI, '', BIRIM, C1, C2, URUNREF, SERI_LOT FROM URUN WHERE URUNREF = {1}", clsTools.User.firmaBilgileri.FirmaKodu, UrunID)).Rows)
            {
                ret = new clsSatirlar
                {
                    BirimID = item[0]._ToIntegerR(),
                    Kategori = item[1]._ToString(),
                    Kodu = item[2]._ToString(),
                    Aciklamasi = item[3]._ToString(),
                    AnaBirim = item[4]._ToString(),
                    Birim = item[5]._ToString(),
                    Carpan1 = item[6]._ToDoubleR(),
                    Carpan2 = item[7]._ToDoubleR(),
                    ID = item[8]._ToIntegerR(),
                    SeriLot = item[9]._ToBooleanR(),
                    SeriLotSatirlari = new System.Collections.Generic.List<LotSayim>(),
                    Miktar = 0
                };
            }
            return ret;
        }
    }
}
