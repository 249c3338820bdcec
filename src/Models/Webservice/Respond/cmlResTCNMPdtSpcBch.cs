/*
 * Holds one product row of a response, keyed by its agency, branch, merchant, shop and group
 * codes.
 */
namespace TeldeVan.Models.Webservice.Respond
{
    public class cmlResTCNMPdtSpcBch
    {
        /// <summary>
        /// Nullable, so a missing minimum stays null rather than reading as zero.
        /// </summary>
        public decimal? rcPdtMin { get; set; }
        public string rtAgnCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtMerCode { get; set; }
        public string rtMgpCode { get; set; }
        public string rtPahDocNo { get; set; }
        public string rtPdtCode { get; set; }
        public string rtPdtRmk { get; set; }
        public string rtShpCode { get; set; }
    }
}
