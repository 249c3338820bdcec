using System;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.CustomerLevel
{
    /// <summary>
    /// Level payload: level rows and names per language, matched through rtClvCode. Either list may
    /// be null.
    /// </summary>
    public class cmlResCstLevDwn
    {
        public List<cmlResInfoCstLev> raCstLev { get; set; } // List<cmlResInfoCstLev>
        public List<cmlResInfoCstLevLng> raCstLevLng { get; set; } // List<cmlResInfoCstLevLng>
    }
    /// <summary>
    /// rtLevStaAlwPnt is a text flag, compared as a string. rcLevRtePntAmt and rcLevRtePntQty are
    /// nullable decimals. Arithmetic on a null value yields null, so check HasValue before using
    /// either in a calculation.
    /// </summary>
    public class cmlResInfoCstLev
    {
        /// <summary>
        /// รหัสระดับ
        /// </summary>
        public string rtClvCode { get; set; } // string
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
        /// <summary>
        /// อนุญาติใข้คะเเนนเป็นส่วนลด
        /// </summary>
        public string rtLevStaAlwPnt { get; set; } // string
        /// <summary>
        /// อัตราเเลกคะเเนนต่อจำนวนเงินบาท
        /// </summary>
        public Nullable<decimal> rcLevRtePntAmt { get; set; } // Nullable<decimal>
        /// <summary>
        /// อัตราเเลกคะเเนนต่อจำนวนแต้ม
        /// </summary>
        public Nullable<decimal> rcLevRtePntQty { get; set; } // Nullable<decimal>
    }
    /// <summary>
    /// rnLngID is a plain int, so an absent language reads as 0.
    /// </summary>
    public class cmlResInfoCstLevLng
    {
        /// <summary>
        /// รหัสระดับ
        /// </summary>
        public string rtClvCode { get; set; } // string
        /// <summary>
        /// ลำดับภาษา
        /// </summary>
        public int rnLngID { get; set; } // int
        /// <summary>
        /// ชื่อระดับ
        /// </summary>
        public string rtClvName { get; set; } // string
        /// <summary>
        /// หมายเหตุ
        /// </summary>
        public string rtClvRmk { get; set; } // string
    }
    /// <summary>
    /// Envelope for the level download. roItem is null unless set.
    /// </summary>
    public class cmlResItemOfcmlResCstLevDwn
    {
        public cmlResCstLevDwn roItem { get; set; } // cmlResCstLevDwn //Interface All Function
        public string rtCode { get; set; } // string //Code all items in List
        public string rtDesc { get; set; } // string 
    }
}
