/*
 * Describes one business entry by code, name, URL, status type, remark and image, all as strings.
 */
namespace TeldeVan.Models.Webservice.Respond.Register
{
    public class cmlResBusList
    {
        public string rtBusCode { get; set; }
        public string rtBusName { get; set; }
        public string rtBusUrl { get; set; }
        public string rtBusStaType { get; set; }
        public string rtBusRmk { get; set; }
        public string rtBusImg { get; set; }
    }
}
