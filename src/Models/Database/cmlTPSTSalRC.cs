/*
 * Holds one TPSTSalRC row as nullable auto-properties with no logic. It holds every column of
 * cmlTFNTCrdTopUpRC under the same names and types, plus FTAgnCode, FCXrcDep and the columns from
 * FTRsnCode onward. Copying a row into cmlTFNTCrdTopUpRC drops only those extra columns.
 */
using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTSalRC; property names are the column names.
    /// </summary>
    public class cmlTPSTSalRC
    {
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTXshDocNo { get; set; }
        /// <summary>
        /// FNXrcSeqNo, together with FTBchCode and FTXshDocNo, is the only column set that tells
        /// several rows of one document apart. Nothing here keeps it unique or in sequence.
        /// </summary>
        public int? FNXrcSeqNo { get; set; }
        public string FTRcvCode { get; set; }
        public string FTRcvName { get; set; }
        public string FTXrcRefNo1 { get; set; }
        public string FTXrcRefNo2 { get; set; }
        public DateTime? FDXrcRefDate { get; set; }
        public string FTXrcRefDesc { get; set; }
        public string FTBnkCode { get; set; }
        public string FTRteCode { get; set; }
        public decimal? FCXrcRteFac { get; set; }
        public decimal? FCXrcFrmLeftAmt { get; set; }
        public decimal? FCXrcUsrPayAmt { get; set; }
        public decimal? FCXrcDep { get; set; }
        public decimal? FCXrcNet { get; set; }
        public decimal? FCXrcChg { get; set; }
        public string FTXrcRmk { get; set; }
        public string FTPhwCode { get; set; }
        public string FTXrcRetDocRef { get; set; }
        public string FTXrcStaPayOffline { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTLastUpdBy { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public string FTCreateBy { get; set; }
        public string FTRsnCode { get; set; }
        public string FTXrcRteChg { get; set; }
        /// <summary>
        /// FCXrcRteChgFac, FCXrcRteChgAmt and FCXrcChgRnd are stored values. Nothing here computes
        /// any one of them from another, so each must be set on its own.
        /// </summary>
        public decimal? FCXrcRteChgFac { get; set; }
        public decimal? FCXrcChgRnd { get; set; }
        public decimal? FCXrcRteChgAmt { get; set; }
    }
}
