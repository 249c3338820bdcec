using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Supplier
{
    /// <summary>
    /// Supplier payload: supplier rows, names per language, card and credit rows.
    /// </summary>
    public class cmlResSplItemDwn
    {
        public List<cmlResInfoSpl> raSpl { get; set; }
        public List<cmlResInfoSplLng> raSplLng { get; set; }
        public List<cmlResInfoSplCard> raSplCard { get; set; }
        public List<cmlResInfoSplCredit> raSplCredit { get; set; }
    }
}
