namespace TeldeVan.Models.Webservice.Respond.Coupon
{
    /// <summary>
    /// One SolvenixDT row of the download reply.
    /// </summary>
    public class cmlResInfoSolvenixDT
    {
        public int? rnCpdAlwMaxUse { get; set; }
        public int? rnCpdSeqNo { get; set; }
        public string rtBchCode { get; set; }
        public string rtCpdBarSolvenix { get; set; }
        public string rtCphDocNo { get; set; }
    }
}
