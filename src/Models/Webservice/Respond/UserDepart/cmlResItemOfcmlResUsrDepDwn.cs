namespace TeldeVan.Models.Webservice.Respond.UserDepart
{
    /// <summary>
    /// Reply envelope: roItem holds the cmlResUsrDepDwn payload, rtCode/rtDesc the result.
    /// </summary>
    public class cmlResItemOfcmlResUsrDepDwn
    {
        public cmlResUsrDepDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
