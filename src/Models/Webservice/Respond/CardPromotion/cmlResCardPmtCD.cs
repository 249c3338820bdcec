/*
 * One sequenced row under a card promotion document, matched to it by rtBchCode and rtPmhDocNo,
 * with two reference strings and nullable pay and get amounts.
 */
namespace TeldeVan.Models.Webservice.Respond.CardPromotion
{
    public class cmlResCardPmtCD //detail
    {
        public string rtBchCode { get; set; }
        public string rtPmhDocNo { get; set; }
        public long? rnPmcSeq { get; set; }
        public string rtPmcRefIn { get; set; }
        public string rtPmcRefEx { get; set; }
        public decimal? rcPmcAmtPay { get; set; }
        public decimal? rcPmcAmtGet { get; set; }
    }
}
