/*
 * Holds one CG row of the promotion download as auto-properties with public setters, so it can be
 * filled field by field and has no logic or checks of its own.
 */
namespace TeldeVan.Models.Webservice.Respond.ProductPromotion
{
    /// <summary>
    /// One PdtPmtCG row of the download reply.
    /// </summary>
    public class cmlResInfoPdtPmtCG
    {
        /// <summary>
        /// The numeric fields are nullable, so a value the reply leaves out stays null rather than
        /// becoming 0; use GetValueOrDefault() or a null check before doing arithmetic with them.
        /// </summary>
        public decimal? rcPgtGetQty { get; set; }
        public decimal? rcPgtGetvalue { get; set; }
        public decimal? rcPgtPerAvgDis { get; set; }
        public int? rnPgtPntBuy { get; set; }
        public int? rnPgtPntGet { get; set; }
        public int? rnPgtSeq { get; set; }
        public string rtBchCode { get; set; }
        public string rtCphDocNo { get; set; }
        public string rtPgtSolvenixText { get; set; }
        public string rtPgtStaCoupon { get; set; }
        public string rtPgtStaGetEffect { get; set; }
        public string rtPgtStaGetPdt { get; set; }
        public string rtPgtStaGetType { get; set; }
        public string rtPgtStaPdtDT { get; set; }
        public string rtPgtStaPntCalType { get; set; }
        public string rtPgtStaPoint { get; set; }
        public string rtPmdGrpName { get; set; }
        public string rtPmhDocNo { get; set; }
        public string rtPplCode { get; set; }
        public string rtRolCode { get; set; }
    }
}
