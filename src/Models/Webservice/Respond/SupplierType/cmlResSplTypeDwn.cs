using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.SupplierType
{
    /// <summary>
    /// Supplier type payload: type rows and their names per language.
    /// </summary>
    public class cmlResSplTypeDwn
    {
        public List<cmlResInfoSplType> raSplType { get; set; }
        public List<cmlResInfoSplTypeLng> raSplTypeLng { get; set; }
    }
}
