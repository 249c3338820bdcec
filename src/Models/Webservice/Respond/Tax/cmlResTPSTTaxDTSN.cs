/*
 * Holds one serial or batch entry for a tax detail line. It is tied to that line through
 * rtBchCode, rtXshDocNo and rnXsdSeqNo.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Tax
{
    public class cmlResTPSTTaxDTSN
    {
        #region Data Model
        public String rtBchCode { get; set; }
        public String rtXshDocNo { get; set; }
        /// <summary>
        /// Non-nullable, so an absent sequence number becomes 0.
        /// </summary>
        public Int32 rnXsdSeqNo { get; set; }
        public String rtPdtSerial { get; set; }
        public String rtXsdStaRet { get; set; }
        public String rtPdtBatchID { get; set; }
        public Decimal? rcXsdQty { get; set; }
        #endregion
    }
}
