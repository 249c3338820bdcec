/*
 * Models the price-list download. A wrapper holds one cmlResPdtPriListDwn with rtCode and rtDesc
 * strings. The payload keeps price-list rows and their per-language rows in two lists, and both
 * row types share rtPplCode.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.ProductPriceList
{
    public class cmlResInfoPdtPriList
    {
        public string rtPplCode { get; set; }
        /*Common*/
        public global::System.Nullable<global::System.DateTime> rdLastUpdOn { get; set; }
        /// <summary>
        /// Both timestamps are nullable DateTime values and may be null.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> rdCreateOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtCreateBy { get; set; }
    }

    public class cmlResInfoPdtPriListLng
    {
        public string rtPplCode { get; set; }
        public int rnLngID { get; set; }
        public string rtPplName { get; set; }
        public string rtPplRmk { get; set; }
    }

    public class cmlResItemOfcmlResPdtPriListDwn
    {
        public cmlResPdtPriListDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }

    public class cmlResPdtPriListDwn
    {
        /// <summary>
        /// Neither list has an initializer, so each stays null until assigned; check before
        /// iterating.
        /// </summary>
        public List<cmlResInfoPdtPriList> raPdtPriList { get; set; }
        public List<cmlResInfoPdtPriListLng> raPdtPriListLng { get; set; }
    }
}
