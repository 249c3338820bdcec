/*
 * A card promotion document's name and slip name for one language; rnLngID is long? here.
 */
namespace TeldeVan.Models.Webservice.Respond.CardPromotion
{
    public class cmlResCardPmtHD_L
    {
        public string rtBchCode { get; set; }
        public string rtPmhDocNo { get; set; }
        public long? rnLngID { get; set; }
        public string rtPmhName { get; set; }
        public string rtPmhNameSlip { get; set; }

    }
}
