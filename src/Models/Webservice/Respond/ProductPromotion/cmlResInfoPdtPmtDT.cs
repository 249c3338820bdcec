/*
 * Holds one DT row of the promotion download, with no behaviour.
 */
namespace TeldeVan.Models.Webservice.Respond.ProductPromotion
{
    /// <summary>
    /// One PdtPmtDT row of the download reply.
    /// </summary>
    public class cmlResInfoPdtPmtDT
    {
        public int? rnPmdSeq { get; set; }
        public string rtBchCode { get; set; }
        public string rtPmdBarCode { get; set; }
        public string rtPmdGrpName { get; set; }
        public string rtPmdRefCode { get; set; }
        public string rtPmdStaType { get; set; }
        public string rtPmdSubRef { get; set; }
        /// <summary>
        /// The names rtPmhDocNo and rtBchCode also appear on the HD, CG, HDBch and HDCst row types.
        /// </summary>
        public string rtPmhDocNo { get; set; }
    }
}
