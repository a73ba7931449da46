/*
 * Every typed conversion goes through Cevir, which catches only format, cast and overflow errors;
 * any other exception still reaches the caller.
 */
using System;
using System.Globalization;

namespace PAPER_TERMINAL
{
    /// <summary>
    /// Conversions of database and screen values; null, DBNull and text that does not parse give
    /// the type's default.
    /// </summary>
    public static class clsExtension
    {
        static T Cevir<T>(object deger, Func<object, T> cevir)
        {
            if (deger == null || deger is DBNull) return default(T);
            try { return cevir(deger); }
            catch (FormatException) { return default(T); }
            catch (InvalidCastException) { return default(T); }
            catch (OverflowException) { return default(T); }
        }

        public static bool _ToBooleanR(this object deger)
        {
            return Cevir(deger, d =>
            {
                string s = d as string;
                if (s == null) return Convert.ToBoolean(d);
                int sayi;
                // Numeric text counts as a number, with 0 meaning false: 1 gives true and 0 gives
                // false. True goes through bool.Parse and gives true, while yes fails and gives
                // false.
                return int.TryParse(s, out sayi) ? sayi != 0 : bool.Parse(s);
            });
        }

        public static int _ToIntegerR(this object deger) { return Cevir(deger, d => Convert.ToInt32(d)); }
        /// <summary>
        /// Convert uses the current culture, so under a comma culture 2,5 gives 2.5.
        /// </summary>
        public static double _ToDoubleR(this object deger) { return Cevir(deger, d => Convert.ToDouble(d)); }
        public static decimal _ToDecimalR(this object deger) { return Cevir(deger, d => Convert.ToDecimal(d)); }
        public static DateTime _ToDateTimeR(this object deger) { return Cevir(deger, d => Convert.ToDateTime(d)); }

        public static string _ToString(this object deger)
        {
            // Null gives empty text, and DBNull also converts to empty text.
            return deger == null ? string.Empty : Convert.ToString(deger, CultureInfo.CurrentCulture);
        }
    }
}
