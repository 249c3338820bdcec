using System;

namespace TeldeVan.Models.Webservice.Respond.SupplierShipVia
{
    /// <summary>
    /// One SplShipVia row of the download reply.
    /// </summary>
    public class cmlResInfoSplShipVia
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtViaCode { get; set; }
    }
}
