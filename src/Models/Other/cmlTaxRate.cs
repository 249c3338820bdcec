using TeldeVan.Class;

namespace TeldeVan.Models.Other
{
    /// <summary>
    /// Model สำหรับเก็บอัตรา Vat (ใหม่-เก่า)
    /// </summary>
    public class cmlTaxRate
    {
        /// <summary>
        /// Vat ตามอัตรา ปัจจุบัน
        /// </summary>
        public decimal? FCXsdVatRate { get; set; }

        /// <summary>
        /// ยอด Vat ตามอัตรา ปัจจุบัน
        /// </summary>
        public decimal? FCXsdVat { get; set; }
    }
}
