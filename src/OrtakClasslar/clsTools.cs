using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PAPER_TERMINAL
{
    /// <summary>
    /// The program's folder, its connections, the signed-in user and small shared helpers.
    /// </summary>
    public static class clsTools
    {
        public static string Path
        {
            get { return System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location); }
        }

        /// <summary>The terminal's local SQL Server Compact database.</summary>
        public static string MyConnect
        {
            get { return "Data Source=" + Path + "\\data\\RBS.sdf"; }
        }

        /// <summary>The server connection string, kept in the local table PARAM, column CNN.</summary>
        public static string YouConnect
        {
            get
            {
                DataTable dt = PAPER_TERMINAL.MyConnect.Instance.CeExecuteReader(MyConnect, "SELECT CNN FROM PARAM");
                return dt.Rows.Count > 0 ? dt.Rows[0][0]._ToString() : string.Empty;
            }
        }

        static clsKullanici __user = new clsKullanici();
        public static clsKullanici User
        {
            get { return __user; }
            set { __user = value; }
        }

        /// <summary>RBS_{f}_DEPOSAYIMB.SAAT holds hour * 100 + minute: 930 gives "09:30".</summary>
        public static string SayiyiSaate(int sayi)
        {
            return string.Format("{0:00}:{1:00}", sayi / 100, sayi % 100);
        }

        /// <summary>The cell of column kolon in the grid's current row.</summary>
        public static object Veri_Getir(DataGrid grid, int kolon)
        {
            return grid[grid.CurrentCell.RowNumber, kolon];
        }

        /// <summary>A column per public property, in declaration order, and a row per item.</summary>
        public static DataTable ToDataTable<T>(List<T> liste)
        {
            PropertyInfo[] ozellikler = typeof(T).GetProperties().OrderBy(p => p.MetadataToken).ToArray();
            DataTable dt = new DataTable(typeof(T).Name);
            foreach (PropertyInfo p in ozellikler)
                dt.Columns.Add(p.Name, System.Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            foreach (T item in liste)
                dt.Rows.Add(ozellikler.Select(p => p.GetValue(item, null) ?? System.DBNull.Value).ToArray());
            return dt;
        }

        /// <summary>Binds the table to the read-only grid showing only the given columns, each as
        /// (column name, header, width), with no row headers and no sorting, so that the grid's
        /// row numbers stay the list's indexes.</summary>
        public static void GridDoldur(DataGrid grid, DataTable dt, params object[] kolonlar)
        {
            grid.ReadOnly = true;
            grid.AllowSorting = false;
            grid.DataSource = dt;
            grid.TableStyles.Clear();
            DataGridTableStyle ts = new DataGridTableStyle();
            ts.MappingName = dt.TableName;
            ts.RowHeadersVisible = false;
            for (int i = 0; i < kolonlar.Length; i += 3)
                ts.GridColumnStyles.Add(new DataGridTextBoxColumn { MappingName = (string)kolonlar[i], HeaderText = (string)kolonlar[i + 1], Width = (int)kolonlar[i + 2] });
            grid.TableStyles.Add(ts);
        }

        /// <summary>The culture's decimal separator.</summary>
        public static string AnaChar
        {
            get { return NumberFormatInfo.CurrentInfo.NumberDecimalSeparator; }
        }

        /// <summary>The other separator, which a typed number may use instead.</summary>
        public static string YanChar
        {
            get { return AnaChar == "," ? "." : ","; }
        }
    }

    public class clsKullanici
    {
        public int ID { get; set; }
        public clsFirmaBilgileri firmaBilgileri = new clsFirmaBilgileri();
        public clsAmbarBilgileri ambarBilgileri = new clsAmbarBilgileri();
    }

    public class clsFirmaBilgileri
    {
        public string FirmaKodu { get; set; }
    }

    public class clsAmbarBilgileri
    {
        public int DEPO_ID { get; set; }
        public bool AdresliTakip { get; set; }
    }
}
