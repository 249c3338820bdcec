/*
 * Holds one RcvSpc row. It repeats rtAppStaAlwCancel, rtAppStaAlwRet and rtAppStaPayLast from
 * cmlResInfoRcv and shares the rtRcvCode name with it.
 */
namespace TeldeVan.Models.Webservice.Respond.Receive
{
    /// <summary>
    /// One RcvSpc row of the download reply.
    /// </summary>
    public class cmlResInfoRcvSpc
    {
        /// <summary>
        /// rnRcvSeq is the only nullable number; all the other fields are strings that may be null.
        /// </summary>
        public int? rnRcvSeq { get; set; }
        public string rtAggCode { get; set; }
        public string rtAppCode { get; set; }
        public string rtAppStaAlwCancel { get; set; }
        public string rtAppStaAlwRet { get; set; }
        public string rtAppStaPayLast { get; set; }
        public string rtBchCode { get; set; }
        public string rtMerCode { get; set; }
        public string rtPdtRmk { get; set; }
        public string rtPosCode { get; set; }
        public string rtRcvCode { get; set; }
        public string rtShpCode { get; set; }
    }
}
