/*
 * One row of the aoTPSTSalDTSN list, with string values and a nullable int rnXsdSeqNo that is null
 * when absent.
 */
namespace TeldeVan.Models.Webservice.Respond.ABB
{
    public class cmlResAbbDTSN
    {
        public string rtBchCode { get; set; }              //--TPSTTaxDTSN2
        public string rtXshDocNo { get; set; }
        public int? rnXsdSeqNo { get; set; }
        public string rtPdtSerial { get; set; }
        public string rtXsdStaRet { get; set; }
        public string rtPdtBatchID { get; set; }
    }
}
