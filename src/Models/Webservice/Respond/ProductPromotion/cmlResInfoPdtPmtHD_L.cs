namespace TeldeVan.Models.Webservice.Respond.ProductPromotion
{
    /// <summary>
    /// One PdtPmtHD_L row of the download reply.
    /// </summary>
    public class cmlResInfoPdtPmtHD_L
    {
        public int? rnLngID { get; set; }
        public string rtBchCode { get; set; }
        public string rtPmhDocNo { get; set; }
        public string rtPmhName { get; set; }
        public string rtPmhNameSlip { get; set; }
        public string rtPmhRmk { get; set; }
    }
}
