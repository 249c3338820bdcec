namespace TeldeVan.Models.Webservice.Respond.ProductPromotion
{
    /// <summary>
    /// One PdtPmtHDChn row of the download reply.
    /// </summary>
    public class cmlResInfoPdtPmtHDChn
    {
        public string rtBchCode { get; set; }
        public string rtChnCode { get; set; }
        public string rtPmhDocNo { get; set; }
        public string rtPmhStaType { get; set; }
    }
}
