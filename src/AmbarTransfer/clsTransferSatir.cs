using System.Collections.Generic;
using PAPER_TERMINAL.AdresBilgisi;

namespace PAPER_TERMINAL.AmbarTransfer
{
    /// <summary>
    /// One line of a transfer slip. Kontrol is the quantity checked on the terminal.
    /// </summary>
    public class clsTransferSatir
    {
        public int ID { get; set; }
        public string Kodu { get; set; }
        public string Aciklamasi { get; set; }
        public double Miktar { get; set; }
        public double Kontrol { get; set; }
        public string Birim { get; set; }
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }
        public int ItemID { get; set; }
        public int BirimID { get; set; }
        public List<clsSeriLot> SeriLotlar { get; set; }
    }
}
