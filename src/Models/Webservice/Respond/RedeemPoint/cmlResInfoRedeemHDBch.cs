/*
 * Holds one RedeemHDBch row of seven nullable strings, with the same shape as
 * cmlResInfoPdtPmtHDBch but with Rdh names in place of Pmh.
 */
namespace TeldeVan.Models.Webservice.Respond.RedeemPoint
{
    /// <summary>
    /// One RedeemHDBch row of the download reply.
    /// </summary>
    public class cmlResInfoRedeemHDBch
    {
        public string rtBchCode { get; set; }
        public string rtRdhAgnTo { get; set; }
        public string rtRdhBchTo { get; set; }
        public string rtRdhDocNo { get; set; }
        public string rtRdhMerTo { get; set; }
        public string rtRdhShpTo { get; set; }
        public string rtRdhStaType { get; set; }
    }
}
