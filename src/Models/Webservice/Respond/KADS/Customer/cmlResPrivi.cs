namespace TeldeVan.Models.Webservice.Respond.KADS.Customer
{
    /// <summary>
    /// Privilege row of the KADS OData reply.
    /// </summary>
    public class cmlResPrivi
    {
        public cmlResMetadata __metadata { get; set; }
        public string Kunnr { get; set; }
        public string PrivilegeCode { get; set; }
        public string PrivilegeDesc { get; set; }
    }
}
