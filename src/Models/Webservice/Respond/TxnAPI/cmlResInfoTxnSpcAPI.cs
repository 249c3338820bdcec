/*
 * Carries one TxnSpcAPI reply row. rtApiCode, rtApiFmtCode and rtApiURL share their names with
 * cmlResInfoTxnAPI, alongside string codes such as rtAgnCode, rtBchCode, rtPosCode and rtShpCode
 * and the rtSpaUsrCode and rtSpaUsrPwd fields. There are no checks.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.TxnAPI
{
    /// <summary>
    /// One TxnSpcAPI row of the download reply.
    /// </summary>
    public class cmlResInfoTxnSpcAPI
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtAgnCode { get; set; }
        public string rtApiCode { get; set; }
        public string rtApiFmtCode { get; set; }
        /// <summary>
        /// As in cmlResInfoTxnAPI, the URL is held as unparsed text.
        /// </summary>
        public string rtApiURL { get; set; }
        public string rtBchCode { get; set; }
        public string rtCmpCode { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtMerCode { get; set; }
        public string rtPosCode { get; set; }
        public string rtShpCode { get; set; }
        public string rtSpaApiKey { get; set; }
        public string rtSpaRmk { get; set; }
        public string rtSpaUsrCode { get; set; }
        public string rtSpaUsrPwd { get; set; }
    }
}
