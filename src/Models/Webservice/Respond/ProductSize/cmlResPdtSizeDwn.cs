/*
 * Models the product-size download. A wrapper pairs one cmlResPdtSizeDwn with rtCode and rtDesc
 * strings. The payload lists size rows and per-language size rows, and both row types share
 * rtPszCode.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.ProductSize
{
    public class cmlResInfoPdtSize
    {
        public string rtPszCode { get; set; }
        /*Common*/
        public global::System.Nullable<global::System.DateTime> rdLastUpdOn { get; set; }
        /// <summary>
        /// Both audit timestamps are nullable and may be null.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> rdCreateOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtCreateBy { get; set; }
    }

    public class cmlResInfoPdtSizeLng
    {
        public string rtPszCode { get; set; }
        public int rnLngID { get; set; }
        public string rtPszName { get; set; }
        public string rtPszRmk { get; set; }
    }

    public class cmlResItemOfcmlResPdtSizeDwn
    {
        public cmlResPdtSizeDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }

    public class cmlResPdtSizeDwn
    {
        /// <summary>
        /// These lists have no initializer and remain null until assigned; guard before looping.
        /// </summary>
        public List<cmlResInfoPdtSize> raPdtSize { get; set; }
        public List<cmlResInfoPdtSizeLng> raPdtSizeLng { get; set; }
    }
}
