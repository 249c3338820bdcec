
/*
 * Holds a name and remark for one rtRcvCode in the language given by rnLngID.
 */
namespace TeldeVan.Models.Webservice.Respond.Receive
{
    public class cmlResInfoRcvLng
    {
        public string rtRcvCode { get; set; }
        public int rnLngID { get; set; }
        public string rtRcvName { get; set; }
        public string rtRcvRmk { get; set; }
    }
}
