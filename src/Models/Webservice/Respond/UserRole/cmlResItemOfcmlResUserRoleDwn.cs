namespace TeldeVan.Models.Webservice.Respond.UserRole
{
    /// <summary>
    /// Reply envelope: roItem holds the cmlResUserRoleDwn payload, rtCode/rtDesc the result.
    /// </summary>
    public class cmlResItemOfcmlResUserRoleDwn
    {
        public cmlResUserRoleDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
