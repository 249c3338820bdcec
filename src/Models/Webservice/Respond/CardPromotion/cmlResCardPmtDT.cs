/*
 * One sequenced row under a card promotion document, matched to it by rtBchCode and rtPmhDocNo,
 * carrying an rtCtyCode and an rtPmdStaType flag.
 */
namespace TeldeVan.Models.Webservice.Respond.CardPromotion
{
    public class cmlResCardPmtDT //detail
    {
        public string rtBchCode { get; set; }
        public string rtPmhDocNo { get; set; }
        public long? rnPmdSeq { get; set; }
        public string rtCtyCode { get; set; }
        public string rtPmdStaType { get; set; }
    }
}
