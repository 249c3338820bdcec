using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.PdtPremium
{
    /// <summary>
    /// ข้อมูลรายการใบจองสินค่า model 
    /// </summary>
    public class cmlResBkpPdtPremium
    {
        /// <summary>
        ///     ประเภทการจอง (รหัสพรีเมี่ยม)
        /// </summary>
        public string rtBkpType { get; set; }

        /// <summary>
        ///     รายการของใบจองสินค่า
        /// </summary>
        public List<cmlResTCNTBookingPrcDT> raBookingPrcDT { get; set; }
    }

    /// <summary>
    /// ข้อมูลรายการใบจองสินค่า
    /// </summary>
    public class cmlResTCNTBookingPrcDT
    {
        /// <summary>
        ///     รหัสกลุ่มธุรกิจ
        /// </summary>
        public string rtAgnCode { get; set; }
        /// <summary>
        ///     รหัสสาขา
        /// </summary>
        public string rtBchCode { get; set; }
        /// <summary>
        ///     ประเภทการจอง
        /// </summary>
        public string rtBkpType { get; set; }
        /// <summary>
        ///     เลขที่เอกสาร
        /// </summary>
        public string rtBkpRef1 { get; set; }
        /// <summary>
        ///     ลำดับ
        /// </summary>
        public long? rnBkdSeq { get; set; }
        /// <summary>
        ///     รหัสสินค้า
        /// </summary>
        public string rtPdtCode { get; set; }
        /// <summary>
        ///     จำนวนจอง
        /// </summary>
        public decimal? rcBkdQty { get; set; }
        /// <summary>
        ///     จำนวนที่รับ
        /// </summary>
        public decimal? rcBkdQtyRcv { get; set; }
        /// <summary>
        ///     วัน/เวลา ที่อัพเดทล่าสุด
        /// </summary>
        public DateTime? rdLastUpdOn { get; set; }
        /// <summary>
        ///     ชื่อคน อัพเดทล่าสุด
        /// </summary>
        public string rtLastUpdBy { get; set; }
        /// <summary>
        ///     วัน/เวลา ที่สร้าง
        /// </summary>
        public DateTime? rdCreateOn { get; set; }
        /// <summary>
        /// ชื่อผู้สร้าง
        /// </summary>
        public string rtCreateBy { get; set; }
        /// <summary>
        ///     รหัสเครื่องจุดขาย
        /// </summary>
        public string rtPosCode { get; set; }
        /// <summary>
        /// หมายเลขอ้างอิง
        /// </summary>
        public string rtBkdDocRef { get; set; }
        /// <summary>
        ///     ชือ่เครื่องจุดขาย
        /// </summary>
        public string rtPosName { get; set; }
    }
}
