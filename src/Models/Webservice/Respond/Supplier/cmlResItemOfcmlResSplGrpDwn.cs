namespace TeldeVan.Models.Webservice.Respond.Supplier
{
    /// <summary>
    /// Reply envelope: roItem holds the cmlResSplGrpDwn payload, rtCode/rtDesc the result.
    /// </summary>
    public class cmlResItemOfcmlResSplGrpDwn
    {
        public cmlResSplGrpDwn roItem { get; set; }
    }
}
