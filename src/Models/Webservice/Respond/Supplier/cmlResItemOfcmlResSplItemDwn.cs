namespace TeldeVan.Models.Webservice.Respond.Supplier
{
    /// <summary>
    /// Reply envelope: roItem holds the cmlResSplItemDwn payload, rtCode/rtDesc the result.
    /// </summary>
    public class cmlResItemOfcmlResSplItemDwn
    {
        public cmlResSplItemDwn roItem { get; set; }
    }
}
