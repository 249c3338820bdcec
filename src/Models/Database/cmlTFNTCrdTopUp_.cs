/*
 * Holds one record as nullable ids, amounts and status strings. Nothing in the class relates
 * FNTxnIDRef to FNTxnID or checks the four FCTxn amounts against one another.
 */
using System;

namespace TeldeVan.Models.Database
{
    public class cmlTFNTCrdTopUp_
    {
        public long? FNTxnID { get; set; }
        public string FTTxnDocType { get; set; }
        public DateTime? FDTxnDocDate { get; set; }
        public string FTBchCode { get; set; }
        public string FTTxnDocNoRef { get; set; }
        public string FTCrdCode { get; set; }
        public string FTShpCode { get; set; }
        public string FTTxnPosCode { get; set; }
        public decimal? FCTxnCrdValue { get; set; }
        public decimal? FCTxnValue { get; set; }
        public decimal? FCTxnPmt { get; set; }
        public decimal? FCTxnNoRfn { get; set; }
        public long? FNTxnIDRef { get; set; }
        /// <summary>
        /// These status values are strings, so any allowed values are fixed by the code that sets
        /// them.
        /// </summary>
        public string FTTxnStaPrc { get; set; }
        public string FTTxnStaCancel { get; set; }
        public string FTUsrCode { get; set; }
    }
}
