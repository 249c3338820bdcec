/*
 * Holds one RedeemCD row, with no behaviour.
 */
namespace TeldeVan.Models.Webservice.Respond.RedeemPoint
{
    /// <summary>
    /// One RedeemCD row of the download reply.
    /// </summary>
    public class cmlResInfoRedeemCD
    {
        /// <summary>
        /// The three amounts are decimal? and rnRdcSeq is int?, so each one stays null when absent
        /// rather than becoming 0.
        /// </summary>
        public decimal? rcRdcMinTotBill { get; set; }
        public decimal? rcRdcUseMny { get; set; }
        public decimal? rcRdcUsePoint { get; set; }
        public int? rnRdcSeq { get; set; }
        public string rtBchCode { get; set; }
        public string rtRdcRefCode { get; set; }
        public string rtRddGrpName { get; set; }
        public string rtRdhDocNo { get; set; }
    }
}
