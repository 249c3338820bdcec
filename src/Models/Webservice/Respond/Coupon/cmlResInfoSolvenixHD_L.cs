/*
 * Holds one SolvenixHD_L row as plain properties; rnLngID is int?, so an absent value stays null
 * instead of becoming 0.
 */
namespace TeldeVan.Models.Webservice.Respond.Coupon
{
    /// <summary>
    /// One SolvenixHD_L row of the download reply.
    /// </summary>
    public class cmlResInfoSolvenixHD_L
    {
        public int? rnLngID { get; set; }
        public string rtBchCode { get; set; }
        public string rtCphDocNo { get; set; }
        public string rtSolvenixCond { get; set; }
        public string rtSolvenixMsg1 { get; set; }
        public string rtSolvenixMsg2 { get; set; }
        public string rtSolvenixName { get; set; }
    }
}
