namespace TeldeVan.Models.Webservice.Respond.Reason
{
    /// <summary>
    /// Reply envelope: roItem holds the cmlResRsnDwn payload, rtCode/rtDesc the result.
    /// </summary>
    public class cmlResItemOfcmlResRsnDwn
    {
        public cmlResRsnDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
