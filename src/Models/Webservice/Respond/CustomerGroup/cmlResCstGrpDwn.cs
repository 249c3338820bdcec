using System;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.CustomerGroup
{
    /// <summary>
    /// Customer group payload: group rows and names per language, matched through rtCgpCode. Either
    /// list may be null.
    /// </summary>
    public class cmlResCstGrpDwn
    {
        public List<cmlResInfoCstGrp> raCstGrp { get; set; } // List<cmlResInfoCstGrp>
        public List<cmlResInfoCstGrpLng> raCstGrpLng { get; set; } // List<cmlResInfoCstGrpLng>
    }
    /// <summary>
    /// rtAgnCode may be null. Both timestamps are nullable.
    /// </summary>
    public class cmlResInfoCstGrp
    {
        /// <summary>
        /// รหัสกลุ่มลูกค้า
        /// </summary>
        public string rtCgpCode { get; set; } // string
        /// <summary>
        /// รหัสตัวแทนขาย
        /// </summary>
        public string rtAgnCode { get; set; } // string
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
    public class cmlResInfoCstGrpLng
    {
        /// <summary>
        /// รหัสกลุ่มลูกค้า
        /// </summary>
        public string rtCgpCode { get; set; } // string
        /// <summary>
        /// ลำดับภาษา
        /// </summary>
        public int rnLngID { get; set; } // int
        /// <summary>
        /// ชือกลุ่มลูกค้า
        /// </summary>
        public string rtCgpName { get; set; } // string
        /// <summary>
        /// หมายเหตุ
        /// </summary>
        public string rtCgpRmk { get; set; } // string
    }
    /// <summary>
    /// Envelope for the customer group download. roItem is null unless set.
    /// </summary>
    public class cmlResItemOfcmlResCstGrpDwn
    {
        public cmlResCstGrpDwn roItem { get; set; } // cmlResCstGrpDwn //Interface All Function
        public string rtCode { get; set; } // string //Code all items in List
        public string rtDesc { get; set; } // string 
    }
}
