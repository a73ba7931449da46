/*
 * Plain data holders for the lot-based goods receipt screens: clsIslemler is an order header,
 * clsSatirlar is an order line with its remaining quantity, and clsOkunan is an item unit found by
 * barcode or unit ID. clsKontrolluIslemler creates and fills all three.
 */
#region using

using System;
using System.Collections.Generic;
using PAPER_TERMINAL.AdresBilgisi;

#endregion

namespace PAPER_TERMINAL.DigerFisler.Ek_Fisler.LotluMalKabul
{
	#region Siparis
public	class clsIslemler
    {
        #region Ortak

        public int ID { get; set; }
        public string SiparisNo { get; set; }
        public DateTime Tarih { get; set; }
        public string Cari { get; set; }
        /// <summary>
        /// Filled from the header's BIREBIR column.
        /// </summary>
        public bool Birebir { get; set; }
        #endregion
    }
    #endregion
	#region Siparis Satirlari
	public class clsSatirlar
	{
		#region Ortak

        public int ID { get; set; }
        public int ItemID { get; set; }
        public int BirimID { get; set; }
        public string Kodu { get; set; }
        public string Aciklamasi { get; set; }
        public string LotNo { get; set; }
        /// <summary>
        /// Set by Satirlar to MIKTAR - YUKLENEN_MIKTAR, the line's still-open quantity.
        /// </summary>
        public double IM { get; set; }
        /// <summary>
        /// Satirlar sets this to 0.
        /// </summary>
        public double YM { get; set; }
		public string Birim { get; set; }

         /// <summary>
         /// Satirlar creates this as an empty list, never null.
         /// </summary>
         public List<clsSeriLot> SeriLotlar { get; set; }
		#endregion
	}
	#endregion
	#region Okunan
	public class clsOkunan
	{
		#region Ortak

        public int BirimID { get; set; }
        public int ItemID { get; set; }
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }
        public double YM { get; set; }
        public string Kategori { get; set; }
        public string Kodu { get; set; }
        public string Aciklamasi { get; set; }
        public string Birim { get; set; }
        public bool SeriLot { get; set; }
        public string AnaBirim { get; set; }
         /// <summary>
         /// Both SatirGetir overloads create this as an empty list.
         /// </summary>
         public List<clsSeriLot> SeriLotlar { get; set; }
		#endregion
	}
	#endregion
}
