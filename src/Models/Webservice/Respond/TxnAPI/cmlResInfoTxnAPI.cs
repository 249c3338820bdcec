/*
 * Carries one TxnAPI reply row of string settings, with a nullable rnApiGrpSeq and nullable audit
 * dates.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.TxnAPI
{
    /// <summary>
    /// One TxnAPI row of the download reply.
    /// </summary>
    public class cmlResInfoTxnAPI
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        /// <summary>
        /// Null when absent rather than 0; ordering by it with the default comparer puts null
        /// before any number.
        /// </summary>
        public int? rnApiGrpSeq { get; set; }
        public string rtApiCode { get; set; }
        public string rtApiFmtCode { get; set; }
        public string rtApiGrpPrc { get; set; }
        public string rtApiLoginPwd { get; set; }
        public string rtApiLoginUsr { get; set; }
        public string rtApiPrcType { get; set; }
        public string rtApiToken { get; set; }
        public string rtApiTxnType { get; set; }
        /// <summary>
        /// rtApiURL is plain text; nothing here parses or validates it as a URI.
        /// </summary>
        public string rtApiURL { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
    }
}
