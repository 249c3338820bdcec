/*
 * Holds one line of values, with FCXpdAmtPay and FCXpdAmtGet as nullable decimals that read null
 * when unset.
 */
using System;
namespace TeldeVan.Models.Database
{
    public class cmlTFNTCrdTopUpPD
    {
        public string FTBchCode { get; set; }
        public string FTXshDocNo { get; set; }
        public string FTPmhDocNo { get; set; }
        public long? FNXsdSeqNo { get; set; }
        public string FTCrdCode { get; set; }
        public decimal? FCXpdAmtPay { get; set; }
        public decimal? FCXpdAmtGet { get; set; }
        public string FTXpdRef1 { get; set; }
        public string FTXpdRef2 { get; set; }
        /// <summary>
        /// A plain Int32, not nullable, so an unset quantity reads 0 rather than null.
        /// </summary>
        public Int32 FNXpdQty { get; set; }
    }
}
