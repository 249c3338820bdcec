namespace TeldeVan.Models.Webservice.Respond.ProductNoSaleByEvent
{
    /// <summary>
    /// One PdtNoSleByEvn row of the download reply.
    /// </summary>
    public class cmlResInfoPdtNoSleByEvn
    {
        public string rtEvnCode { get; set; }
        public string rtPdtCode { get; set; }
        public string rtPunCode { get; set; }
        public string rtBarCode { get; set; }
    }
}
