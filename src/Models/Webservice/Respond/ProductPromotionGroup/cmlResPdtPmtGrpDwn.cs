/*
 * Models the promotion-group download. A wrapper holds one cmlResPdtPmtGrpDwn plus rtCode and
 * rtDesc strings. The payload carries promotion-group rows and per-language rows, both of which
 * hold rtPmgCode.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.ProductPromotionGroup
{
    public class cmlResInfoPdtPmtGrp
    {
        public string rtPmgCode { get; set; }
        /*Common*/
        public global::System.Nullable<global::System.DateTime> rdLastUpdOn { get; set; }
        /// <summary>
        /// The audit timestamps are nullable, so a row may carry no created or updated date.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> rdCreateOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtCreateBy { get; set; }
    }

    public class cmlResInfoPdtPmtGrpLng
    {
        public string rtPmgCode { get; set; }
        public int rnLngID { get; set; }
        public string rtPmgName { get; set; }
        public string rtPmgRmk { get; set; }
    }

    public class cmlResItemOfcmlResPdtPmtGrpDwn
    {
        public cmlResPdtPmtGrpDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }

    public class cmlResPdtPmtGrpDwn
    {
        /// <summary>
        /// Both lists stay null until set because they have no initializer.
        /// </summary>
        public List<cmlResInfoPdtPmtGrp> raPdtPmtGrp { get; set; }
        public List<cmlResInfoPdtPmtGrpLng> raPdtPmtGrpLng { get; set; }
    }
}
