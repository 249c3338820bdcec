/*
 * Models the product sub-class download. A wrapper holds one cmlResPdtSubClassDwn with rtCode and
 * rtDesc strings. The payload lists sub-class rows, which carry an agency code, and per-language
 * rows that share rtSclCode with them.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.ProductFashionSubClass
{
    /// <summary>
    /// Portal's Response : Sub Class
    /// </summary>
    public class cmlResInfoPdtSubClass
    {
        public string rtSclCode { get; set; }
        public string rtAgnCode { get; set; }
        /*Common*/
        public global::System.Nullable<global::System.DateTime> rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        /// <summary>
        /// The created and last-updated timestamps are nullable and may be null.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }
    }

    public class cmlResInfoPdtSubClassLng
    {
        public string rtSclCode { get; set; }
        /// <summary>
        /// The language ID is a long here, whereas brand, colour and size language rows declare it
        /// as int.
        /// </summary>
        public long rnLngID { get; set; }
        public string rtSclName { get; set; }
        public string rtSclRmk { get; set; }
    }

    public class cmlResItemOfcmlResPdtSubClassDwn
    {
        public cmlResPdtSubClassDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }

    public class cmlResPdtSubClassDwn
    {
        /// <summary>
        /// Neither list is initialized, so each stays null until it is set; guard against null
        /// before enumeration.
        /// </summary>
        public List<cmlResInfoPdtSubClass> raPdtSubClass { get; set; }
        public List<cmlResInfoPdtSubClassLng> raPdtSubClassLng { get; set; }
    }
}
