using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMTxnSpcAPI: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMTxnSpcAPITmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTAgnCode { get; set; }
        public string FTApiCode { get; set; }
        public string FTApiFmtCode { get; set; }
        public string FTApiURL { get; set; }
        public string FTBchCode { get; set; }
        public string FTCmpCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTMerCode { get; set; }
        public string FTPosCode { get; set; }
        public string FTShpCode { get; set; }
        public string FTSpaApiKey { get; set; }
        public string FTSpaRmk { get; set; }
        public string FTSpaUsrCode { get; set; }
        public string FTSpaUsrPwd { get; set; }
    }
}
