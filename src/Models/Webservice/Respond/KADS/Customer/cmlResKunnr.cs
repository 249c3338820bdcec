namespace TeldeVan.Models.Webservice.Respond.KADS.Customer
{
    /// <summary>
    /// Customer code (KUNNR) row of the KADS OData reply.
    /// </summary>
    public class cmlResKunnr
    {
        public cmlResMetadata __metadata { get; set; }
        public string Kunnr { get; set; }
    }
}
