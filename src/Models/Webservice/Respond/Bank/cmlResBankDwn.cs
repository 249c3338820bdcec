using System;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Bank
{
    /// <summary>
    /// Bank payload: bank rows and names per language, matched through rtBnkCode. Both lists are
    /// null unless the payload sets them.
    /// </summary>
    public class cmlResBankDwn
    {
        public List<cmlResInfoBank> raBank { get; set; } // List<cmlResInfoBank>
        public List<cmlResInfoBankLng> raBankLng { get; set; } // List<cmlResInfoBankLng>
    }
    /// <summary>
    /// Both timestamps are nullable and need a HasValue check before use.
    /// </summary>
    public class cmlResInfoBank
    {
        /// <summary>
        /// รหัสธนาคาร
        /// </summary>
        public string rtBnkCode { get; set; } // string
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
    public class cmlResInfoBankLng
    {
        /// <summary>
        /// รหัสธนาคาร
        /// </summary>
        public string rtBnkCode { get; set; } // string
        /// <summary>
        /// ลำดับภาษา
        /// </summary>
        public int rnLngID { get; set; } // int
        /// <summary>
        /// ชื่อธนาคาร
        /// </summary>
        public string rtBnkName { get; set; } // string
        /// <summary>
        /// หมายเหตุ
        /// </summary>
        public string rtBnkRmk { get; set; } // string
    }
}
