namespace TeldeVan.Models.Webservice.Respond.SupplierType
{
    /// <summary>
    /// Reply envelope: roItem holds the cmlResSplTypeDwn payload, rtCode/rtDesc the result.
    /// </summary>
    public class cmlResItemOfcmlResSplTypeDwn
    {
        public cmlResSplTypeDwn roItem { get; set; }
    }
}
