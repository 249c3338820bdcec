/*
 * Models the product-brand download. A wrapper holds one cmlResPdtBrandDwn plus rtCode and rtDesc
 * strings. The payload keeps brand rows and their per-language rows in two lists, and both row
 * types carry rtPbnCode.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.ProductBrand
{
    public class cmlResInfoPdtBrand
    {
        public string rtPbnCode { get; set; }
        /*Common*/
        public global::System.Nullable<global::System.DateTime> rdLastUpdOn { get; set; }
        /// <summary>
        /// Both audit timestamps are nullable, so either one may be null when no value was
        /// supplied.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> rdCreateOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtCreateBy { get; set; }
    }

    public class cmlResInfoPdtBrandLng
    {
        public string rtPbnCode { get; set; }
        public int rnLngID { get; set; }
        public string rtPbnName { get; set; }
        public string rtPbnRmk { get; set; }
    }

    public class cmlResItemOfcmlResPdtBrandDwn
    {
        public cmlResPdtBrandDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }

    public class cmlResPdtBrandDwn
    {
        /// <summary>
        /// Neither list has an initializer, so each one stays null until it is assigned. Check for
        /// null before iterating.
        /// </summary>
        public List<cmlResInfoPdtBrand> raPdtBrand { get; set; }
        public List<cmlResInfoPdtBrandLng> raPdtBrandLng { get; set; }
    }
}
