/*
 * Singleton that sorts a lot number by how many distinct items it has in the user's depot.
 */
using System;
using System.Data.SqlClient;

namespace PAPER_TERMINAL
{
    public sealed class clsYeniLot
    {

        static clsYeniLot __instance;
        static object __kilit = new object();

        /// <summary>
        /// The instance is created on first access, and every access takes the lock.
        /// </summary>
        public static clsYeniLot instance
        {
            get
            {
                lock (__kilit)
                {
                    if (__instance == null)
                        __instance = new clsYeniLot();

                    return __instance;
                }
            }
        }

        /// <summary>
        /// Counts distinct items for the lot in the company's lot list. 0 gives LotYok, 1 gives
        /// DogruUrun, and 2 or more gives CiftUrunlu, e.g. a lot under items 5 and 9 counts 2.
        /// </summary>
        public myLotLontrol LotNoKontrolu(string lotNo)
        {
            int dt = MyConnect.Instance.ExecuteScalar_Int(clsTools.YouConnect, 
                String.Format("SELECT COUNT(*) FROM (SELECT DISTINCT ITEM_ID FROM LotListesi{0} WHERE LOT_NO = '{1}' AND AMBAR_ID = {2}) K",
                clsTools.User.firmaBilgileri.FirmaKodu, (lotNo ?? "").Replace("'", "''"), clsTools.User.ambarBilgileri.DEPO_ID));
            if (dt == 0)
                return myLotLontrol.LotYok;
            else if (dt == 1)
                return myLotLontrol.DogruUrun;
            else
                return myLotLontrol.CiftUrunlu;
        }

        public enum myLotLontrol
        {
            LotYok,
            CiftUrunlu,
            DogruUrun
        }
    }

    
}
