/*
 * Plain data classes with no logic. cmlResItemOfcmlResFhmPdtGroupDwn nests a cmlResFhmPdtGroupDwn
 * in roItem beside rtCode and rtDesc. That object lists cmlResInfoFhmPdtGroup rows and
 * cmlResInfoFhmPdtGroupLng rows, and both row types carry rtPgpCode.
 */
using System;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.ProductFashionGroup
{
    public class cmlResFhmPdtGroupDwn
    {
        public List<cmlResInfoFhmPdtGroup> raPdtGroup { get; set; }
        public List<cmlResInfoFhmPdtGroupLng> raPdtGroupLng { get; set; }
    }
    public class cmlResInfoFhmPdtGroup
    {
        /// <summary>
        /// rtAgnCode sits on this base row only; the per-language row cmlResInfoFhmPdtGroupLng
        /// carries rtPgpCode but has no rtAgnCode.
        /// </summary>
        public string rtPgpCode { get; set; }
        public string rtAgnCode { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }
    }
    public class cmlResInfoFhmPdtGroupLng
    {
        public string rtPgpCode { get; set; }
        public long rnLngID { get; set; }
        public string rtPgpName { get; set; }
        public string rtPgpRmk { get; set; }
    }
    public class cmlResItemOfcmlResFhmPdtGroupDwn
    {
        public cmlResFhmPdtGroupDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
