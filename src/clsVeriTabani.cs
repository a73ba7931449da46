/*
 * Builds and inspects a local SQL Server CE database through one shared instance. DataBaseOlustur
 * makes sure the data folder exists and deletes any RBS.sdf already there. It then creates a new
 * database with the engine built from clsTools.MyConnect and calls TablolariOlustur to add the
 * tables and indexes. Every schema statement goes through MyConnect.Instance.CeExecuteNonQuery.
 * tabloKontrol reads the resulting schema back as pairs of table and column names.
 */
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.IO;


namespace PAPER_TERMINAL
{
    public sealed class clsVeriTabani
    {

        /// <summary>
        /// Created lazily on first access and guarded by __kilit.
        /// </summary>
        private static clsVeriTabani __ornek;
        private static object __kilit = new object();

        public static clsVeriTabani Ornekle
        {
            get
            {
                // Each get takes the lock, so two threads calling at once cannot each create their
                // own instance.
                lock (__kilit)
                {
                    if (__ornek == null) __ornek = new clsVeriTabani();
                    return __ornek;
                }
            }
        }


        public bool DataBaseOlustur()
        {
            DirectoryInfo dr = new DirectoryInfo(clsTools.Path + "\\data");
            if (!dr.Exists) dr.Create();

            // Deleting the old file means every call starts from an empty database, and any rows
            // in the previous RBS.sdf are lost.
            if (File.Exists(clsTools.Path + "\\data\\RBS.sdf"))
                File.Delete(clsTools.Path + "\\data\\RBS.sdf");

            using (SqlCeEngine _engine = new SqlCeEngine(clsTools.MyConnect))
                _engine.CreateDatabase();
            // The method's result is whatever TablolariOlustur returns.
            return TablolariOlustur();
        }


        /// <summary>
        /// Runs the CREATE statements in order, and each index comes after its table because it
        /// needs that table to exist. It returns true after the last statement and does not check
        /// any result itself.
        /// </summary>
        private bool TablolariOlustur()
        {
            // PARAM, SAYIM_B and SAYIM_S get IDENTITY primary keys. KATEGORI, URUN and SERILOT
            // have no key, so duplicate IDs are not rejected.
            MyConnect.Instance.CeExecuteNonQuery(clsTools.MyConnect, "CREATE TABLE PARAM (ID int IDENTITY PRIMARY KEY, CNN nvarchar(1000), BARKOD int)");

            MyConnect.Instance.CeExecuteNonQuery(clsTools.MyConnect, "CREATE TABLE KATEGORI (ID int, ACIKLAMASI nvarchar(100))");

            MyConnect.Instance.CeExecuteNonQuery(clsTools.MyConnect,
            "CREATE TABLE URUN (BIRIM_ID int, KODU nvarchar(50), ACIKLAMASI nvarchar(100), BIRIM nvarchar(20), C1 float, C2 float, URUNREF int, KT_ID int, SERI_LOT bit)");
            MyConnect.Instance.CeExecuteNonQuery(clsTools.MyConnect, "CREATE INDEX inxURUN_MZID ON URUN (URUNREF)");
            MyConnect.Instance.CeExecuteNonQuery(clsTools.MyConnect, "CREATE INDEX inxURUN_KT ON URUN (KT_ID)");
            MyConnect.Instance.CeExecuteNonQuery(clsTools.MyConnect, "CREATE INDEX inxURUN_ACK ON URUN (ACIKLAMASI)");
            MyConnect.Instance.CeExecuteNonQuery(clsTools.MyConnect, "CREATE INDEX inxURUN_KOD ON URUN (KODU)");

            MyConnect.Instance.CeExecuteNonQuery(clsTools.MyConnect,
            "CREATE TABLE SERILOT (ID int, MIKTAR float, WEIGHT_ float, LENGHT_ float, INC_ nvarchar(10), LOT_NO nvarchar(50), ITEM_ID int)");
            MyConnect.Instance.CeExecuteNonQuery(clsTools.MyConnect, "CREATE INDEX inxLOT_MZID ON SERILOT (ITEM_ID)");
            MyConnect.Instance.CeExecuteNonQuery(clsTools.MyConnect, "CREATE INDEX inxLOT_LotNo ON SERILOT (LOT_NO)");

            MyConnect.Instance.CeExecuteNonQuery(clsTools.MyConnect,
            "CREATE TABLE SAYIM_B (ID int IDENTITY PRIMARY KEY, ACIKLAMASI nvarchar(100), ANABIRIM nvarchar(50), BIRIM nvarchar(50), BIRIM_ID int, C1 float, C2 float, FS_ID int, S_ID int, KATEGORI nvarchar(50), KODU nvarchar(50), MIKTAR FLOAT, SERI_LOT bit)");


            MyConnect.Instance.CeExecuteNonQuery(clsTools.MyConnect,
            "CREATE TABLE SAYIM_S (ID int IDENTITY PRIMARY KEY, SAYIM_SATIR_ID int, ACIKLAMA nvarchar(50), BARKOD_NO nvarchar(20), BIRIM nvarchar(20), " +
            "BIRIM_ID int, CAP nvarchar(10), DURUM bit, FIS_NO nvarchar(20), GIRIS_ID int, S_ID int, LENGHT_ float, LOT_NO nvarchar(20), MIKTAR float, " +
            "WEIGHT_ float, YM float)");

            return true;
        }


        public DataTable tabloKontrol()
        {
            // The left outer join keeps a table in the result even when no column row matches,
            // giving it a null COLUMN_NAME. Rows are sorted by table name, then by column name.
            return MyConnect.Instance.CeExecuteReader(clsTools.MyConnect, "SELECT tb.TABLE_NAME, cl.COLUMN_NAME FROM INFORMATION_SCHEMA.TABLES as tb left outer join INFORMATION_SCHEMA.COLUMNS as cl on tb.TABLE_NAME = cl.TABLE_NAME WHERE tb.TABLE_TYPE = 'TABLE' order by 1,2");
        }

    }
}
