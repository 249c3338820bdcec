/*
 * Models the product-department download. A wrapper holds one cmlResPdtDepartDwn with rtCode and
 * rtDesc strings. Its payload lists department rows, which carry an agency code, alongside
 * per-language rows that share rtDepCode.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.ProductFashionDepart
{
    /// <summary>
    /// Portal's Response : Department
    /// </summary>
    public class cmlResInfoPdtDepart
    {
        public string rtDepCode { get; set; }
        public string rtAgnCode { get; set; }
        /*Common*/
        public global::System.Nullable<global::System.DateTime> rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        /// <summary>
        /// Both timestamps are nullable DateTime values, so a missing date reads as null.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }
    }

    public class cmlResInfoPdtDepartLng
    {
        public string rtDepCode { get; set; }
        /// <summary>
        /// The language ID is declared as long, not int as in several other language rows. Code
        /// that compares language IDs across models must convert between the two types.
        /// </summary>
        public long rnLngID { get; set; }
        public string rtDepName { get; set; }
        public string rtDepRmk { get; set; }
    }

    public class cmlResItemOfcmlResPdtDepartDwn
    {
        public cmlResPdtDepartDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }

    public class cmlResPdtDepartDwn
    {
        /// <summary>
        /// Both lists stay null until assigned; check them before iterating.
        /// </summary>
        public List<cmlResInfoPdtDepart> raPdtDepart { get; set; }
        public List<cmlResInfoPdtDepartLng> raPdtDepartLng { get; set; }
    }
}
