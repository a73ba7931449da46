/*
 * Reads the lines of a transfer document from the database, keeping only rows for the current
 * firm's tables and the user's depot, and attaches serial/lot records to lines whose material is
 * flagged for them. One shared instance is handed out through Ornekle and created on first use.
 * TransferSatirlari builds whole lines, each carrying its lot list. serilotlar fetches the lots of
 * a single line on its own and takes their unit from each lot's own unit ID.
 */
using System.Collections.Generic;
using System.Data;

namespace PAPER_TERMINAL.AmbarTransfer
{
    public sealed class clsAmbarTransfer
    {
        /// <summary>
        /// The single shared instance is created on the first Ornekle read, and __kilit guards that
        /// creation.
        /// </summary>
        static clsAmbarTransfer __ornek;
        static readonly object __kilit = new object();

        public static clsAmbarTransfer Ornekle
        {
            get
            {
                // The outer check skips the lock once the instance exists. The inner check, made
                // under the lock, keeps two threads that race here from each creating an instance.
                if (__ornek == null)
                {
                    lock (__kilit)
                    {
                        if (__ornek == null)
                        {
                            __ornek = new clsAmbarTransfer();
                        }
                    }
                }
                return __ornek;
            }
        }

        /// <summary>
        /// Returns one clsTransferSatir per FSATIR row whose BASLIK_ID equals ID and whose AMBAR_ID
        /// is the user's depot. Because the joins are LEFT joins, a line with no matching material
        /// or unit still appears, with those fields converted from empty values.
        /// </summary>
        internal List<clsTransferSatir> TransferSatirlari(int ID)
        {
            List<clsTransferSatir> _list = new List<clsTransferSatir>();

            foreach (DataRow _item in MyConnect.Instance.ExecuteReader(clsTools.YouConnect, string.Format(
                @"SELECT FS.ID, MZ.KODU, MZ.ACIKLAMASI, MB.KODU, FS.MIKTAR, MB.CARPAN1, MB.CARPAN2, FS.ITEM_ID, MZ.SERI_LOT, FS.BIRIM_ID FROM RBS_{0}_FSATIR AS FS LEFT OUTER JOIN RBS_{0}_MALZEME AS MZ ON MZ.ID = FS.ITEM_ID LEFT OUTER JOIN RBS_{0}_MALZEME_BIRIMI AS MB ON FS.BIRIM_ID = MB.ID WHERE FS.BASLIK_ID = {1} AND FS.AMBAR_ID = {2}"
                , clsTools.User.firmaBilgileri.FirmaKodu, ID, clsTools.User.ambarBilgileri.DEPO_ID), CommandType.Text).Rows)
            {
                List<AdresBilgisi.clsSeriLot> _listSeriLot = new List<AdresBilgisi.clsSeriLot>();

                // Column 8 is MZ.SERI_LOT. Only flagged materials trigger the lot query, so other
                // lines carry an empty list, never null.
                if (_item[8]._ToBooleanR())
                {
                    // This runs once per flagged line, so 5 flagged lines mean 5 extra queries.
                    // The lot rows take their unit from the parent line (columns 9 and 3) because
                    // this query does not join the unit table.
                    foreach (DataRow _itemSeriLot in MyConnect.Instance.ExecuteReader(clsTools.YouConnect, string.Format("SELECT ID, LOT_NO, SKT, ACIKLAMA, MIKTAR FROM RBS_{0}_SERILOT AS ST WHERE ST.SATIR_ID IN ({1})", clsTools.User.firmaBilgileri.FirmaKodu, _item[0]._ToIntegerR()), CommandType.Text).Rows)
                    {
                        _listSeriLot.Add(new AdresBilgisi.clsSeriLot()
                        {
                            ID = _itemSeriLot[0]._ToIntegerR(),
                            LotNo = _itemSeriLot[1]._ToString(),
                            SKT = _itemSeriLot[2]._ToDateTimeR(),
                            Aciklama = _itemSeriLot[3]._ToString(),
                            Miktar = _itemSeriLot[4]._ToDoubleR(),
                            BirimID = _item[9]._ToIntegerR(),
                            Birim = _item[3]._ToString(),
                            YuklenecekMiktar = 0
                        });
                    }
                }

                // Kontrol and each lot's YuklenecekMiktar start at 0 for every loaded line.
                _list.Add(new clsTransferSatir()
                {
                    ID = _item[0]._ToIntegerR(),
                    Kodu = _item[1]._ToString(),
                    Aciklamasi = _item[2]._ToString(),
                    Birim = _item[3]._ToString(),
                    Miktar = _item[4]._ToDoubleR(),
                    Carpan1 = _item[5]._ToDoubleR(),
                    Carpan2 = _item[6]._ToDoubleR(),
                    ItemID = _item[7]._ToIntegerR(),
                    BirimID = _item[9]._ToIntegerR(),
                    Kontrol = 0,
                    SeriLotlar = _listSeriLot
                });
            }

            return _list;
        }

        /// <summary>
        /// Returns the same lot fields as TransferSatirlari but joins the lot's own BIRIM_ID for
        /// the unit. It has no depot filter, so it matches on SatirID alone.
        /// </summary>
        internal List<AdresBilgisi.clsSeriLot> serilotlar(int SatirID)
        {
            List<AdresBilgisi.clsSeriLot> _list = new List<AdresBilgisi.clsSeriLot>();

            foreach (DataRow _itemSeriLot in MyConnect.Instance.ExecuteReader(clsTools.YouConnect, string.Format("SELECT ST.ID, LOT_NO, SKT, ACIKLAMA, MIKTAR, MB.ID, MB.KODU FROM RBS_{0}_SERILOT AS ST LEFT OUTER JOIN RBS_{0}_MALZEME_BIRIMI AS MB ON ST.BIRIM_ID = MB.ID WHERE ST.SATIR_ID IN ({1})", clsTools.User.firmaBilgileri.FirmaKodu, SatirID), CommandType.Text).Rows)
            {
                _list.Add(new AdresBilgisi.clsSeriLot()
                {
                    ID = _itemSeriLot[0]._ToIntegerR(),
                    LotNo = _itemSeriLot[1]._ToString(),
                    SKT = _itemSeriLot[2]._ToDateTimeR(),
                    Aciklama = _itemSeriLot[3]._ToString(),
                    Miktar = _itemSeriLot[4]._ToDoubleR(),
                    BirimID = _itemSeriLot[5]._ToIntegerR(),
                    Birim = _itemSeriLot[6]._ToString(),
                    YuklenecekMiktar = 0
                });
            }

            return _list;
        }
    }
}
