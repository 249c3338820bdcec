namespace TeldeVan.Models.Other
{
    /// <summary>
    /// Model สำหรับเก็บข้อมูล การควบคุมการ Aprove Margin สินค้า เรียงเงื่อนไข Condition ก่อน ตามด้วยค่า ปากิด และ Status ในการ Aprove
    /// </summary>
   public class cmlLimitRole
    {
        /// <summary>
        /// จากไฟล์คือ FTLhdCode (SalMar, PurMar, ServiceMar, ProjectMar)
        /// </summary>
        public string tLhdCode { get; set; }
        /// <summary>
        /// จากไฟล์คือ FTLhdCondType (01=Min, 02=Max)
        /// </summary>
        public string tLhdCondType { get; set; }
        /// <summary>
        /// จากไฟล์คือ FTLimWarn (1=Allow, 2=Warning, 3=Deny)
        /// </summary>
        public string tLimStaWarn { get; set; }
        /// <summary>
        /// จากไฟล์คือ FTLimMsgSpc (1=ปุ่ม Edit in pd, 2=ปุ่ม Edit inpd)
        /// </summary>
        public string tLimMsgSpc { get; set; }
        /// <summary>
        /// (Optional) ในกรณีที่กำหนด limit คู่กัน เช่น Sale ระหว่าง min กับ max ไว้ต่างกัน (1=Min, 2=Max)
        /// </summary>
        public string tLhdStaMinMax { get; set; }
        /// <summary>
        /// น้อยสุดได้ถึงเท่าไร
        /// </summary>
        public decimal cValueMin;
        /// <summary>
        /// น้ำสุดได้ถึงเท่าไร
        /// </summary>
        public decimal cValueMax;
    }
}
