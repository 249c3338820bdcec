namespace TeldeVan.Models.Webservice.Respond.KADS.Customer
{
    /// <summary>
    /// Privilege reference row of the KADS OData reply.
    /// </summary>
    public class cmlResPriviRef
    {
        public MetadataRef __metadata { get; set; }
        public string Kunnr { get; set; }
        public string PrivilegeCode { get; set; }
        public string RefCode { get; set; }
    }
}
