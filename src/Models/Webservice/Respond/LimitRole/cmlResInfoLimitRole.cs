using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LimitRole
{
    /// <summary>
    /// รหัสรายการบังคับได้สิทธิ์
    /// </summary>
    public class cmlResInfoLimitRole
    {
        /// <summary>
        /// รหัส
        /// </summary>
        public string rtLhdCode { get; set; }

        /// <summary>
        /// รหัสพนักงาน
        /// </summary>
        public string rtRolCode { get; set; }

        /// <summary>
        /// รายการบังคับอนุมัติสิทธิ์ Index
        /// </summary>
        public int? rnLimSeq { get; set; }

        /// <summary>
        /// รายการบังคับอนุมัติสิทธิ์ จำนวนน้อย
        /// </summary>
        public decimal? rcLimMin { get; set; }

        /// <summary>
        /// รายการบังคับอนุมัติสิทธิ์ จำนวนมาก
        /// </summary>
        public decimal? rcLimMax { get; set; }

        /// <summary>
        /// สถานะต้องบังคับ
        /// </summary>
        public string rtLimStaWarn { get; set; }

        /// <summary>
        /// ข้อความบังคับ
        /// </summary>
        public string rtLimMsgSpc { get; set; }

        /// <summary>
        /// Service Insert Update date/time
        /// </summary>
        public DateTime? rdLastUpdOn { get; set; }

        /// <summary>
        /// Service Insert Update name
        /// </summary>
        public string rtLastUpdBy { get; set; }

        /// <summary>
        /// Service create data date/time
        /// </summary>
        public DateTime? rdCreateOn { get; set; }

        /// <summary>
        /// Service create data name
        /// </summary>
        public string rtCreateBy { get; set; }
    }

    /// <summary>
    /// Response ของ ItemofLimitRoleDwn
    /// </summary>
    public class cmlResItemOfcmlResLimitRoleDwn
    {
        /// <summary>
        /// return ของ cmlResLimitRoleDwn
        /// </summary>
        public cmlResLimitRoleDwn roItem { get; set; }

        /// <summary>
        /// รหัสข้อมูล
        /// </summary>
        public string rtCode { get; set; }

        /// <summary>
        /// คำอธิบายรหัส
        /// </summary>
        public string rtDesc { get; set; }
    }

    /// <summary>
    /// รายการบังคับได้สิทธิ์
    /// </summary>
    public class cmlResLimitRoleDwn
    {
        /// <summary>
        /// List รายการบังคับได้สิทธิ์
        /// </summary>
        public List<cmlResInfoLimitRole> raLimRole { get; set; }
    }
}
