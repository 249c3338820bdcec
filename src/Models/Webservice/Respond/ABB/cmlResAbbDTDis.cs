/*
 * Reply row without behaviour that carries the same rtAgnCode, rtBchCode, rtXshDocNo and
 * rnXsdSeqNo fields as cmlResAbbDT. All of its value fields are nullable.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.ABB
{
    public class cmlResAbbDTDis
    {
        public string rtAgnCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public int? rnXsdSeqNo { get; set; }
        public DateTime? rdXddDateIns { get; set; }
        /// <summary>
        /// An int, unlike the string status fields on the other ABB rows, and nullable like every
        /// value field here.
        /// </summary>
        public int? rnXddStaDis { get; set; }
        public string rtXddDisChgTxt { get; set; }
        public string rtXddDisChgType { get; set; }
        public decimal? rcXddNet { get; set; }
        public decimal? rcXddValue { get; set; }
        public string rtXddRefCode { get; set; }
        public string rtDisCode { get; set; }
        public string rtRsnCode { get; set; }
        public string rtXddRmk { get; set; }
    }
}
