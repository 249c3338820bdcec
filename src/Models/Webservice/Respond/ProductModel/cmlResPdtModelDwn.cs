/*
 * Models the product-model download. A wrapper holds one cmlResPdtModelDwn with rtCode and rtDesc
 * strings. The payload keeps model rows and per-language model rows in two lists, and both row
 * types carry rtPmoCode.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.ProductModel
{
    public class cmlResInfoPdtModel
    {
        public string rtPmoCode { get; set; }
        /*Common*/
        public global::System.Nullable<global::System.DateTime> rdLastUpdOn { get; set; }
        /// <summary>
        /// The created and updated timestamps are nullable, so either may be null.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> rdCreateOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtCreateBy { get; set; }
    }

    public class cmlResInfoPdtModelLng
    {
        public string rtPmoCode { get; set; }
        public int rnLngID { get; set; }
        public string rtPmoName { get; set; }
        public string rtPmoRmk { get; set; }
    }

    public class cmlResItemOfcmlResPdtModelDwn
    {
        public cmlResPdtModelDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }

    public class cmlResPdtModelDwn
    {
        /// <summary>
        /// These lists have no initializer and remain null until set.
        /// </summary>
        public List<cmlResInfoPdtModel> raPdtModel { get; set; }
        public List<cmlResInfoPdtModelLng> raPdtModelLng { get; set; }
    }
}
