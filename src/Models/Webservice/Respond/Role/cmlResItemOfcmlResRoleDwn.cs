namespace TeldeVan.Models.Webservice.Respond.Role
{
    /// <summary>
    /// Reply envelope: roItem holds the cmlResRoleDwn payload, rtCode/rtDesc the result.
    /// </summary>
    public class cmlResItemOfcmlResRoleDwn
    {
        public cmlResRoleDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
