using System;

namespace TeldeVan.Models.Webservice.Respond.Card
{
    /// <summary> สำหรับรับข้อมูล การ Download ข้อมูล Card </summary>
    public class cmlResItemOfcmlResCardDwn
    {
        /// <summary> ข้อมูลที่ Down มาได้จาก Card </summary>
        public cmlResCardDwn roItem { get; set; }
        /// <summary> Result ของ Action ว่า Success or Fail </summary>
        public string rtCode { get; set; }
        /// <summary> ข้อความที่ API Return </summary>
        public string rtDesc { get; set; }
    }
}
