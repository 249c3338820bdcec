/*
 * Models the product-type download. A wrapper holds one cmlResPdtTypeDwn with rtCode and rtDesc
 * strings. The payload pairs a product-type row list with a per-language list keyed by rtPtyCode.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.ProductType
{
    public class cmlResInfoPdtTypeLng
    {
        public string rtPtyCode { get; set; }
        /// <summary>
        /// The language ID is an int in these product-type language rows.
        /// </summary>
        public int rnLngID { get; set; }
        public string rtPtyName { get; set; }
        public string rtPtyRmk { get; set; }
    }

    public class cmlResItemOfcmlResPdtTypeDwn
    {
        public cmlResPdtTypeDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }

    public class cmlResPdtTypeDwn
    {
        public List<cmlResInfoPdtType> raPdtType { get; set; }
        public List<cmlResInfoPdtTypeLng> raPdtTypeLng { get; set; }
    }
}
