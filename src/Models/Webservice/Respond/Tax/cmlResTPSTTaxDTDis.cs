/*
 * Holds one Dis or Chg entry attached to a tax detail line. The entry is found through rtBchCode,
 * rtXshDocNo and rnXsdSeqNo, and carries its text, type, value, net amount and insert date.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Tax
{
    public class cmlResTPSTTaxDTDis
    {
        #region Data Model
        public String rtBchCode { get; set; }
        public String rtXshDocNo { get; set; }
        /// <summary>
        /// Nullable here, while cmlResTPSTTaxDT.rnXsdSeqNo is a plain Int32, so check HasValue
        /// before matching rows.
        /// </summary>
        public Int32? rnXsdSeqNo { get; set; }
        public DateTime? rdXddDateIns { get; set; }
        public Int32? rnXddStaDis { get; set; }
        public String rtXddDisChgTxt { get; set; }
        public String rtXddDisChgType { get; set; }
        public Decimal? rcXddNet { get; set; }
        public Decimal? rcXddValue { get; set; }
        public String rtXddRefCode { get; set; }
        #endregion
    }
}
