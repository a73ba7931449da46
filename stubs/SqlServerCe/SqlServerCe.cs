// Stand-in for SQL Server Compact (System.Data.SqlServerCe): the members the terminal calls, over
// SQLite (Mono.Data.Sqlite) on the same file path. It turns "int IDENTITY PRIMARY KEY" into
// SQLite's autoincrementing key and answers INFORMATION_SCHEMA.TABLES / COLUMNS from SQLite's catalogue.
using System;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeEngine : IDisposable
    {
        readonly string baglanti;
        public SqlCeEngine(string connectionString) { baglanti = connectionString; }

        public void CreateDatabase()
        {
            string dosya = SqlCeConnection.Dosya(baglanti);
            // A database file that already exists gives InvalidOperationException in this stub,
            // whereas SQL Server Compact throws SqlCeException.
            if (File.Exists(dosya)) throw new InvalidOperationException("The database file already exists: " + dosya);
            using (SqliteConnection cn = new SqliteConnection("Data Source=" + dosya + ";Version=3")) cn.Open();
        }

        public void Dispose() { }
    }

    public class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;

        public SqlCeConnection(string connectionString)
        {
            Sqlite = new SqliteConnection("Data Source=" + Dosya(connectionString) + ";Version=3;FailIfMissing=True");
        }

        internal static string Dosya(string connectionString)
        {
            DbConnectionStringBuilder b = new DbConnectionStringBuilder { ConnectionString = connectionString };
            return b["Data Source"].ToString().Replace('\\', Path.DirectorySeparatorChar);
        }

        public void Open()
        {
            Sqlite.Open();
            using (SqliteCommand cmd = new SqliteCommand(
                "CREATE TEMP VIEW INFORMATION_SCHEMA_TABLES AS SELECT name || '' AS TABLE_NAME, CASE WHEN name LIKE 'sqlite%' THEN 'SYSTEM TABLE' ELSE 'TABLE' END AS TABLE_TYPE FROM main.sqlite_master WHERE type = 'table';" +
                "CREATE TEMP VIEW INFORMATION_SCHEMA_COLUMNS AS SELECT m.name || '' AS TABLE_NAME, c.name || '' AS COLUMN_NAME FROM main.sqlite_master AS m, pragma_table_info(m.name) AS c WHERE m.type = 'table';", Sqlite))
                cmd.ExecuteNonQuery();
        }

        public void Close() { Sqlite.Close(); }
        public void Dispose() { Sqlite.Dispose(); }
    }

    public class SqlCeCommand : IDisposable
    {
        readonly SqliteCommand komut;
        public SqlCeParameterCollection Parameters { get; private set; }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            string sql = Regex.Replace(commandText, @"\bint\s+IDENTITY(\s*\(\s*\d+\s*,\s*\d+\s*\))?\s+PRIMARY\s+KEY", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bINFORMATION_SCHEMA\.(TABLES|COLUMNS)\b", "INFORMATION_SCHEMA_$1", RegexOptions.IgnoreCase);
            komut = new SqliteCommand(sql, connection.Sqlite);
            Parameters = new SqlCeParameterCollection(komut);
        }

        public int ExecuteNonQuery() { return komut.ExecuteNonQuery(); }
        /// <summary>
        /// Returns SQLite's reader typed as DbDataReader, whereas SQL Server Compact returns
        /// SqlCeDataReader.
        /// </summary>
        public DbDataReader ExecuteReader() { return komut.ExecuteReader(); }
        public void Dispose() { komut.Dispose(); }
    }

    public class SqlCeParameterCollection
    {
        readonly SqliteCommand komut;
        internal SqlCeParameterCollection(SqliteCommand komut) { this.komut = komut; }
        /// <summary>
        /// Returns nothing in this stub, whereas SQL Server Compact's AddWithValue returns the
        /// added SqlCeParameter.
        /// </summary>
        public void AddWithValue(string parameterName, object value) { komut.Parameters.AddWithValue(parameterName, value); }
    }
}
