/*
 * Holds one TFNMRcv row: two decimal? members, two int? members, two DateTime? members and strings
 * for everything else, each starting null. The string members are never parsed or validated here,
 * so their allowed values are set only by whatever fills and reads the row.
 */
using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TFNMRcv: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTFNMRcvTmp
    {
        /// <summary>
        /// FCRcvPayMax and FCRcvPayMin are independent decimal? values. No check keeps the min at
        /// or below the max, and either can be null.
        /// </summary>
        public decimal? FCRcvPayMax { get; set; }
        public decimal? FCRcvPayMin { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        /// <summary>
        /// FNRcvQtyCopy and FNRcvQtySlip accept 0 and negative values as well as null.
        /// </summary>
        public int? FNRcvQtyCopy { get; set; }
        public int? FNRcvQtySlip { get; set; }
        public string FTAgnCode { get; set; }
        public string FTAppStaAlwCancel { get; set; }
        public string FTAppStaAlwRet { get; set; }
        public string FTAppStaPayLast { get; set; }
        public string FTCreateBy { get; set; }
        public string FTFmtCode { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTRcv4ChkOut { get; set; }
        public string FTRcv4Ret { get; set; }
        public string FTRcvCode { get; set; }
        public string FTRcvRefDoc { get; set; }
        public string FTRcvRefEdc { get; set; }
        public string FTRcvRefExt { get; set; }
        public string FTRcvRefID { get; set; }
        public string FTRcvRefRate { get; set; }
        public string FTRcvStaAllRte { get; set; }
        public string FTRcvStaAlwAccPoint { get; set; }
        public string FTRcvStaAlwDrawer { get; set; }
        public string FTRcvStaCshOrCrd { get; set; }
        public string FTRcvStaReason { get; set; }
        public string FTRcvStaReqSign { get; set; }
        public string FTRcvStaShwInSlip { get; set; }
        public string FTRcvStaShwSum { get; set; }
        public string FTRcvStaUse { get; set; }
    }
}
