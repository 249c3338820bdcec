using System;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.CustomerOccupation
{
    /// <summary>
    /// Occupation payload: occupation rows and names per language, matched through rtOcpCode.
    /// Either list may be null.
    /// </summary>
    public class cmlResCstOcpDwn
    {
        public List<cmlResInfoCstOcp> raCstOcp { get; set; } // List<cmlResInfoCstOcp>
        public List<cmlResInfoCstOcpLng> raCstOcpLng { get; set; } // List<cmlResInfoCstOcpLng>
    }
    /// <summary>
    /// Both timestamps are nullable, so read them through HasValue.
    /// </summary>
    public class cmlResInfoCstOcp
    {
        /// <summary>
        /// รหัสอาชีพ
        /// </summary>
        public string rtOcpCode { get; set; } // string
        /// <summary>
        /// บันทึกเมื่อ
        /// </summary>
        public Nullable<global::System.DateTime> rdLastUpdOn { get; set; } // Nullable<System.DateTime>
        /// <summary>
        /// สร้างเมื่อ
        /// </summary>
        public Nullable<global::System.DateTime> rdCreateOn { get; set; } // Nullable<System.DateTime>
        /// <summary>
        /// บันทึกโดย
        /// </summary>
        public string rtLastUpdBy { get; set; } // string
        /// <summary>
        /// สร้างโดย
        /// </summary>
        public string rtCreateBy { get; set; } // string
    }
    /// <summary>
    /// rnLngID is a plain int, so an absent language reads as 0. Name and remark may be null.
    /// </summary>
    public class cmlResInfoCstOcpLng
    {
        /// <summary>
        /// รหัสอาชีพ
        /// </summary>
        public string rtOcpCode { get; set; } // string
        /// <summary>
        /// ลำดับภาษา
        /// </summary>
        public int rnLngID { get; set; } // int
        /// <summary>
        /// ชื่ออาชีพ
        /// </summary>
        public string rtOcpName { get; set; } // string
        /// <summary>
        /// หมายเหตุ
        /// </summary>
        public string rtOcpRmk { get; set; } // string
    }
    /// <summary>
    /// Envelope for the occupation download. roItem is null unless set.
    /// </summary>
    public class cmlResItemOfcmlResCstOcpDwn
    {
        public cmlResCstOcpDwn roItem { get; set; } // cmlResCstOcpDwn //Interface All Function
        public string rtCode { get; set; } // string //Code all items in List
        public string rtDesc { get; set; } // string 
    }
}
