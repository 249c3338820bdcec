namespace TeldeVan.Models.Webservice.Respond.Coupon
{
    /// <summary>
    /// One SolvenixHDPdt row of the download reply.
    /// </summary>
    public class cmlResInfoSolvenixHDPdt
    {
        public string rtBchCode { get; set; }
        public string rtCphDocNo { get; set; }
        public string rtCphStaType { get; set; }
        public string rtPdtCode { get; set; }
        public string rtPunCode { get; set; }
    }
}
