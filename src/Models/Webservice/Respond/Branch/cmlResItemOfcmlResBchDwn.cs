using System;

namespace TeldeVan.Models.Webservice.Respond.Branch
{
    /// <summary> Class Item Of Download สาขา สำหรับรับ API </summary>
    public class cmlResItemOfcmlResBchDwn
    {
        /// <summary> ข้อมูล Branch </summary>
        public cmlResBchDwn roItem { get; set; }

        /// <summary> API Result ของ Action ว่า Success or Fail </summary>
        public string rtCode { get; set; }

        /// <summary> ข้อความที่ API Return </summary>
        public string rtDesc { get; set; }
    }
}
