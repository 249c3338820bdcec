/*
 * Holds one PdtPmtCB row of four decimal? values, an int? sequence and strings.
 */
namespace TeldeVan.Models.Webservice.Respond.ProductPromotion
{
    /// <summary>
    /// One PdtPmtCB row of the download reply.
    /// </summary>
    public class cmlResInfoPdtPmtCB
    {
        /// <summary>
        /// rcPbyMinValue and rcPbyMaxValue are separate decimal? values, and rtPbyMinTime and
        /// rtPbyMaxTime are strings; nothing here checks that a min is not above its max.
        /// </summary>
        public decimal? rcPbyMaxValue { get; set; }
        public decimal? rcPbyMinSetPri { get; set; }
        public decimal? rcPbyMinValue { get; set; }
        public decimal? rcPbyPerAvgDis { get; set; }
        public int? rnPbySeq { get; set; }
        public string rtBchCode { get; set; }
        public string rtPbyMaxTime { get; set; }
        public string rtPbyMinTime { get; set; }
        public string rtPbyStaBuyCond { get; set; }
        public string rtPbyStaCalSum { get; set; }
        public string rtPbyStaPdtDT { get; set; }
        public string rtPmdGrpName { get; set; }
        public string rtPmhDocNo { get; set; }
    }
}
