/*
 * Reply row numbered by rnXrdSeqNo that carries rtAgnCode, rtBchCode and rtXshDocNo like
 * cmlResAbbHD. Its quantity and integer fields are nullable.
 */
namespace TeldeVan.Models.Webservice.Respond.ABB
{
    public class cmlResAbbRD
    {
        public string rtAgnCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public int? rnXrdSeqNo { get; set; }
        public string rtRdhDocType { get; set; }
        public int? rnXrdRefSeq { get; set; }
        public string rtXrdRefCode { get; set; }
        public decimal? rcXrdPdtQty { get; set; }
        public int? rnXrdPntUse { get; set; }
    }
}
