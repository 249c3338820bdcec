/*
 * Holds one TFNTCrdTopUpHD row as nullable auto-properties with no logic. It carries no list of
 * cmlTFNTCrdTopUpDT or cmlTFNTCrdTopUpRC rows, so those rows can be matched to this one only by
 * FTBchCode together with FTXshDocNo.
 */
using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TFNTCrdTopUpHD; property names are the column names.
    /// </summary>
    public class cmlTFNTCrdTopUpHD
    {
        public string FTBchCode { get; set; }
        public string FTShfCode { get; set; }
        public string FTXshDocNo { get; set; }
        public int? FNXshDocType { get; set; }
        public DateTime? FDXshDocDate { get; set; }
        public string FTShpCode { get; set; }
        public string FTPosCode { get; set; }
        public int? FNSdtSeqNo { get; set; }
        public string FTUsrCode { get; set; }
        public string FTSpnCode { get; set; }
        public string FTXshApvCode { get; set; }
        public string FTXshRefInt { get; set; }
        public DateTime? FDXshRefIntDate { get; set; }
        public int? FNXshDocPrint { get; set; }
        public decimal? FCXshTotal { get; set; }
        /// <summary>
        /// FCXshTotal and FCXshToalPmt are independent decimal? values. Nothing here sums FCXsdAmt
        /// or FCXsdAmtPmt from cmlTFNTCrdTopUpDT rows into them.
        /// </summary>
        public decimal? FCXshToalPmt { get; set; }
        public string FTXshStaDoc { get; set; }
        public string FTXshStaApv { get; set; }
        public int? FNXshStaDocAct { get; set; }
        public int? FNXshStaRef { get; set; }
        public string FTXshRmk { get; set; }
        public string FTRsnCode { get; set; }
        public string FTXshAppVer { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTLastUpdBy { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public string FTCreateBy { get; set; }
        /// <summary>
        /// FNXshCardQty is stored, not counted, so it can differ from the number of matching
        /// cmlTFNTCrdTopUpDT rows unless the writer keeps the two in step.
        /// </summary>
        public int? FNXshCardQty { get; set; }
        public string FTXshStaPrcDoc { get; set; }
    }
}
