using System;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Card
{
    /// <summary> สำหรับรับข้อมูล การ Download ข้อมูล Card </summary>
    public class cmlResCard
    {
        /// <summary> Result ของ Action ว่า Success or Fail </summary>
        public string rtCode { get; set; }
        /// <summary> ข้อความที่ API Return </summary>
        public string rtDesc { get; set; }
        /// <summary> Queue Name </summary>
        public string rtQueueName { get; set; }
        /// <summary> Card Number </summary>
        public string rtCardNo { get; set; }
    }
}
