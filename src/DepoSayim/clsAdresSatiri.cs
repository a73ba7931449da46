/*
 * Data holders for a warehouse count. An address (clsAdresSatiri) carries a list of item rows
 * (clsSatirlar), and an item row flagged SeriLot carries its own list of lot rows (LotSayim).
 * clsDepoSayimlari builds clsSatirlar objects from database rows, and for a scanned lot it adds
 * one LotSayim. The classes hold no logic; every property is a plain auto-property.
 */
using System;
using System.Collections.Generic;

namespace PAPER_TERMINAL.DepoSayim
{
    /// <summary>
    /// DEPO SAYIM İÇİN TASARLANDI
    /// </summary>
    public class clsAdresSatiri
    {
        public int AdresID { get; set; }
        public string UzunAdres { get; set; }
        /// <summary>
        /// Stok Miktar Gui
        /// </summary>
        public string Gui { get; set; }
        /// <summary>
        /// Satırlar
        /// </summary>
        public List<clsSatirlar> UrunListesi { get; set; }
    }

    public class clsSatirlar
    {
        public int BirimID { get; set; }
        public string Kategori { get; set; }
        public string Kodu { get; set; }
        public string Aciklamasi { get; set; }
        public double Miktar { get; set; }
        public string Birim { get; set; }
        public string AnaBirim { get; set; }
        /// <summary>
        /// Unit conversion factors, copied from the MALZEME_BIRIMI CARPAN1 and CARPAN2 columns when
        /// a row is built.
        /// </summary>
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }
        public int ID { get; set; }
        public bool SeriLot { get; set; }
        public bool TabakaMi { get; set; }

        /// <summary>
        /// Stok Miktar Gui
        /// </summary>
        public string Gui { get; set; }
        public int FS_ID { get; set; }
        /// <summary>
        /// Bu Satıra eklenen Seri Lot Satırları
        /// </summary>
        public List<LotSayim> SeriLotSatirlari { get; set; }
    }

    public class LotSayim
    {
        public int BirimID { get; set; }
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }
        public string LotNo { get; set; }
        public double Miktar { get; set; }
        public string Birim { get; set; }
        /// <summary>
        /// LottanSatirGetir fills this with the current time, not with a value from the lot data.
        /// </summary>
        public DateTime SKT { get; set; }

        public string Gui { get; set; }
        public double Weight { get; set; }
        public double Lenght { get; set; }
    }
}
