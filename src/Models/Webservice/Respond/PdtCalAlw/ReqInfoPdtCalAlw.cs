using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.PdtCalAlw
{
    /// <summary>
    /// รายงานจำนวนสินค้า
    /// </summary>
    public class cmlResInfoPdtCalAlw
    {
        /// <summary>
        /// ข้อมูล HD
        /// </summary>
        public List<cmlResInfoPdtCalAlwHD> raPdtCalAlwHD { get; set; }
        /// <summary>
        /// ข้อมูล HD_L
        /// </summary>
        public List<cmlResInfoPdtCalAlwHD_L> raPdtCalAlwHD_L { get; set; }
        /// <summary>
        /// ข้อมูล DT
        /// </summary>
        public List<cmlResInfoPdtCalAlwDT> raPdtCalAlwDT { get; set; }
    }
    /// <summary>
    /// Result item ข้อมูล DT
    /// </summary>
    public class cmlResInfoPdtCalAlwDT
    {
        /// <summary>
        /// รหัสกลุ่มธุรกิจ
        /// </summary>
        public string rtAgnCode { get; set; }
        /// <summary>
        /// รหัสสาขา
        /// </summary>
        public string rtBchCode { get; set; }
        /// <summary>
        /// เลขที่เอกสาร
        /// </summary>
        public string rtPahDocNo { get; set; }
        /// <summary>
        /// ลำดับ
        /// </summary>
        public int? rnPadSeqNo { get; set; }
        /// <summary>
        /// ประเภท
        /// </summary>
        public string rtPadType { get; set; }
        /// <summary>
        /// วันในสัปดาห์
        /// </summary>
        public string rtPadDow { get; set; }
        /// <summary>
        /// วันที่เริ่มต้น
        /// </summary>
        public DateTime? rdPadDateFrm { get; set; }
        /// <summary>
        /// วันที่สิ้นสุด
        /// </summary>
        public DateTime? rdPadDateTo { get; set; }
        /// <summary>
        /// สถานะการอนุญาต
        /// </summary>
        public string rtPadStaAlw { get; set; }
        /// <summary>
        /// วัน/เวลา ที่อัพเดทล่าสุด
        /// </summary>
        public DateTime? rdLastUpdOn { get; set; }
        /// <summary>
        /// รหัสคน อัพเดทล่าสุด
        /// </summary>
        public string rtLastUpdBy { get; set; }
        /// <summary>
        /// วัน/เวลา ที่สร้าง
        /// </summary>
        public DateTime? rdCreateOn { get; set; }
        /// <summary>
        /// รหัสคน สร้าง
        /// </summary>
        public string rtCreateBy { get; set; }
    }
    /// <summary>
    /// Result item ข้อมูล HD
    /// </summary>
    public class cmlResInfoPdtCalAlwHD
    {
        /// <summary>
        /// รหัสกลุ่มธุรกิจ
        /// </summary>
        public string rtAgnCode { get; set; }
        /// <summary>
        /// รหัสสาขา
        /// </summary>
        public string rtBchCode { get; set; }
        /// <summary>
        /// เลขที่เอกสาร
        /// </summary>
        public string rtPahDocNo { get; set; }
        /// <summary>
        /// วันที่เริ่มต้น
        /// </summary>
        public DateTime? rdPahStart { get; set; }
        /// <summary>
        /// วันที่สิ้นสุด
        /// </summary>
        public DateTime? rdPahFinish { get; set; }
        /// <summary>
        /// ประเภทการอนุญาต
        /// </summary>
        public string rtPahTypeAlw { get; set; }
        /// <summary>
        /// วัน/เวลา ที่อัพเดทล่าสุด
        /// </summary>
        public DateTime? rdLastUpdOn { get; set; }
        /// <summary>
        /// รหัสคน อัพเดทล่าสุด
        /// </summary>
        public string rtLastUpdBy { get; set; }
        /// <summary>
        /// วัน/เวลา ที่สร้าง
        /// </summary>
        public DateTime? rdCreateOn { get; set; }
        /// <summary>
        /// รหัสคน สร้าง
        /// </summary>
        public string rtCreateBy { get; set; }
    }
    /// <summary>
    /// Result item ข้อมูล HD_L
    /// </summary>
    public class cmlResInfoPdtCalAlwHD_L
    {
        /// <summary>
        /// รหัสกลุ่มธุรกิจ
        /// </summary>
        public string rtAgnCode { get; set; }
        /// <summary>
        /// รหัสสาขา
        /// </summary>
        public string rtBchCode { get; set; }
        /// <summary>
        /// เลขที่เอกสาร
        /// </summary>
        public string rtPahDocNo { get; set; }

        /// <summary>
        /// รหัสภาษา (1 = ไทย , 2 = อังกฤษ , 3 = จีน , 4 = ญี่ปุ่น , 5 = เกาหลี , 6 = เวียดนาม เป็นต้น )
        /// </summary>
        public int? rnLngID { get; set; }
        /// <summary>
        /// ชื่อ
        /// </summary>
        public string rtPahName { get; set; }
        /// <summary>
        /// หมายเหตุ
        /// </summary>
        public string rtPmhRmk { get; set; }
    }
    /// <summary>
    /// Response ของ ItempofPalcmlPdtCalAlw
    /// </summary>
    public class cmlResItempofcmlPdtCalAlw
    {
        /// <summary>
        /// Holds the HD, HD_L and DT lists of the sales permission data. HD and DT rows share
        /// rtAgnCode, rtBchCode and rtPahDocNo, and that key is the only link between a header and
        /// its detail rows. HD_L rows add rnLngID, so one document can have one name row per
        /// language. A caller matching names must pick the row for the wanted language, or it will
        /// get duplicates. Each list is null when the JSON omits it, so callers must check for null
        /// before counting or looping. This is separate from an empty list, which means the service
        /// sent the key with no rows. The model reads rtCode and rtDesc together with this item but
        /// does not interpret them. Whether roItem can be trusted when rtCode reports a failure is
        /// decided by the calling code, not here.
        /// </summary>
        public cmlResInfoPdtCalAlw roItem { get; set; }
        /// <summary>
        /// รหัสข้อมูล
        /// </summary>
        public string rtCode { get; set; }
        /// <summary>
        /// คำอธิบายรหัส
        /// </summary>
        public string rtDesc { get; set; }
    }
}
