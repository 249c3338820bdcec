/*
 * Models the product-group download. A wrapper holds one cmlResPdtGrpDwn and rtCode and rtDesc
 * strings. The payload carries group rows with level, parent and chain fields, group language
 * rows, and group images. The image type is imported from the Product namespace.
 */
using System.Collections.Generic;
using TeldeVan.Models.Webservice.Respond.Product;

namespace TeldeVan.Models.Webservice.Respond.ProductGroup
{
    /// <summary>
    /// Portal's Response : Product Group
    /// </summary>
    public class cmlResInfoPdtGrp
    {
        public string rtPgpCode { get; set; }
        public string rtAgnCode { get; set; }
        /// <summary>
        /// The level is a long, while the parent and chain are plain strings. Nothing in this class
        /// checks that the three values agree with one another.
        /// </summary>
        public long rnPgpLevel { get; set; }
        public string rtPgpParent { get; set; }
        public string rtPgpChain { get; set; }

        /*Common*/
        public global::System.Nullable<global::System.DateTime> rdLastUpdOn { get; set; }
        /// <summary>
        /// Both audit timestamps are nullable.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> rdCreateOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtCreateBy { get; set; }
    }

    public class cmlResItemOfcmlResPdtGrpDwn
    {
        public cmlResPdtGrpDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }

    public class cmlResPdtGrpDwn
    {
        /// <summary>
        /// All three lists lack initializers and stay null until assigned.
        /// </summary>
        public List<cmlResInfoPdtGrp> raPdtGrp { get; set; }
        public List<cmlResInfoPdtGrpLng> raPdtGrpLng { get; set; }
        public List<cmlResInfoImgPdt> raPdtGrpImg { get; set; }
    }
}
