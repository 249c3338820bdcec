namespace TeldeVan.Models.Webservice.Respond.Shop
{
    /// <summary>
    /// One ShopLng row of the download reply.
    /// </summary>
    public class cmlResInfoShopLng
    {
        public int? rnLngID { get; set; }
        public string rtBchCode { get; set; }
        public string rtShpCode { get; set; }
        public string rtShpName { get; set; }
        public string rtShpRmk { get; set; }
    }
}
