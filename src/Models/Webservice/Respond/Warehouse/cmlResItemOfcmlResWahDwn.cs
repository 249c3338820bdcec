namespace TeldeVan.Models.Webservice.Respond.Warehouse
{
    /// <summary>
    /// Reply envelope: roItem holds the cmlResWahDwn payload, rtCode/rtDesc the result.
    /// </summary>
    public class cmlResItemOfcmlResWahDwn
    {
        public cmlResWahDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
