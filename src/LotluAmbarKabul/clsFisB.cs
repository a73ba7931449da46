/*
 * Plain data holder with seven settable properties, no logic or validation.
 */
using System;

namespace PAPER_TERMINAL.LotluAmbarKabul
{
    public class clsFisB
    {
        public int ID { get; set; }
        public string FIS_NO { get; set; }
        public int AMBAR_ID1 { get; set; }
        public int AMBAR_ID2 { get; set; }
        public string AMBAR_TALEP { get; set; }
        public string AMBAR_KARSILAYAN { get; set; }
        /// <summary>
        /// TARIH stays DateTime.MinValue until assigned; the string properties stay null.
        /// </summary>
        public DateTime TARIH { get; set; }
    }
}
