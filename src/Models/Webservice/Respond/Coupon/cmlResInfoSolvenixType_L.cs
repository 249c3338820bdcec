namespace TeldeVan.Models.Webservice.Respond.Coupon
{
    /// <summary>
    /// One SolvenixType_L row of the download reply.
    /// </summary>
    public class cmlResInfoSolvenixType_L
    {
        public int? rnLngID { get; set; }
        public string rtCptCode { get; set; }
        public string rtCptName { get; set; }
        public string rtCptRemark { get; set; }
    }
}
