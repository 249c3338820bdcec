namespace TeldeVan.Models.Webservice.Respond.Shop
{
    /// <summary>
    /// Reply envelope: roItem holds the cmlResShopDwn payload, rtCode/rtDesc the result.
    /// </summary>
    public class cmlResItemOfcmlResShopDwn
    {
        public cmlResShopDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
