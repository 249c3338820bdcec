/*
 * Holds one TARTSqDTDis row. Its properties use the System type names String, Int32 and Decimal,
 * which are the same types as the keywords string, int and decimal.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Quotation
{
    /// <summary>
    /// One TARTSqDTDis row of the download reply.
    /// </summary>
    public class cmlResInfoTARTSqDTDis
    {
        public String rtBchCode { get; set; }
        public String rtXshDocNo { get; set; }
        public Int32? rnXsdSeqNo { get; set; }
        public DateTime? rdXddDateIns { get; set; }
        public Int32? rnXddStaDis { get; set; }
        public String rtXddDisChgTxt { get; set; }
        public String rtXddDisChgType { get; set; }
        /// <summary>
        /// rcXddNet and rcXddValue are separate nullable values, and nothing in this class keeps
        /// them consistent.
        /// </summary>
        public Decimal? rcXddNet { get; set; }
        public Decimal? rcXddValue { get; set; }
        public String rtXddRefCode { get; set; }
    }
}
