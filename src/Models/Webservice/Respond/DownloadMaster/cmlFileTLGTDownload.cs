using System;

namespace TeldeVan.Models.Webservice.Respond.DownloadMaster
{
    /// <summary>
    /// One download log entry for an agency, branch and POS. rtLogStatus holds its codes as text,
    /// so compare it with "1" or "2", not with numbers. rnLogType, rnLogData and rnLogDone are
    /// nullable. A missing one is null, not a listed code or zero, so treat it as unknown before
    /// working out progress.
    /// </summary>
    public class cmlFileTLGTDownload
    {
        /// <summary>
        /// Agency
        /// </summary>
        public string rtAgnCode { get; set; }

        /// <summary>
        /// Branch
        /// </summary>
        public string rtBchCode { get; set; }

        /// <summary>
        /// PosCode
        /// </summary>
        public string rtPosCode { get; set; }

        /// <summary>
        /// Log File Name
        /// </summary>
        public string rtLogFileName { get; set; }

        /// <summary>
        /// Type DownLoad
        /// 1 = Profile
        /// 2 = Product
        /// 3 = PromotionByProduct
        /// 4 = Shop Configuration
        /// 5 = Employee
        /// 6 = Shift
        /// </summary>
        public long? rnLogType { get; set; }

        /// <summary>
        /// 1 = OK
        /// 2 = ไม่มี Logfile
        /// 3 = อ่าน Logfile ไม่ได้
        /// 4 = ต่อ database ไม่ได้
        /// 5 = เขียน Readmeline ไม่ได้
        /// 99 = Tools Error
        /// 
        /// เงื่อนไขปกติ ต้องได้รหัส 1 หรือ 2 เท่านั้น
        /// </summary>
        public string rtLogStatus { get; set; }

        /// <summary>
        /// Total all data
        /// </summary>
        public long? rnLogData { get; set; }

        /// <summary>
        /// Total data done
        /// </summary>
        public long? rnLogDone { get; set; }

        /// <summary>
        /// Log Error Code
        /// </summary>
        public string rtLogErrCode { get; set; }

        /// <summary>
        /// Log Error Desc
        /// </summary>
        public string rtLogErrDesc { get; set; }

        /// <summary>
        /// Last Update
        /// </summary>
        public DateTime? rdLastUpdOn { get; set; }

        /// <summary>
        /// Last Update By
        /// </summary>
        public string rtLastUpdBy { get; set; }

        /// <summary>
        /// Last Create
        /// </summary>
        public DateTime? rdCreateOn { get; set; }

        /// <summary>
        /// Last Create By
        /// </summary>
        public string rtCreateBy { get; set; }

        /// <summary>
        /// Log Day Client
        /// </summary>
        public long? rnLogDataClient { get; set; }
    }
}
