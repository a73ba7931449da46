/*
 * Runs SQL on the server through SqlClient and on the terminal's local database through
 * SqlServerCe, with one connection per call. Server calls go through Calistir, which adds the
 * parameters, opens the connection, runs the given delegate, and disposes the command and
 * connection once it returns. Local calls get their command from CeKomut, which also opens the
 * connection, and then dispose both themselves. Results come back as a DataTable, a scalar or an
 * affected-row count.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;

namespace PAPER_TERMINAL
{
    /// <summary>
    /// One SQL parameter: its name as written in the command and its value.
    /// </summary>
    public class KomutArgumanlari_
    {
        public string ParametreAdi { get; set; }
        public object Parametre { get; set; }
    }

    /// <summary>
    /// Runs commands on the server (SqlClient) and on the terminal's local database (SqlServerCe).
    /// Each call opens and closes its own connection; errors reach the caller.
    /// </summary>
    public sealed class MyConnect
    {
        static readonly MyConnect __instance = new MyConnect();
        public static MyConnect Instance { get { return __instance; } }

        T Calistir<T>(string baglanti, string komut, CommandType tip, KomutArgumanlari_[] argumanlar, Func<SqlCommand, T> islem)
        {
            using (SqlConnection cn = new SqlConnection(baglanti))
            using (SqlCommand cmd = new SqlCommand(komut, cn))
            {
                cmd.CommandType = tip;
                // A null array counts as no parameters, and a null value is sent as DBNull so that
                // SQL receives NULL.
                foreach (KomutArgumanlari_ arguman in argumanlar ?? new KomutArgumanlari_[0])
                    cmd.Parameters.AddWithValue(arguman.ParametreAdi, arguman.Parametre ?? DBNull.Value);
                cn.Open();
                // The delegate runs while the connection is open, and its result must be fully
                // read by then. That is why rows are filled into a DataTable first.
                return islem(cmd);
            }
        }

        public DataTable ExecuteReader(string baglanti, string komut, CommandType tip = CommandType.Text, params KomutArgumanlari_[] argumanlar)
        {
            return Calistir(baglanti, komut, tip, argumanlar, cmd =>
            {
                DataTable dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);
                return dt;
            });
        }

        public object ExecuteScalar(string baglanti, string komut, CommandType tip = CommandType.Text, params KomutArgumanlari_[] argumanlar)
        {
            return Calistir(baglanti, komut, tip, argumanlar, cmd => cmd.ExecuteScalar());
        }

        public int ExecuteScalar_Int(string baglanti, string komut, CommandType tip = CommandType.Text, params KomutArgumanlari_[] argumanlar)
        {
            // A missing or NULL scalar gives 0 through _ToIntegerR.
            return ExecuteScalar(baglanti, komut, tip, argumanlar)._ToIntegerR();
        }

        public int ExecuteNonQuery(string baglanti, string komut, CommandType tip = CommandType.Text, params KomutArgumanlari_[] argumanlar)
        {
            return Calistir(baglanti, komut, tip, argumanlar, cmd => cmd.ExecuteNonQuery());
        }

        SqlCeCommand CeKomut(SqlCeConnection cn, string komut, KomutArgumanlari_[] argumanlar)
        {
            // The caller owns the returned command and the connection it opened. The command type
            // stays at its default of Text.
            SqlCeCommand cmd = new SqlCeCommand(komut, cn);
            foreach (KomutArgumanlari_ arguman in argumanlar)
                cmd.Parameters.AddWithValue(arguman.ParametreAdi, arguman.Parametre ?? DBNull.Value);
            cn.Open();
            return cmd;
        }

        public int CeExecuteNonQuery(string baglanti, string komut, params KomutArgumanlari_[] argumanlar)
        {
            using (SqlCeConnection cn = new SqlCeConnection(baglanti))
            using (SqlCeCommand cmd = CeKomut(cn, komut, argumanlar))
                return cmd.ExecuteNonQuery();
        }

        public DataTable CeExecuteReader(string baglanti, string komut, params KomutArgumanlari_[] argumanlar)
        {
            using (SqlCeConnection cn = new SqlCeConnection(baglanti))
            using (SqlCeCommand cmd = CeKomut(cn, komut, argumanlar))
            {
                DataTable dt = new DataTable();
                // Load reads every row before the using blocks close the connection.
                dt.Load(cmd.ExecuteReader());
                return dt;
            }
        }
    }
}
