using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PAPER_TERMINAL;
using SqlServerStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PAPER_TERMINAL.Tests
{
    /// <summary>
    /// The tests' surroundings: the local database, a fresh SQL Server stand-in per test and a
    /// responder for the modal forms a handler opens.
    /// </summary>
    static class Ortam
    {
        static TdsSunucu sunucu;

        /// <summary>Creates the local database, starts an empty stand-in, points PARAM.CNN at it
        /// and signs in user 1 of firm 001 in depot 1.</summary>
        public static void YeniSunucu(bool adresli = false)
        {
            if (sunucu != null) sunucu.Durdur();
            string db = Path.Combine(Path.GetTempPath(), "rbs-test-" + Guid.NewGuid().ToString("N") + ".db");
            sunucu = new TdsSunucu(0, db, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"), null);
            sunucu.Baslat();
            clsVeriTabani.Ornekle.DataBaseOlustur();
            MyConnect.Instance.CeExecuteNonQuery(clsTools.MyConnect, "INSERT INTO PARAM (CNN) VALUES (@cnn)",
                new KomutArgumanlari_ { ParametreAdi = "@cnn", Parametre = "Data Source=127.0.0.1," + sunucu.Port + ";User ID=sa;Password=x;Pooling=false" });
            clsTools.User = new clsKullanici { ID = 1 };
            clsTools.User.firmaBilgileri.FirmaKodu = "001";
            clsTools.User.ambarBilgileri.DEPO_ID = 1;
            clsTools.User.ambarBilgileri.AdresliTakip = adresli;
        }

        /// <summary>Loads the stand-in's sample data file (stubs/SqlServer/ornek.sql).</summary>
        public static void OrnekVeri()
        {
            Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ornek.sql")));
        }

        public static int Sql(string sql)
        {
            return MyConnect.Instance.ExecuteNonQuery(clsTools.YouConnect, sql);
        }

        public static object Deger(string sql)
        {
            return MyConnect.Instance.ExecuteScalar(clsTools.YouConnect, sql);
        }

        /// <summary>Runs the action; each modal form it opens is handed to cevap, which closes it.
        /// Returns the texts of the message boxes shown.</summary>
        public static List<string> Calistir(Action islem, Action<Form> cevap = null)
        {
            List<string> mesajlar = new List<string>();
            Exception hata = null;
            Timer zamanlayici = new Timer { Interval = 50 };
            zamanlayici.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                {
                    if (!f.Modal || !f.Visible || f.Tag as string == "cevaplandi") continue;
                    f.Tag = "cevaplandi";
                    if (f is frmMessagaBox) mesajlar.Add(f.Controls.Find("lblMesaj", true)[0].Text);
                    try { if (cevap != null) cevap(f); else f.Close(); }
                    catch (Exception ex) { hata = hata ?? ex; f.Close(); }
                    break;
                }
            };
            zamanlayici.Start();
            try { islem(); }
            finally { zamanlayici.Dispose(); }
            if (hata != null) throw new Exception("A dialog's answer failed", hata);
            return mesajlar;
        }

        /// <summary>Calls a form's private event handler, as a click (or the given event) would.</summary>
        public static void Tikla(object form, string olay, EventArgs e = null)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                var yontem = t.GetMethod(olay, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly);
                if (yontem != null) { yontem.Invoke(form, new object[] { null, e ?? EventArgs.Empty }); return; }
            }
            throw new MissingMethodException(olay);
        }

        /// <summary>Types the text into the box and presses Enter.</summary>
        public static void Yaz(object form, string kutu, string metin)
        {
            Alan<TextBox>(form, kutu).Text = metin;
            Tikla(form, kutu + "_KeyDown", new KeyEventArgs(Keys.Enter));
        }

        /// <summary>Asserts that the form's grid shows its last column whole.</summary>
        public static void SonKolonEkranda(Form form, int sonKolon)
        {
            DataGrid grid = Alan<DataGrid>(form, "dataGrid1");
            Assert.True(grid.GetCellBounds(0, sonKolon).Right <= grid.ClientSize.Width);
        }

        public static T Alan<T>(object form, string ad)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                var alan = t.GetField(ad, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                if (alan != null) return (T)alan.GetValue(form);
            }
            throw new MissingFieldException(ad);
        }
    }
}
