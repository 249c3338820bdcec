/*
 * Eight fields, all nullable. They pair rtChnCode and rnChnSeq, also found on cmlResInfoChannel,
 * with rtAgnCode, rtAppCode, rtBchCode, rtMerCode, rtPosCode and rtShpCode.
 */
namespace TeldeVan.Models.Webservice.Respond.Channel
{
    /// <summary>
    /// One ChannelSpc row of the download reply.
    /// </summary>
    public class cmlResInfoChannelSpc
    {
        public int? rnChnSeq { get; set; }
        public string rtAgnCode { get; set; }
        public string rtAppCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtChnCode { get; set; }
        public string rtMerCode { get; set; }
        public string rtPosCode { get; set; }
        public string rtShpCode { get; set; }
    }
}
