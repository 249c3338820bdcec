namespace TeldeVan.Models.Webservice.Respond.Province
{
    /// <summary>
    /// Reply envelope: roItem holds the cmlResPvnDwn payload, rtCode/rtDesc the result.
    /// </summary>
    public class cmlResItemOfcmlResPvnDwn
    {
        public cmlResPvnDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
