using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.SupplierShipVia
{
    /// <summary>
    /// Ship-via payload: ship-via rows and their names per language.
    /// </summary>
    public class cmlResSplShipViaDwn
    {
        public List<cmlResInfoSplShipVia> raSplShipVia { get; set; }
        public List<cmlResInfoSplShipViaLng> raSplShipViaLng { get; set; }
    }
}
