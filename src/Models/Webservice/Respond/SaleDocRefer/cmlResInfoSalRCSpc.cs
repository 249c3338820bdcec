/*
 * Holds one row of response data with nullable money and count fields plus creation and update
 * stamps; the System import supplies DateTime.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.SaleDocRefer
{
    public class cmlResInfoSalRCSpc
    {
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public int rnXrcSeqNo { get; set; }
        public decimal? rcXrcNet { get; set; }
        public int? rnXrcQtyMth { get; set; }
        public decimal? rcXrcAmtMth { get; set; }
        public decimal? rcXrcFee { get; set; }
        public decimal? rcXrcInterest { get; set; }
        public decimal? rcXrcAmt { get; set; }
        /// <summary>
        /// Both timestamps are nullable, so a row without them keeps null rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }
    }
}
