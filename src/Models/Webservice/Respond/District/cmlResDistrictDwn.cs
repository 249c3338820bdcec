using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.District
{
    /// <summary>
    /// District download payload. raDistrinct is spelled as it stands. If the payload is bound by
    /// property name, renaming it stops those rows from arriving.
    /// </summary>
    public class cmlResDistrictDwn
    {
        public List<cmlResInfoDistrict> raDistrinct { get; set; } // List<cmlResInfoDistrict>
        public List<cmlResInfoDistrictLng> raDistrinctLng { get; set; } // List<cmlResInfoDistrictLng>
    }
    /// <summary>
    /// rnLngID is a plain int, so a row without a language reads as 0, not null.
    /// </summary>
    public class cmlResInfoDistrictLng
    {
        /// <summary>
        /// รหัสเขต
        /// </summary>
        public string rtDstCode { get; set; } // string
        /// <summary>
        /// ลำดับภาษา
        /// </summary>
        public int rnLngID { get; set; } // int
        /// <summary>
        /// ชื่อเขต
        /// </summary>
        public string rtDstName { get; set; } // string
    }
    public class cmlResItemOfcmlResDistrictDwn
    {
        public cmlResDistrictDwn roItem { get; set; } // cmlResDistrictDwn //Interface All Function
        public string rtCode { get; set; } // string //Code all items in List
        public string rtDesc { get; set; } // string 
    }
}
