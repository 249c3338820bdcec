/*
 * Models the product-colour download. A wrapper holds one cmlResPdtColorDwn with rtCode and rtDesc
 * strings. The payload carries colour rows and per-language colour rows in two lists, and both row
 * types share the rtClrCode field.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.ProductColor
{
    public class cmlResInfoPdtColor
    {
        public string rtClrCode { get; set; }
        public string rtClrRefValue { get; set; }
        /*Common*/
        public global::System.Nullable<global::System.DateTime> rdLastUpdOn { get; set; }
        /// <summary>
        /// These audit timestamps are nullable DateTime values, so either may be null.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> rdCreateOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtCreateBy { get; set; }
    }

    public class cmlResInfoPdtColorLng
    {
        public string rtClrCode { get; set; }
        public int rnLngID { get; set; }
        public string rtClrName { get; set; }
        public string rtClrRmk { get; set; }
    }

    public class cmlResItemOfcmlResPdtColorDwn
    {
        public cmlResPdtColorDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }

    public class cmlResPdtColorDwn
    {
        /// <summary>
        /// Both lists lack initializers and remain null until assigned, so callers must test for
        /// null before looping.
        /// </summary>
        public List<cmlResInfoPdtColor> raPdtColor { get; set; }
        public List<cmlResInfoPdtColorLng> raPdtColorLng { get; set; }
    }
}
