using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.CardPromotion
{
    /// <summary>
    /// All five lists arrive flat. The shown row types tie back to a head through rtBchCode and
    /// rtPmhDocNo, and any list may be null.
    /// </summary>
    public class cmlResCardPmtDwn
    {
        /// <summary>Card Promotion Head Event</summary>
        public List<cmlResCardPmtHD> raCardPmtHD { get; set; }

        /// <summary> Card Promotion Head  Language Event </summary>
        public List<cmlResCardPmtHD_L> raCardPmtHD_L { get; set; }
        
        /// <summary> Card Promotion Head Branch Event </summary>
        public List<cmlResCardPmtHDBch> raCardPmtHDBch { get; set; }
        
        /// <summary> Card Promotion Detail Event </summary>
        public List<cmlResCardPmtDT> raCardPmtDT { get; set; }
        
        /// <summary> Card Credit Promotion Detail Event </summary>
        public List<cmlResCardPmtCD> raCardPmtCD { get; set; }
    }
}
