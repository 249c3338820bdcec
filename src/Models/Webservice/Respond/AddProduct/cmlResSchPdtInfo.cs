/*
 * Seven string properties for one rtPdtCode. All are reference types, so any of them may be null,
 * including the two image fields.
 */
namespace TeldeVan.Models.Webservice.Respond.AddProduct
{
    public class cmlResSchPdtInfo
    {
        public string rtPdtCode { get; set; }
        public string rtPdtName { get; set; }
        public string rtPdtNameABB { get; set; }
        public string rtPdtNameOth { get; set; }
        public string rtTcgName { get; set; }
        public string rtPdtImg { get; set; }
        public string rtTcgImg { get; set; }
    }
}
