using System;

namespace TeldeVan.Models.Webservice.Required.DownloadMaster
{
    /// <summary>
    /// Log data Request for Insert or Update 
    /// </summary>
    public class cmlReqTLGTDownload
    {
        /// <summary>
        /// รหัสตัวแทนขาย
        /// </summary>
        public string ptAgnCode { get; set; }
        /// <summary>
        /// รหัสสาขา
        /// </summary>
        public string ptBchCode { get; set; }
        /// <summary>
        /// รหัสเครื่อง
        /// </summary>
        public string ptPosCode { get; set; }
        /// <summary>
        /// ชือด้ย File ของรายการ
        /// </summary>
        public string ptLogFileName { get; set; }
        /// <summary>
        /// [ 1: PBB_No 2: Query_Data]
        /// </summary>
        public long? pnLogType { get; set; }
        /// <summary>
        /// [1: Success 9: Fail]
        /// </summary>
        public string ptLogStatus { get; set; }
        /// <summary>
        /// จำนวนข้อมูลทั้งหมด
        /// </summary>
        public long? pnLogData { get; set; }
        /// <summary>
        /// จำนวนข้อมูลทั้งหมดที่ทำเสร็จแล้ว
        /// </summary>
        public long? pnLogDone { get; set; }
        /// <summary>
        /// รหัสของ Error
        /// </summary>
        public string ptLogErrCode { get; set; }
        /// <summary>
        /// รายละเอียดของ Error
        /// </summary>
        public string ptLogErrDesc { get; set; }
        /// <summary>
        /// Last Update On
        /// </summary>
        public DateTime? pdLastUpdOn { get; set; }
        /// <summary>
        /// Last Update By
        /// </summary>
        public string ptLastUpdBy { get; set; }
        /// <summary>
        /// Create On
        /// </summary>
        public DateTime? pdCreateOn { get; set; }
        /// <summary>
        /// Create By
        /// </summary>
        public string ptCreateBy { get; set; }
        /// <summary>
        /// ข้อมูลจำนวนของเสร็จของฝั่ง POS
        /// </summary>
        public long? pnLogDataClient { get; set; }
    }
}
