/*
 * Checks the local database setup and the conversion helpers that tolerate null, without any
 * server call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace PAPER_TERMINAL.Tests
{
    public class YerelVeriTabaniTests
    {
        [Fact]
        public void DataBaseOlustur_creates_the_tables_that_tabloKontrol_lists_sorted()
        {
            // Creates RBS.sdf in the data folder under clsTools.Path and reports success.
            Assert.True(clsVeriTabani.Ornekle.DataBaseOlustur());
            Assert.True(File.Exists(Path.Combine(clsTools.Path, "data", "RBS.sdf")));

            // tabloKontrol returns one row per table and column. The six table names must come
            // back in order, and the rows sorted ordinally by table.column.
            DataTable dt = clsVeriTabani.Ornekle.tabloKontrol();
            List<string> tablolar = dt.Rows.Cast<DataRow>().Select(r => r[0].ToString()).Distinct().ToList();
            Assert.Equal(new[] { "KATEGORI", "PARAM", "SAYIM_B", "SAYIM_S", "SERILOT", "URUN" }, tablolar);
            List<string> satirlar = dt.Rows.Cast<DataRow>().Select(r => r[0] + "." + r[1]).ToList();
            Assert.Equal(satirlar.OrderBy(s => s, StringComparer.Ordinal), satirlar);
            Assert.Contains("PARAM.CNN", satirlar);
            Assert.Contains("URUN.URUNREF", satirlar);
        }

        [Fact]
        public void Conversions_give_the_default_on_null_DBNull_and_text_that_does_not_parse()
        {
            // null, DBNull and text that does not parse each fall back to the type's default: 0,
            // false or DateTime.MinValue.
            foreach (object bos in new object[] { null, DBNull.Value, "abc" })
            {
                Assert.Equal(0, bos._ToIntegerR());
                Assert.Equal(0d, bos._ToDoubleR());
                Assert.Equal(0m, bos._ToDecimalR());
                Assert.False(bos._ToBooleanR());
                Assert.Equal(DateTime.MinValue, bos._ToDateTimeR());
            }
            // _ToString gives an empty string rather than null for both null forms.
            Assert.Equal("", ((object)null)._ToString());
            Assert.Equal("", DBNull.Value._ToString());
            Assert.Equal(12, "12"._ToIntegerR());
            Assert.True("1"._ToBooleanR());
            Assert.True(((object)true)._ToBooleanR());
            Assert.Equal(2.5, ((object)2.5)._ToDoubleR());
        }
    }
}
