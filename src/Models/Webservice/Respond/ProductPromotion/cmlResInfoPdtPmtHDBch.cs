/*
 * Holds one HDBch row of the promotion download as seven string properties, each null until set,
 * including the rtBchCode and rtPmhDocNo names shared with the other PdtPmt row types.
 */
namespace TeldeVan.Models.Webservice.Respond.ProductPromotion
{
    /// <summary>
    /// One PdtPmtHDBch row of the download reply.
    /// </summary>
    public class cmlResInfoPdtPmtHDBch
    {
        public string rtBchCode { get; set; }
        public string rtPmhAgnTo { get; set; }
        public string rtPmhBchTo { get; set; }
        public string rtPmhDocNo { get; set; }
        public string rtPmhMerTo { get; set; }
        public string rtPmhShpTo { get; set; }
        public string rtPmhStaType { get; set; }
    }
}
