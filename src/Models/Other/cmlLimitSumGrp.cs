namespace TeldeVan.Models.Other
{
    /// <summary>
    /// Model สำหรับเก็บ Role Aprove Limit
    /// </summary>
   public class cmlLimitSumGrp
    {
        /// <summary>
        /// จากไฟล์คือ FTLhdCode (SalMar, PurMar, ServiceMar, ProjectMar)
        /// </summary>
        public string tLhdCode { get; set; }
        /// <summary>
        /// จากไฟล์คือ FTLotRefCode (UsrGrp Code : 001, 002, 003)
        /// </summary>
        public string tLdtRefCode { get; set; }
        /// <summary>
        /// จากไฟล์คือ FTLhdCondType (01=Min, 02=Max)
        /// </summary>
        public string tLhdCondType { get; set; }
        /// <summary>
        /// จากไฟล์คือ FNTldSign (0=GE คือ น้อยกว่าเท่ากับ, 1=GT คือ น้อยกว่า, 2=ELT คึอ น้อยกว่าเท่ากับ, 3=LT คือ น้อยกว่า)
        /// </summary>
        public long? nLdtSign { get; set; }
    }
}
