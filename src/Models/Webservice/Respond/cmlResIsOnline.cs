namespace TeldeVan.Models.Webservice.Respond
{
    /// <summary>
    /// Answer of a service's /CheckOnline/IsOnline; rtCode "001" means the service is up.
    /// </summary>
    public class cmlResIsOnline
    {
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
