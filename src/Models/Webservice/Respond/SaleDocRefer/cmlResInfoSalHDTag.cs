/*
 * Holds one row of response data; rnXshAge is a plain long defaulting to 0, while rnXshSex may
 * stay null.
 */
namespace TeldeVan.Models.Webservice.Respond.SaleDocRefer
{
    public class cmlResInfoSalHDTag
    {
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public long rnXshAge { get; set; }
        public string rtXshNation { get; set; }
        public long? rnXshSex { get; set; }
    }
}
