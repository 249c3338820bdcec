/*
 * Uses public fields, not properties, for roItem, rtCode and rtDesc.
 */
namespace TeldeVan.Models.Webservice.Respond.SaleDocRefer
{
    public class cmlResItemSaleDwn
    {
        public cmlResSaleDwn roItem;
        public string rtCode;
        public string rtDesc;
    }
}
