namespace TeldeVan.Models.Webservice.Respond.Pos
{
    /// <summary>
    /// Reply envelope: roItem holds the cmlResPosDwn payload, rtCode/rtDesc the result.
    /// </summary>
    public class cmlResItemOfcmlResPosDwn
    {
        public cmlResPosDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
