// Stand-in for Microsoft SQL Server: a small TDS server on 127.0.0.1 that keeps its data in SQLite
// (Mono.Data.Sqlite). It answers PRELOGIN (no encryption), LOGIN7 (any user), SQL batches and the
// RPC sp_executesql, and rewrites only the T-SQL forms the terminal sends. Not the real server.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public class TdsSunucu
    {
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        readonly TcpListener dinleyici;
        readonly SqliteConnection veritabani;
        readonly object kilit = new object();

        public int Port { get { return ((IPEndPoint)dinleyici.LocalEndpoint).Port; } }

        /// <summary>Opens (and when new, creates from schemaFile and fills from dataFile) the database.</summary>
        public TdsSunucu(int port, string dbFile, string schemaFile, string dataFile)
        {
            bool yeni = !File.Exists(dbFile);
            veritabani = new SqliteConnection("Data Source=" + dbFile + ";Version=3");
            veritabani.Open();
            if (yeni)
                foreach (string dosya in new[] { schemaFile, dataFile })
                    if (dosya != null) Calistir(File.ReadAllText(dosya));
            // It listens on the loopback address only, so unlike SQL Server it cannot be reached
            // from another machine, whatever port is given.
            dinleyici = new TcpListener(IPAddress.Loopback, port);
        }

        void Calistir(string sql)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, veritabani)) cmd.ExecuteNonQuery();
        }

        public void Baslat()
        {
            dinleyici.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient istemci = dinleyici.AcceptTcpClient();
                        new Thread(() => Oturum(istemci)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
        }

        public void Durdur() { dinleyici.Stop(); }

        void Oturum(TcpClient istemci)
        {
            using (istemci)
            using (NetworkStream akis = istemci.GetStream())
            {
                try
                {
                    byte tip;
                    byte[] ileti;
                    while ((ileti = Oku(akis, out tip)) != null)
                    {
                        // Messages on a connection are handled strictly one after another, and an
                        // attention message is only acknowledged. Unlike SQL Server, nothing is
                        // cancelled, since the previous batch has already finished.
                        if (tip == 0x12) Gonder(akis, PreLogin());
                        else if (tip == 0x10) Gonder(akis, Login());
                        else if (tip == 0x01) Gonder(akis, Sorgu(Encoding.Unicode.GetString(ileti, Basliklar(ileti), ileti.Length - Basliklar(ileti)), null, false));
                        else if (tip == 0x03) Gonder(akis, Rpc(ileti));
                        else if (tip == 0x06) Gonder(akis, Done(0xFD, 0x20, 0, 0));
                        else Gonder(akis, Done(0xFD, 0, 0, 0));
                    }
                }
                catch (IOException) { }
            }
        }

        static byte[] Oku(Stream akis, out byte tip)
        {
            MemoryStream ileti = new MemoryStream();
            byte[] baslik = new byte[8];
            tip = 0;
            while (true)
            {
                if (!TamOku(akis, baslik, 8)) return null;
                tip = baslik[0];
                int uzunluk = (baslik[2] << 8) | baslik[3];
                byte[] veri = new byte[uzunluk - 8];
                if (!TamOku(akis, veri, veri.Length)) return null;
                ileti.Write(veri, 0, veri.Length);
                if ((baslik[1] & 0x01) != 0) return ileti.ToArray();
            }
        }

        static bool TamOku(Stream akis, byte[] tampon, int adet)
        {
            for (int okunan = 0, n; okunan < adet; okunan += n)
                if ((n = akis.Read(tampon, okunan, adet - okunan)) <= 0) return false;
            return true;
        }

        static void Gonder(Stream akis, byte[] veri)
        {
            const int enFazla = 4096 - 8;
            int konum = 0;
            do
            {
                int parca = Math.Min(enFazla, veri.Length - konum);
                bool son = konum + parca >= veri.Length;
                byte[] paket = new byte[parca + 8];
                paket[0] = 0x04;
                paket[1] = (byte)(son ? 1 : 0);
                paket[2] = (byte)((parca + 8) >> 8);
                paket[3] = (byte)(parca + 8);
                paket[6] = 1;
                Buffer.BlockCopy(veri, konum, paket, 8, parca);
                akis.Write(paket, 0, paket.Length);
                konum += parca;
            } while (konum < veri.Length);
        }

        static int Basliklar(byte[] ileti) { return BitConverter.ToInt32(ileti, 0); }

        static byte[] PreLogin()
        {
            // VERSION (6 bytes), ENCRYPTION = NOT_SUP, INSTOPT, THREADID, MARS off.
            byte[] secenekler = { 0, 1, 2, 3, 4 };
            byte[][] degerler = { new byte[] { 11, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            MemoryStream m = new MemoryStream();
            int konum = secenekler.Length * 5 + 1;
            for (int i = 0; i < secenekler.Length; i++)
            {
                m.WriteByte(secenekler[i]);
                m.WriteByte((byte)(konum >> 8)); m.WriteByte((byte)konum);
                m.WriteByte(0); m.WriteByte((byte)degerler[i].Length);
                konum += degerler[i].Length;
            }
            m.WriteByte(0xFF);
            foreach (byte[] d in degerler) m.Write(d, 0, d.Length);
            return m.ToArray();
        }

        /// <summary>
        /// The LOGIN7 packet is never read, so any user name and password are accepted and the same
        /// fixed reply is sent. SQL Server checks the login and refuses a wrong one.
        /// </summary>
        static byte[] Login()
        {
            BinaryWriter w = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
            w.Write((byte)0xE3); w.Write((ushort)(3 + Collation.Length)); w.Write((byte)7);
            w.Write((byte)Collation.Length); w.Write(Collation); w.Write((byte)0);
            string ad = "SQL Server stand-in";
            w.Write((byte)0xAD); w.Write((ushort)(1 + 4 + 1 + ad.Length * 2 + 4)); w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0, 0, 4 });
            w.Write((byte)ad.Length); w.Write(Encoding.Unicode.GetBytes(ad));
            w.Write(new byte[] { 11, 0, 0, 0 });
            w.Write(Done(0xFD, 0, 0, 0));
            return ((MemoryStream)w.BaseStream).ToArray();
        }

        static byte[] Done(byte token, ushort durum, ushort komut, long adet)
        {
            byte[] b = new byte[13];
            b[0] = token;
            BitConverter.GetBytes(durum).CopyTo(b, 1);
            BitConverter.GetBytes(komut).CopyTo(b, 3);
            BitConverter.GetBytes(adet).CopyTo(b, 5);
            return b;
        }

        byte[] Rpc(byte[] ileti)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(ileti));
            r.BaseStream.Position = Basliklar(ileti);
            ushort adUzunlugu = r.ReadUInt16();
            if (adUzunlugu == 0xFFFF) r.ReadUInt16(); else r.ReadBytes(adUzunlugu * 2);
            r.ReadUInt16();
            List<KeyValuePair<string, object>> parametreler = new List<KeyValuePair<string, object>>();
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                string ad = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                r.ReadByte();
                parametreler.Add(new KeyValuePair<string, object>(ad, Deger(r)));
            }
            // The procedure name or id is read and ignored, so every RPC is run the way
            // sp_executesql would be. The first parameter is taken as the SQL text and the second
            // is skipped, so declared parameter types play no part and SQLite binds each value as
            // Deger read it.
            return Sorgu((string)parametreler[0].Value, parametreler.Skip(2).ToList(), true);
        }

        /// <summary>Reads one RPC parameter value (TYPE_INFO then the value) as SQLite takes it.</summary>
        static object Deger(BinaryReader r)
        {
            byte tip = r.ReadByte();
            switch (tip)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6F:
                    {
                        r.ReadByte();
                        int n = r.ReadByte();
                        if (n == 0) return DBNull.Value;
                        byte[] b = r.ReadBytes(n);
                        if (tip == 0x6D) return n == 8 ? BitConverter.ToDouble(b, 0) : BitConverter.ToSingle(b, 0);
                        if (tip == 0x6F) return Tarih(BitConverter.ToInt32(b, 0), n == 8 ? BitConverter.ToUInt32(b, 4) : 0u).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
                        long sayi = 0;
                        for (int i = n - 1; i >= 0; i--) sayi = (sayi << 8) | b[i];
                        return n == 4 ? (long)(int)sayi : n == 2 ? (long)(short)sayi : sayi;
                    }
                case 0xE7: case 0xA7: case 0xEF: case 0xAF:
                    {
                        ushort enFazla = r.ReadUInt16();
                        r.ReadBytes(5);
                        byte[] b;
                        if (enFazla == 0xFFFF)
                        {
                            if (r.ReadUInt64() == ulong.MaxValue) return DBNull.Value;
                            MemoryStream m = new MemoryStream();
                            for (int parca; (parca = r.ReadInt32()) > 0; ) m.Write(r.ReadBytes(parca), 0, parca);
                            b = m.ToArray();
                        }
                        else
                        {
                            ushort n = r.ReadUInt16();
                            if (n == 0xFFFF) return DBNull.Value;
                            b = r.ReadBytes(n);
                        }
                        return tip == 0xE7 || tip == 0xEF ? Encoding.Unicode.GetString(b) : Encoding.Default.GetString(b);
                    }
                case 0x63: case 0x23:
                    {
                        r.ReadInt32(); r.ReadBytes(5);
                        int n = r.ReadInt32();
                        if (n < 0) return DBNull.Value;
                        byte[] b = r.ReadBytes(n);
                        return tip == 0x63 ? Encoding.Unicode.GetString(b) : Encoding.Default.GetString(b);
                    }
                default:
                    // Parameter types outside these cases are refused here, whereas SQL Server
                    // accepts them.
                    throw new NotSupportedException("parameter type 0x" + tip.ToString("X2"));
            }
        }

        static DateTime Tarih(int gun, uint tik)
        {
            return new DateTime(1900, 1, 1).AddDays(gun).AddMilliseconds(Math.Round(tik * 10 / 3.0));
        }

        byte[] Sorgu(string sql, List<KeyValuePair<string, object>> parametreler, bool rpc)
        {
            MemoryStream m = new MemoryStream();
            BinaryWriter w = new BinaryWriter(m);
            long adet = 0;
            try
            {
                // All sessions share one SQLite connection behind one lock, so batches run one at
                // a time rather than concurrently as on SQL Server.
                lock (kilit)
                    using (SqliteCommand cmd = new SqliteCommand(Cevir(sql), veritabani))
                    {
                        if (parametreler != null)
                            foreach (KeyValuePair<string, object> p in parametreler)
                                cmd.Parameters.AddWithValue(p.Key, p.Value);
                        using (SqliteDataReader dr = cmd.ExecuteReader())
                        {
                            do
                            {
                                if (dr.FieldCount > 0) SonucYaz(w, dr, rpc);
                            } while (dr.NextResult());
                            adet = Math.Max(0, dr.RecordsAffected);
                        }
                    }
                w.Write(Done(rpc ? (byte)0xFF : (byte)0xFD, 0x10, 0, adet));
                if (rpc) { w.Write((byte)0x79); w.Write(0); w.Write(Done(0xFE, 0, 0, 0)); }
            }
            catch (Exception ex)
            {
                m.SetLength(0);
                string mesaj = ex.Message, sunucu = "127.0.0.1";
                w.Write((byte)0xAA);
                w.Write((ushort)(4 + 1 + 1 + 2 + mesaj.Length * 2 + 1 + sunucu.Length * 2 + 1 + 4));
                // Every failure, whether from SQLite or from the translation, is reported with the
                // same fixed error number, state and class plus the exception message. SQL Server
                // gives each error its own number.
                w.Write(50000); w.Write((byte)1); w.Write((byte)16);
                w.Write((ushort)mesaj.Length); w.Write(Encoding.Unicode.GetBytes(mesaj));
                w.Write((byte)sunucu.Length); w.Write(Encoding.Unicode.GetBytes(sunucu));
                w.Write((byte)0); w.Write(1);
                w.Write(Done(rpc ? (byte)0xFE : (byte)0xFD, 0x02, 0, 0));
            }
            return m.ToArray();
        }

        enum Tur { Int, BigInt, Float, Bit, NVarChar, DateTime }

        /// <summary>Writes COLMETADATA, the rows and the statement's DONE. Types come from the declared
        /// column type, else from the values the column holds.</summary>
        static void SonucYaz(BinaryWriter w, SqliteDataReader dr, bool rpc)
        {
            int n = dr.FieldCount;
            List<object[]> satirlar = new List<object[]>();
            while (dr.Read())
            {
                object[] satir = new object[n];
                for (int i = 0; i < n; i++)
                    try { satir[i] = dr.GetValue(i); }
                    catch (FormatException) { satir[i] = dr.GetString(i); }
                satirlar.Add(satir);
            }
            // Column types are guessed from SQLite's declared type name, or else from the returned
            // values. An empty result whose type name matches nothing therefore comes back as
            // nvarchar, whereas SQL Server reports the real column types.
            Tur[] turler = new Tur[n];
            for (int i = 0; i < n; i++)
            {
                string bildirilen = (dr.GetDataTypeName(i) ?? "").ToLowerInvariant();
                Tur? tur = bildirilen.Contains("date") ? Tur.DateTime : bildirilen == "bit" ? Tur.Bit
                    : bildirilen.Contains("int") ? Tur.Int : bildirilen.Contains("float") || bildirilen.Contains("real") ? Tur.Float
                    : bildirilen.Contains("char") || bildirilen.Contains("text") ? Tur.NVarChar : (Tur?)null;
                foreach (object[] satir in satirlar)
                {
                    object d = satir[i];
                    if (tur == null && d is DateTime) tur = Tur.DateTime;
                    else if (tur == null && d is bool) tur = Tur.Bit;
                    else if (tur == null && d is double) tur = Tur.Float;
                    else if (tur == null && d is string) tur = Tur.NVarChar;
                    if ((tur == null || tur == Tur.Int) && (d is long || d is int))
                        tur = Convert.ToInt64(d) > int.MaxValue || Convert.ToInt64(d) < int.MinValue ? Tur.BigInt : Tur.Int;
                }
                turler[i] = tur ?? Tur.NVarChar;
            }
            w.Write((byte)0x81); w.Write((ushort)n);
            for (int i = 0; i < n; i++)
            {
                w.Write(0); w.Write((ushort)0x09);
                switch (turler[i])
                {
                    case Tur.Int: w.Write((byte)0x26); w.Write((byte)4); break;
                    case Tur.BigInt: w.Write((byte)0x26); w.Write((byte)8); break;
                    case Tur.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                    case Tur.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                    case Tur.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                    default: w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Collation); break;
                }
                string ad = dr.GetName(i);
                if (ad.StartsWith("'") || ad.Contains("(")) ad = "";
                w.Write((byte)ad.Length); w.Write(Encoding.Unicode.GetBytes(ad));
            }
            foreach (object[] satir in satirlar)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < n; i++)
                {
                    object d = satir[i];
                    bool bos = d == null || d is DBNull;
                    switch (turler[i])
                    {
                        case Tur.Int: if (bos) w.Write((byte)0); else { w.Write((byte)4); w.Write(Convert.ToInt32(d)); } break;
                        case Tur.BigInt: if (bos) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToInt64(d)); } break;
                        case Tur.Float: if (bos) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToDouble(d, CultureInfo.InvariantCulture)); } break;
                        case Tur.Bit: if (bos) w.Write((byte)0); else { w.Write((byte)1); w.Write((byte)(Convert.ToBoolean(d) ? 1 : 0)); } break;
                        case Tur.DateTime:
                            if (bos) { w.Write((byte)0); break; }
                            DateTime t = d is DateTime ? (DateTime)d : DateTime.Parse(d.ToString(), CultureInfo.InvariantCulture);
                            w.Write((byte)8); w.Write((int)(t.Date - new DateTime(1900, 1, 1)).TotalDays);
                            w.Write((uint)Math.Round(t.TimeOfDay.TotalMilliseconds * 3 / 10));
                            break;
                        default:
                            if (bos) { w.Write((ushort)0xFFFF); break; }
                            string s = d is DateTime ? ((DateTime)d).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) : Convert.ToString(d, CultureInfo.InvariantCulture);
                            // Strings longer than 4000 characters are cut to 4000, whereas SQL
                            // Server returns nvarchar(max) values whole.
                            if (s.Length > 4000) s = s.Substring(0, 4000);
                            w.Write((ushort)(s.Length * 2)); w.Write(Encoding.Unicode.GetBytes(s));
                            break;
                    }
                }
            }
            w.Write(Done(rpc ? (byte)0xFF : (byte)0xFD, 0x11, 0xC1, satirlar.Count));
        }

        /// <summary>Turns the T-SQL forms the terminal sends into SQLite: GETDATE(), ISNULL,
        /// CONVERT(nvarchar(n), x), + beside a string literal and db.dbo. prefixes.</summary>
        public static string Cevir(string sql)
        {
            // Only the forms listed above are rewritten. Any other T-SQL syntax is passed to
            // SQLite unchanged, where SQL Server would accept it.
            List<string> parcalar = new List<string>();
            string s = Regex.Replace(sql, @"N?('([^']|'')*'|\[[^\]]*\])", k => { parcalar.Add(k.Value.TrimStart('N')); return "\u0001" + (parcalar.Count - 1) + "\u0002"; });
            s = Regex.Replace(s, @"\b\w+\.dbo\.", "", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"\bGETDATE\s*\(\s*\)", "strftime('%Y-%m-%d %H:%M:%f','now','localtime')", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"\+(?=\s*\u0001)", "||");
            s = Regex.Replace(s, @"(?<=\u0002\s*)\+", "||");
            Match k2;
            while ((k2 = Regex.Match(s, @"\bCONVERT\s*\(\s*nvarchar\s*\(\s*\d+\s*\)\s*,", RegexOptions.IgnoreCase)).Success)
            {
                int derinlik = 1, i = k2.Index + k2.Length;
                for (; i < s.Length && derinlik > 0; i++)
                    derinlik += s[i] == '(' ? 1 : s[i] == ')' ? -1 : 0;
                s = s.Substring(0, k2.Index) + "CAST(" + s.Substring(k2.Index + k2.Length, i - 1 - k2.Index - k2.Length) + " AS TEXT)" + s.Substring(i);
            }
            return Regex.Replace(s, "\u0001(\\d+)\u0002", k => parcalar[int.Parse(k.Groups[1].Value)]);
        }
    }

    static class Program
    {
        /// <summary>Usage: SqlServerStandIn.exe port database.db [data.sql]</summary>
        static void Main(string[] args)
        {
            string klasor = AppDomain.CurrentDomain.BaseDirectory;
            TdsSunucu sunucu = new TdsSunucu(int.Parse(args[0]), args[1], Path.Combine(klasor, "schema.sql"), args.Length > 2 ? args[2] : null);
            sunucu.Baslat();
            Console.WriteLine("listening on 127.0.0.1:" + sunucu.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
