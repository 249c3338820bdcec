using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.Nation
{
    /// <summary>
    /// Response ของ Nation
    /// </summary>
    public class cmlResNationDwn
    {
        /// <summary>
        /// List รหัสข้อมูลสัญชาติ
        /// </summary>
        public List<cmlResInfoNation> raoNation { get; set; }
        /// <summary>
        /// List ชื่อสัญชาติ
        /// </summary>
        public List<cmlResInfoNationLng> raoNationLng { get; set; }
    }
    /// <summary>
    /// รหัสข้อมูลสัญชาติ
    /// </summary>
    public class cmlResInfoNation
    {
        /// <summary>
        /// รหัสสัญชาติ
        /// </summary>
        public string rtNatCode { get; set; }
        /// <summary>
        /// วัน/เวลา ที่อัพเดทล่าสุด
        /// </summary>       
        public DateTime? rdLastUpdOn { get; set; }
        /// <summary>
        /// รหัสผู้ใช้งาน
        /// </summary>
        public string rtLastUpdBy { get; set; }
        /// <summary>
        /// วัน/เวลา ที่สร้าง
        /// </summary>
        public DateTime? rdCreateOn { get; set; }
        /// <summary>
        /// ผู้สร้าง
        /// </summary>
        public string rtCreateBy { get; set; }
    }
    /// <summary>
    /// ชื่อสัญชาติ
    /// </summary>
    public class cmlResInfoNationLng
    {
        /// <summary>
        /// รหัสสัญชาติ
        /// </summary>
        public string rtNatCode { get; set; }
        /// <summary>
        /// รหัสภาษา
        /// </summary>
        public int rnLngID { get; set; }
        /// <summary>
        /// ชื่อสัญชาติ
        /// </summary>
        public string rtNatName { get; set; }
        /// <summary>
        /// หมายเหตุ
        /// </summary>
        public string rtNatRmk { get; set; }
    }
    /// <summary>
    /// Response ของ ItemofNaNationDwn
    /// </summary>
    public class cmlResItemOfcmlResNationDwn
    {
        /// <summary>
        /// return ของ cmlResNationDwn
        /// </summary>
        public cmlResNationDwn roItem { get; set; }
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
