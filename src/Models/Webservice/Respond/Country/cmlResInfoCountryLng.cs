/*
 * One country's name and remark for one language, keyed by country code and nullable language ID.
 */
namespace TeldeVan.Models.Webservice.Respond.Country
{
    public class cmlResInfoCountryLng
    {
        public string rtCtyCode { get; set; }
        public long? rnLngID { get; set; }
        public string rtCtyName { get; set; }
        public string rtCtyRmk { get; set; }
    }
}
