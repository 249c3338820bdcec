using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.SupplierLevel
{
    /// <summary>
    /// Supplier level payload: level rows and their names per language.
    /// </summary>
    public class cmlResSplLevelDwn
    {
        public List<cmlResInfoSplLev> raSplLev { get; set; }
        public List<cmlResInfoSplLevLng> raSplLevLng { get; set; }
    }
}
