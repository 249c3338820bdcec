namespace TeldeVan.Models.Webservice.Respond.Customer
{
    /// <summary>
    /// Error part of a failed point request.
    /// </summary>
    public class cmlResPointGetError
    {
        public string code { get; set; }
        public string message { get; set; }
    }
}
