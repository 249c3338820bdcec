/*
 * Holds one row of values under FTAgnCode, FTBchCode and FTXshDocNo plus a non-nullable
 * FNXrcSeqNo, which reads 0 until it is set. All FC properties are nullable decimals with no logic
 * relating them, so any value computed from the others must be computed and assigned by the
 * caller.
 */
using System;

namespace TeldeVan.Models.Database
{
    public class cmlTARTSpRC
    {
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTXshDocNo { get; set; }
        public long FNXrcSeqNo { get; set; }
        public string FTXphDocType { get; set; }
        public DateTime? FDXphDocDate { get; set; }
        public string FTRcvCode { get; set; }
        /// <summary>
        /// Both the code and the name are stored, as with FTBnkCode and FTBnkName, so the name is a
        /// copy held with the row rather than looked up by the class.
        /// </summary>
        public string FTRcvName { get; set; }
        public string FTXrcRefNo1 { get; set; }
        public string FTXrcRefNo2 { get; set; }
        public string FTBnkCode { get; set; }
        public string FTBnkName { get; set; }
        public string FTXrcBnkBch { get; set; }
        public DateTime? FDXrcRefDate { get; set; }
        public decimal? FCXrcChgCreditPer { get; set; }
        public decimal? FCXrcChgCreditAmt { get; set; }
        public decimal? FCXrcFAmt { get; set; }
        public decimal? FCXrcAmt { get; set; }
        public decimal? FCXrcNet { get; set; }
        public decimal? FCXrcChg { get; set; }
        public string FTXrcStaPrc { get; set; }
        public string FTXrcRmk { get; set; }
        public string FTRteCode { get; set; }
        public decimal? FCXrcRteAmt { get; set; }
        public decimal? FCXrcRteFac { get; set; }
        public string FTXrcStaChg { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTLastUpdBy { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public string FTCreateBy { get; set; }
    }
}
