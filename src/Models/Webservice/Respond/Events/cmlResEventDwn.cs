using System;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Events
{
    /// <summary>
    /// Event download payload: header rows, header names per language, detail rows and detail names
    /// per language. Each list has no initializer, so it stays null unless the payload sets it.
    /// </summary>
    public class cmlResEventDwn
    {
        public List<cmlResInfoEventHD> raEvnHD { get; set; } // List<cmlResInfoEventHD>
        public List<cmlResInfoEventHDLng> raEvnHDLng { get; set; } // List<cmlResInfoEventHDLng>
        public List<cmlResInfoEventDT> raEvnDT { get; set; } // List<cmlResInfoEventDT>
        public List<cmlResInfoEventDTLng> raEvnDTLng { get; set; } // List<cmlResInfoEventDTLng>
    }
    /// <summary>
    /// Ties to a detail row through rtEvhCode plus rnEvdSeqNo, and to a language through rnLngID.
    /// Here rnLngID is a nullable long, unlike the plain int on the other name types, so check it
    /// before use.
    /// </summary>
    public class cmlResInfoEventDTLng
    {
        /// <summary>
        /// รหัสกิจกรรม
        /// </summary>
        public string rtEvhCode { get; set; } // string
        /// <summary>
        /// ลำดับการเเจ้ง
        /// </summary>
        public Nullable<int> rnEvdSeqNo { get; set; } // Nullable<int>
        /// <summary>
        /// สานภาษา
        /// </summary>
        public Nullable<long> rnLngID { get; set; } // Nullable<long>
        /// <summary>
        /// ชื่อกิจกรรม
        /// </summary>
        public string rtEvdName { get; set; } // string
    }
    /// <summary>
    /// rtEvhStaActive is text, so compare the status as a string, not a number. Both timestamps are
    /// nullable and may come back empty.
    /// </summary>
    public class cmlResInfoEventHD
    {
        /// <summary>
        /// รหัสกิจกรรม
        /// </summary>
        public string rtEvhCode { get; set; } // string
        /// <summary>
        /// สถานะการใข้งาน 1 : ใช้งาน 2 : ไม่ใชงาน 
        /// </summary>
        public string rtEvhStaActive { get; set; } // string
        /// <summary>
        /// บันทึกเมื่อ
        /// </summary>
        public Nullable<global::System.DateTime> rdLastUpdOn { get; set; } // Nullable<System.DateTime>
        /// <summary>
        /// บันทึกโดย
        /// </summary>
        public string rtLastUpdBy { get; set; } // string
        /// <summary>
        /// สร้างเมื่อ
        /// </summary>
        public Nullable<global::System.DateTime> rdCreateOn { get; set; } // Nullable<System.DateTime>
        /// <summary>
        /// สร้างโดย
        /// </summary>
        public string rtCreateBy { get; set; } // string
    }
    /// <summary>
    /// Header names per language, matched to cmlResInfoEventHD through rtEvhCode. rnLngID is a
    /// nullable long here as well.
    /// </summary>
    public class cmlResInfoEventHDLng
    {
        /// <summary>
        /// รหัสกิจกรรม
        /// </summary>
        public string rtEvhCode { get; set; } // string
        /// <summary>
        /// สานภาษา
        /// </summary>
        public Nullable<long> rnLngID { get; set; } // Nullable<long>
        /// <summary>
        /// ชื่อกิจกรรม
        /// </summary>
        public string rtEvhName { get; set; } // string
        /// <summary>
        /// หมายเหตุ
        /// </summary>
        public string rtEvhRmk { get; set; } // string
    }
    /// <summary>
    /// Envelope for the event download. roItem is null unless set, so check it before reading any
    /// list.
    /// </summary>
    public class cmlResItemOfcmlResEventDwn
    {
        public cmlResEventDwn roItem { get; set; } // cmlResEventDwn //Interface All Function
        public string rtCode { get; set; } // string //Code all items in List
        public string rtDesc { get; set; } // string 
    }
}
