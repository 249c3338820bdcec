/*
 * Holds the count, code, description and message of a web service result.
 */
namespace TeldeVan.Models.Webservice.Respond
{
    public class cmlResResult
    {
        public int rnCount { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
        public string rtMsg { get; set; }
    }
}
