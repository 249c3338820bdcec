namespace TeldeVan.Models.Other
{
    /// <summary>
    /// Model สำหรับเก็บ ข้อมูลสินค้า ที่ต้อง ปรับราคาสินค้า
    /// </summary>
   public class cmlPdtPriceOff
    {
        /// <summary>
        /// จากไฟล์คือ FTSpePdtCode
        /// </summary>
        public string tPdtCode { get; set; }
        /// <summary>
        /// จากไฟล์คือ FTUnitCode
        /// </summary>
        public string tPunCode { get; set; }
        /// <summary>
        /// Plain decimal, 0 when unset. No relation among the four price fields is enforced here.
        /// </summary>
        public decimal cB4PriOff { get; set; }
        public decimal cPriVal { get; set; }
        public decimal cAfPriOff { get; set; }
        public decimal cPriDiff { get; set; }
        /// <summary>
        /// จากไฟล์คือ FTAprStaAdj  0 ยังไม่อนุมัติ 1 อนุมัติแล้ว
        /// </summary>
        public string tPriStaAdj { get; set; }
        /// <summary>
        /// Free text, null when unset.
        /// </summary>
        public string tRemark { get; set; }
    }
}
