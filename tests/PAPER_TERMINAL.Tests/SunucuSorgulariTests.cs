/*
 * Checks the server-side queries of the depot count, lot entry, depot transfer and controlled
 * order classes against seeded tables. Each test calls Ortam.YeniSunucu for an empty database,
 * then seeds it through Ortam.Sql, mostly starting from the shared Malzemeler script. It then
 * asserts on the rows or objects the query classes return. The last test checks how a refused
 * statement reaches the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using PAPER_TERMINAL.AmbarTransfer;
using PAPER_TERMINAL.DepoSayim;
using PAPER_TERMINAL.DigerFisler.Ek_Fisler.LotluMalKabul;
using Xunit;

namespace PAPER_TERMINAL.Tests
{
    /// <summary>The first commit's queries through Mono's SqlClient and the SQL Server stand-in.</summary>
    public class SunucuSorgulariTests
    {
        /// <summary>
        /// Seeds user 1 on depot 1 and two items. Item 1 (M1) has units 1 AD and 2 KOLI with factor
        /// 12, and barcode 8690001. Item 2 (M2) is lot-tracked, with unit 3 KG and barcode 8690002.
        /// LOT1 has two rows of item 2 totalling 5 + 2 = 7, while LOT9 spans items 1 and 2; the
        /// tests rely on these row ids.
        /// </summary>
        public const string Malzemeler = @"
INSERT INTO RBS_KULLANICILAR (KODU, SIFRE, UNVAN, FIRMA_KODU, AMBAR_ID) VALUES ('U1', '1', 'Ali Veli', '001', 1);
INSERT INTO RBS_001_KATEGORI (ACIKLAMA) VALUES ('Kağıt');
INSERT INTO RBS_001_MALZEME (KODU, ACIKLAMASI, ANABIRIM_ID, KATEGORI_ID, SERI_LOT, TABAKA_BOBIN) VALUES ('M1', 'Malzeme Bir', 1, 1, 0, 0), ('M2', 'Bobin İki', 3, 1, 1, 1);
INSERT INTO RBS_001_MALZEME_BIRIMI (ITEM_ID, KODU, CARPAN1, CARPAN2) VALUES (1, 'AD', 1, 1), (1, 'KOLI', 12, 1), (2, 'KG', 1, 1);
INSERT INTO RBS_001_BARKOD (BARKOD, ITEM_ID, BIRIM_ID) VALUES ('8690001', 1, 1), ('8690002', 2, 3);
INSERT INTO LotListesi001 (LOT_NO, ITEM_ID, AMBAR_ID, TUR, [ANA MİKTAR], [ANA BİRİM], [SATIR BİRİM ID], [URUN ANA BİRİM ID], KATEGORİ, KODU, ACIKLAMASI, BIRIM, WEIGHT_, LENGHT_, [TABAKA / BOBİN])
 VALUES ('LOT1', 2, 1, 1, 5, 'KG', 3, 3, 'Kağıt', 'M2', 'Bobin İki', 'KG', 50, 100, 'BOBİN'),
        ('LOT1', 2, 1, 1, 2, 'KG', 3, 3, 'Kağıt', 'M2', 'Bobin İki', 'KG', 50, 100, 'BOBİN'),
        ('LOT9', 1, 1, 1, 1, 'AD', 1, 1, 'Kağıt', 'M1', 'Malzeme Bir', 'AD', 0, 0, 'BOBİN'),
        ('LOT9', 2, 1, 1, 1, 'KG', 3, 3, 'Kağıt', 'M2', 'Bobin İki', 'KG', 0, 0, 'BOBİN');";

        [Fact]
        public void clsDepoSayimlari_lists_the_users_plans_and_finds_items_and_lots()
        {
            Ortam.YeniSunucu();
            // Of the five plans, GELECEK waits for a future date, KAPALI has DURUM 0 and BASKA
            // DEPO belongs to depot 2, so only ACIK and GECMIS are expected back. GECMIS also
            // waits for its time, but its date has already passed.
            Ortam.Sql(Malzemeler + @"
INSERT INTO RBS_001_DEPOSAYIMB (ACIKLAMA, TARIH, SAAT, KULLANICI_ID, SAATI_GELMEDEN_SAYILAMASIN, DURUM, DEPO_ID) VALUES
 ('ACIK', '2026-01-05 00:00:00.000', 930, 1, 0, 1, 1), ('GELECEK', '2999-01-01 00:00:00.000', 1015, 1, 1, 1, 1),
 ('GECMIS', '2020-01-01 00:00:00.000', 1405, 1, 1, 1, 1), ('KAPALI', '2026-01-05 00:00:00.000', 930, 1, 0, 0, 1),
 ('BASKA DEPO', '2026-01-05 00:00:00.000', 930, 1, 0, 1, 2);
INSERT INTO RBS_001_SAYIM_PERSONELLERI (SAYIM_ID, KULLANICI_ID) VALUES (1, 1), (2, 1), (3, 1), (4, 1), (5, 1);");

            DataTable dt = clsDepoSayimlari.Ornekle.Sayimlar();
            // Column 3 renders the integer SAAT as hours and minutes, so 1405 becomes 14:05 and
            // 930 becomes 09:30.
            Assert.Equal(new[] { "ACIK|09:30|Ali Veli", "GECMIS|14:05|Ali Veli" }, dt.Rows.Cast<DataRow>().Select(r => r[1] + "|" + r[3] + "|" + r[4]));
            Assert.Equal(typeof(DateTime), dt.Columns[2].DataType);
            // The result follows DURUM: plan 1 with DURUM 1 gives true and plan 4 with DURUM 0
            // gives false.
            Assert.True(clsDepoSayimlari.Ornekle.SayimKapalimi(1));
            Assert.False(clsDepoSayimlari.Ornekle.SayimKapalimi(4));

            // The integer overload looks up by item id; TABAKA_BOBIN 1 comes back as TabakaMi
            // false.
            var satir = clsDepoSayimlari.Ornekle.SatirGetir(2);
            Assert.Equal("M2|Bobin İki|KG|3|True|False", string.Join("|", satir.Kodu, satir.Aciklamasi, satir.Birim, satir.BirimID, satir.SeriLot, satir.TabakaMi));
            // The string overload looks up by barcode and yields null when no barcode matches.
            satir = clsDepoSayimlari.Ornekle.SatirGetir("8690001");
            Assert.Equal("M1|Kağıt|AD|AD|1", string.Join("|", satir.Kodu, satir.Kategori, satir.Birim, satir.AnaBirim, satir.ID));
            Assert.Null(clsDepoSayimlari.Ornekle.SatirGetir("999"));

            // Both LOT1 rows fold into one line with one lot entry, their quantities summed to 7.
            satir = clsDepoSayimlari.Ornekle.LottanSatirGetir("LOT1");
            Assert.Equal(7, satir.Miktar);
            Assert.Equal("LOT1|7|50|100", string.Join("|", satir.SeriLotSatirlari.Select(l => l.LotNo + "|" + l.Miktar + "|" + l.Weight + "|" + l.Lenght)));
        }

        [Fact]
        public void LotNoKontrolu_tells_an_unknown_lot_one_item_and_two_items_apart()
        {
            Ortam.YeniSunucu();
            Ortam.Sql(Malzemeler);
            // LOT1 rows all point at item 2 while LOT9 rows point at items 1 and 2, which yields
            // the three different results.
            Assert.Equal(clsYeniLot.myLotLontrol.LotYok, clsYeniLot.instance.LotNoKontrolu("YOK"));
            Assert.Equal(clsYeniLot.myLotLontrol.DogruUrun, clsYeniLot.instance.LotNoKontrolu("LOT1"));
            Assert.Equal(clsYeniLot.myLotLontrol.CiftUrunlu, clsYeniLot.instance.LotNoKontrolu("LOT9"));
        }

        [Fact]
        public void clsAmbarTransfer_reads_the_slips_lines_of_the_users_depot_with_their_lots()
        {
            Ortam.YeniSunucu();
            Ortam.Sql(Malzemeler + @"
INSERT INTO RBS_001_FSATIR (BASLIK_ID, ITEM_ID, BIRIM_ID, MIKTAR, AMBAR_ID) VALUES (1, 2, 3, 7, 1), (1, 1, 1, 4, 1), (1, 1, 1, 9, 2);
INSERT INTO RBS_001_SERILOT (SATIR_ID, LOT_NO, SKT, ACIKLAMA, MIKTAR, BIRIM_ID) VALUES (1, 'LOT1', '2027-01-01 00:00:00.000', '', 5, 3), (1, 'LOT2', NULL, '', 2, 3);");

            var satirlar = clsAmbarTransfer.Ornekle.TransferSatirlari(1);
            Assert.Equal(new[] { "M2|7|KG|LOT1,LOT2", "M1|4|AD|" }, satirlar.Select(s => s.Kodu + "|" + s.Miktar + "|" + s.Birim + "|" + string.Join(",", s.SeriLotlar.Select(l => l.LotNo))));
            var lotlar = clsAmbarTransfer.Ornekle.serilotlar(1);
            // The NULL SKT of LOT2 comes back as year 1, the DateTime minimum.
            Assert.Equal(new[] { "LOT1|5|KG|2027", "LOT2|2|KG|1" }, lotlar.Select(l => l.LotNo + "|" + l.Miktar + "|" + l.Birim + "|" + l.SKT.Year));
        }

        [Fact]
        public void clsKontrolluIslemler_lists_open_orders_in_the_date_range_and_their_open_lines()
        {
            Ortam.YeniSunucu();
            // S2's only line is fully loaded (3 of 3) and S3 falls after the date range, so only
            // S1 should be listed. S1's item 2 line is also fully loaded.
            Ortam.Sql(Malzemeler + @"
INSERT INTO RBS_001_CARILER (KODU, ACIKLAMASI, OZELKODU1) VALUES ('C1', 'Müşteri Bir', '');
INSERT INTO RBS_001_SIPARIS_B (FIS_NO, BELGE_NO, TARIH, CARI_ID, AMBAR_ID, TUR, DURUMU, DEPO_PERSONELI, BIREBIR) VALUES
 ('S1', 'B1', '2026-03-10 00:00:00.000', 1, 1, 0, 1, 1, 1), ('S2', 'B2', '2026-03-11 00:00:00.000', 1, 1, 0, 1, 1, 0),
 ('S3', 'B3', '2026-05-01 00:00:00.000', 1, 1, 0, 1, 1, 0);
INSERT INTO RBS_001_SIPARIS_S (BASLIK_ID, ITEM_ID, BIRIM_ID, MIKTAR, YUKLENEN_MIKTAR) VALUES (1, 1, 1, 10, 4), (1, 2, 3, 5, 5), (2, 1, 1, 3, 3), (3, 1, 1, 1, 0);");

            var siparisler = clsKontrolluIslemler.Ornekle.Siparisler_(new DateTime(2026, 3, 1), new DateTime(2026, 3, 31), 1);
            Assert.Equal(new[] { "S1|Müşteri Bir|True|10.03.2026" }, siparisler.Select(s => s.SiparisNo + "|" + s.Cari + "|" + s.Birebir + "|" + s.Tarih.ToString("dd.MM.yyyy")));

            var satirlar = clsKontrolluIslemler.Ornekle.Satirlar(1);
            // Open quantity IM is MIKTAR minus YUKLENEN_MIKTAR, 10 - 4 = 6; the item 2 line at 5 -
            // 5 = 0 is left out.
            Assert.Equal(new[] { "1|M1|6|AD" }, satirlar.Select(s => s.ItemID + "|" + s.Kodu + "|" + s.IM + "|" + s.Birim));

            // The text 869000 is a prefix of both barcodes and is expected to resolve to item 2.
            clsOkunan okunan = clsKontrolluIslemler.Ornekle.SatirGetir("869000");
            Assert.Equal("2|M2|KG|True|Kağıt", string.Join("|", okunan.ItemID, okunan.Kodu, okunan.Birim, okunan.SeriLot, okunan.Kategori));
            // Unlike in clsDepoSayimlari, this integer overload looks up by unit id: unit 2 is
            // item 1's KOLI with factor 12.
            okunan = clsKontrolluIslemler.Ornekle.SatirGetir(2);
            Assert.Equal("1|KOLI|12|AD", string.Join("|", okunan.ItemID, okunan.Birim, okunan.Carpan1, okunan.AnaBirim));
        }

        [Fact]
        public void A_statement_the_server_refuses_reaches_the_caller_as_SqlException()
        {
            Ortam.YeniSunucu();
            // The unknown column must surface as SqlException, with the server's message kept in
            // Message.
            SqlException hata = Assert.Throws<SqlException>(() => MyConnect.Instance.ExecuteReader(clsTools.YouConnect, "SELECT YOK FROM RBS_AMBARLAR"));
            Assert.Contains("no such column: YOK", hata.Message);
            // A following insert still reports one affected row, so the failed statement leaves
            // the connection usable.
            Assert.Equal(1, Ortam.Sql("INSERT INTO RBS_AMBARLAR (KODU) VALUES ('A')"));
        }
    }
}
