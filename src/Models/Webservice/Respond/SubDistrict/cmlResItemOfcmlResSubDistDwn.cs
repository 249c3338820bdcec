namespace TeldeVan.Models.Webservice.Respond.SubDistrict
{
    /// <summary>
    /// Reply envelope: roItem holds the cmlResSubDistDwn payload, rtCode/rtDesc the result.
    /// </summary>
    public class cmlResItemOfcmlResSubDistDwn
    {
        public cmlResSubDistDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
