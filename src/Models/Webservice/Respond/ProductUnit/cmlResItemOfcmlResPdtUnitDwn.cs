namespace TeldeVan.Models.Webservice.Respond.ProductUnit
{
    /// <summary>
    /// Reply envelope: roItem holds the cmlResPdtUnitDwn payload, rtCode/rtDesc the result.
    /// </summary>
    public class cmlResItemOfcmlResPdtUnitDwn
    {
        public cmlResPdtUnitDwn roItem { get; set; }
    }
}
