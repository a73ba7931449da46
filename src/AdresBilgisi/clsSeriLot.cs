using System;

namespace PAPER_TERMINAL.AdresBilgisi
{
    /// <summary>
    /// One lot row. The property order is the column order of clsTools.ToDataTable, which
    /// frmLotSatirlari reads: LotNo 2, Miktar 4, Birim 7, Weight_ 13, Lenght_ 14, Cap 15.
    /// </summary>
    public class clsSeriLot
    {
        public int ID { get; set; }
        public int GIRIS_ID { get; set; }
        public string LotNo { get; set; }
        public DateTime SKT { get; set; }
        public double Miktar { get; set; }
        public double YuklenecekMiktar { get; set; }
        public int BirimID { get; set; }
        public string Birim { get; set; }
        public string Aciklama { get; set; }
        public string FisNo { get; set; }
        public bool Durum { get; set; }
        public DateTime Tarih { get; set; }
        /// <summary>The count line's LotSayim.Gui this row stands for.</summary>
        public string Gui { get; set; }
        public double Weight_ { get; set; }
        public double Lenght_ { get; set; }
        public string Cap { get; set; }
    }
}
