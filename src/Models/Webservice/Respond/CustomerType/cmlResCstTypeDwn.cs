using System;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.CustomerType
{
    /// <summary>
    /// Customer type payload: type rows and their names per language, matched through rtCtyCode.
    /// Both lists are null unless the payload sets them.
    /// </summary>
    public class cmlResCstTypeDwn
    {
        public List<cmlResInfoCstType> raCstType { get; set; } // List<cmlResInfoCstType>
        public List<cmlResInfoCstTypeLng> raCstTypeLng { get; set; } // List<cmlResInfoCstTypeLng>
    }
    /// <summary>
    /// rtAgnCode may be null. Both timestamps are nullable and need a HasValue check before use.
    /// </summary>
    public class cmlResInfoCstType
    {
        /// <summary>
        /// รหัสประเภทลูกค้า
        /// </summary>
        public string rtCtyCode { get; set; } // string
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
    /// rnLngID is a plain int, so a missing language reads as 0. Name and remark may be null.
    /// </summary>
    public class cmlResInfoCstTypeLng
    {
        /// <summary>
        /// รหัสประเภทลูกค้า
        /// </summary>
        public string rtCtyCode { get; set; } // string
        /// <summary>
        /// ลำดับภาษา
        /// </summary>
        public int rnLngID { get; set; } // int
        /// <summary>
        /// ชื่อประเภทลูกค้า
        /// </summary>
        public string rtCtyName { get; set; } // string
        /// <summary>
        /// หมายเหตุ
        /// </summary>
        public string rtCtyRmk { get; set; } // string
    }
    /// <summary>
    /// Envelope for the customer type download. roItem is null unless set.
    /// </summary>
    public class cmlResItemOfcmlResCstTypeDwn
    {
        public cmlResCstTypeDwn roItem { get; set; } // cmlResCstTypeDwn //Interface All Function
        public string rtCode { get; set; } // string //Code all items in List
        public string rtDesc { get; set; } // string 
    }
}
