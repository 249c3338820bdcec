namespace TeldeVan.Models.Webservice.Respond.SupplierShipVia
{
    /// <summary>
    /// One SplShipViaLng row of the download reply.
    /// </summary>
    public class cmlResInfoSplShipViaLng
    {
        public int? rnLngID { get; set; }
        public string rtViaCode { get; set; }
        public string rtViaName { get; set; }
    }
}
