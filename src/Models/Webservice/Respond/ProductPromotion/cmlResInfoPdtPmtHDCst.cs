/*
 * Holds one HDCst row of the promotion download, with no behaviour.
 */
namespace TeldeVan.Models.Webservice.Respond.ProductPromotion
{
    /// <summary>
    /// One PdtPmtHDCst row of the download reply.
    /// </summary>
    public class cmlResInfoPdtPmtHDCst
    {
        /// <summary>
        /// The three rn fields are nullable int, so an absent value is null, not 0.
        /// </summary>
        public int? rnPmhCstDobNext { get; set; }
        public int? rnPmhCstDobPrev { get; set; }
        public int? rnSpmMemAgeLT { get; set; }
        public string rtBchCode { get; set; }
        public string rtPmhDocNo { get; set; }
        public string rtSpmStaChkCstDOB { get; set; }
        public string rtSpmStaLimitCst { get; set; }
    }
}
