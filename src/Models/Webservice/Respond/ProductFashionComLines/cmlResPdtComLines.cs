/*
 * Plain data classes with no logic. cmlResItemOfcmlResFhmPdtComLinesDwn wraps one
 * cmlResFhmPdtComLinesDwn in roItem next to rtCode and rtDesc. That object holds two lists, one of
 * base rows and one of per-language rows, and both row types carry rtCmlCode.
 */
using System;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.ProductFashionComLines
{
    public class cmlResFhmPdtComLinesDwn
    {
        public List<cmlResInfoFhmPdtComLines> raPdtComLines { get; set; }
        public List<cmlResInfoFhmPdtComLinesLng> raPdtComLinesLng { get; set; }
    }
    public class cmlResInfoFhmPdtComLines
    {
        public string rtCmlCode { get; set; }
        public string rtAgnCode { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }

    }
    public class cmlResInfoFhmPdtComLinesLng
    {
        public string rtCmlCode { get; set; }
        /// <summary>
        /// rnLngID is a non-nullable long here, unlike the int used in the Pos language classes, so
        /// it reads 0 when unset.
        /// </summary>
        public long rnLngID { get; set; }
        public string rtCmlName { get; set; }
        public string rtCmlRmk { get; set; }
    }
    public class cmlResItemOfcmlResFhmPdtComLinesDwn
    {
        public cmlResFhmPdtComLinesDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
