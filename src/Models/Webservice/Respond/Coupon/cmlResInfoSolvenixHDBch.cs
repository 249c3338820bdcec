/*
 * Holds one SolvenixHDBch row from the download reply as seven string properties with public
 * setters and no validation, so any member the reply leaves out stays null.
 */
namespace TeldeVan.Models.Webservice.Respond.Coupon
{
    /// <summary>
    /// One SolvenixHDBch row of the download reply.
    /// </summary>
    public class cmlResInfoSolvenixHDBch
    {
        public string rtBchCode { get; set; }
        public string rtCphAgnTo { get; set; }
        public string rtCphBchTo { get; set; }
        public string rtCphDocNo { get; set; }
        public string rtCphMerTo { get; set; }
        public string rtCphShpTo { get; set; }
        public string rtCphStaType { get; set; }
    }
}
