/*
 * Models the product DCS download. A wrapper holds one cmlResPdtDCSDwn and rtCode and rtDesc
 * strings. The payload pairs a DCS row list with a per-language list keyed by rtDcsCode.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.ProductFashionDCS
{
    public class cmlResInfoPdtDCSLng
    {
        public string rtDcsCode { get; set; } //Code
        /// <summary>
        /// The language ID is an int here, unlike the long used by the class and department
        /// language rows.
        /// </summary>
        public int rnLngID { get; set; } //Language
        public string rtDcsName { get; set; } //Name 
        public string rtDcsRmk { get; set; } //Remark
    }

    public class cmlResItemOfcmlResPdtDCSDwn
    {
        public cmlResPdtDCSDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }

    public class cmlResPdtDCSDwn
    {
        public List<cmlResInfoPdtDCS> raPdtDCS { get; set; }
        public List<cmlResInfoPdtDCSLng> raPdtDCSLng { get; set; }
    }
}
