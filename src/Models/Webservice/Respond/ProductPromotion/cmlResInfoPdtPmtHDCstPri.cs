namespace TeldeVan.Models.Webservice.Respond.ProductPromotion
{
    /// <summary>
    /// One PdtPmtHDCstPri row of the download reply.
    /// </summary>
    public class cmlResInfoPdtPmtHDCstPri
    {
        public string rtBchCode { get; set; }
        public string rtPmhDocNo { get; set; }
        public string rtPmhStaType { get; set; }
        public string rtPplCode { get; set; }
    }
}
