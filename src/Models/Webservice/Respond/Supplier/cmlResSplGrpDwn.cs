using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Supplier
{
    /// <summary>
    /// Supplier group payload: group rows and their names per language.
    /// </summary>
    public class cmlResSplGrpDwn
    {
        public List<cmlResInfoSplGrp> raSplGrp { get; set; }
        public List<cmlResInfoSplGrpLng> raSplGrpLng { get; set; }
    }
}
