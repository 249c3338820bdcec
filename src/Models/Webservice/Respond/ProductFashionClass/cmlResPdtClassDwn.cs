/*
 * Models the product-class download. A wrapper pairs one cmlResPdtClassDwn with rtCode and rtDesc
 * strings. The payload lists class rows, which carry an agency code, and per-language rows, which
 * share rtClsCode with them.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.ProductFashionClass
{
    public class cmlResInfoPdtClass
    {
        public string rtClsCode { get; set; } //Code
        public string rtAgnCode { get; set; } //Agency
        /*Common*/
        public global::System.Nullable<global::System.DateTime> rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        /// <summary>
        /// The created and last-updated timestamps are nullable and may come back as null.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }
    }

    public class cmlResInfoPdtClassLng
    {
        public string rtClsCode { get; set; } //Code
        /// <summary>
        /// This language ID is a long, while brand, colour and model language rows use int. Keep
        /// the declared type when copying or comparing values across these models.
        /// </summary>
        public long rnLngID { get; set; } //Language
        public string rtClsName { get; set; } //Name
        public string rtClsRmk { get; set; } //Remark
    }

    public class cmlResItemOfcmlResPdtClassDwn
    {
        public cmlResPdtClassDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }

    public class cmlResPdtClassDwn
    {
        /// <summary>
        /// Both lists stay null until set because they have no initializer.
        /// </summary>
        public List<cmlResInfoPdtClass> raPdtClass { get; set; }
        public List<cmlResInfoPdtClassLng> raPdtClassLng { get; set; }
    }
}
