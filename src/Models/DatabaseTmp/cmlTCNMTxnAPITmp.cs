using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMTxnAPI: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMTxnAPITmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public int? FNApiGrpSeq { get; set; }
        public string FTApiCode { get; set; }
        public string FTApiFmtCode { get; set; }
        public string FTApiGrpPrc { get; set; }
        public string FTApiLoginPwd { get; set; }
        public string FTApiLoginUsr { get; set; }
        public string FTApiPrcType { get; set; }
        public string FTApiToken { get; set; }
        public string FTApiTxnType { get; set; }
        public string FTApiURL { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
    }
}
