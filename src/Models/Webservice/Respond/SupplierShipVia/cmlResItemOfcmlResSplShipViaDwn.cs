namespace TeldeVan.Models.Webservice.Respond.SupplierShipVia
{
    /// <summary>
    /// Reply envelope: roItem holds the cmlResSplShipViaDwn payload, rtCode/rtDesc the result.
    /// </summary>
    public class cmlResItemOfcmlResSplShipViaDwn
    {
        public cmlResSplShipViaDwn roItem { get; set; }
    }
}
