/*
 * Models the touch-group download. A wrapper holds one cmlResPdtTouchGrpDwn with rtCode and rtDesc
 * strings. The payload carries touch-group rows with an agency code and a usage-status string,
 * per-language rows sharing rtTcgCode, and touch-group images whose type comes from the Product
 * namespace.
 */
using System.Collections.Generic;
using TeldeVan.Models.Webservice.Respond.Product;

namespace TeldeVan.Models.Webservice.Respond.ProductTouchGroup
{
    public class cmlResInfoPdtTouchGrp
    {
        public string rtTcgCode { get; set; }
        public string rtAgnCode { get; set; }
        /// <summary>
        /// The usage status is a string rather than a bool, so any check on it is a text
        /// comparison.
        /// </summary>
        public string rtTcgStaUse { get; set; }

        /*Common*/
        public global::System.Nullable<global::System.DateTime> rdLastUpdOn { get; set; }
        /// <summary>
        /// The created and updated timestamps are nullable, so either may be null.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> rdCreateOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtCreateBy { get; set; }
    }

    public class cmlResInfoPdtTouchGrpLng
    {
        public string rtTcgCode { get; set; }
        public int rnLngID { get; set; }
        public string rtTcgName { get; set; }
        public string rtTcgRmk { get; set; }
    }

    public class cmlResItemOfcmlResPdtTouchGrpDwn
    {
        public cmlResPdtTouchGrpDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }

    public class cmlResPdtTouchGrpDwn
    {
        /// <summary>
        /// None of the three lists is initialized, so each is null until set; test before
        /// iterating.
        /// </summary>
        public List<cmlResInfoPdtTouchGrp> raPdtTouchGrp { get; set; }
        public List<cmlResInfoPdtTouchGrpLng> raPdtTouchGrpLng { get; set; }
        public List<cmlResInfoImgPdt> raPdtTouchGrpImg { get; set; }
    }
}
