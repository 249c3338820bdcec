namespace TeldeVan.Models.Webservice.Respond.Coupon
{
    /// <summary>
    /// One SolvenixHDCstPri row of the download reply.
    /// </summary>
    public class cmlResInfoSolvenixHDCstPri
    {
        public string rtBchCode { get; set; }
        public string rtCphDocNo { get; set; }
        public string rtCphStaType { get; set; }
        public string rtPplCode { get; set; }
    }
}
