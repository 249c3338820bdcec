namespace TeldeVan.Models.Webservice.Respond.SupplierLevel
{
    /// <summary>
    /// Reply envelope: roItem holds the cmlResSplLevelDwn payload, rtCode/rtDesc the result.
    /// </summary>
    public class cmlResItemOfcmlResSplLevelDwn
    {
        public cmlResSplLevelDwn roItem { get; set; }
    }
}
