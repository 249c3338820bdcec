using System;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Card
{
    /// <summary> สำหรับรับข้อมูล Card Type </summary>
    public class cmlResCardType
    {
        /// <summary> Type Of Advance Term </summary>
        public string ptCrdType { get; set; }
        /// <summary> Data Type </summary>
        public List<cmlResDataType> poDataType { get; set; }
    }

    /// <summary>
    /// Unlike most amounts in these replies, pcTypeValue is a non-nullable decimal, so a missing
    /// balance reads as 0. The codes here arrive as text.
    /// </summary>
    public class cmlResDataType
    {
        /// <summary> Value Of Term</summary>
        public string ptTypeCode { get; set; }
        /// <summary> Value Of Advance Description Of Term</summary>
        public string ptTypeName { get; set; }
        /// <summary> Value Of Balance</summary>
        public decimal pcTypeValue { get; set; }
    }

}
