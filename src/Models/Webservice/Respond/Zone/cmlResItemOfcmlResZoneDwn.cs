namespace TeldeVan.Models.Webservice.Respond.Zone
{
    /// <summary>
    /// Reply envelope: roItem holds the cmlResZoneDwn payload, rtCode/rtDesc the result.
    /// </summary>
    public class cmlResItemOfcmlResZoneDwn
    {
        public cmlResZoneDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
