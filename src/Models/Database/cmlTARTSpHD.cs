/*
 * Carries a wider set of values than cmlTARTSpDT under the same FTAgnCode, FTBchCode and
 * FTXshDocNo properties, again as plain auto-properties with no validation. Every FC property is a
 * nullable decimal, so an unset one reads null rather than 0, and code that adds them up must
 * handle null. Nothing in the class ties one of these values to another, so any total derived from
 * the others has to be computed and assigned by the caller.
 */
using System;
namespace TeldeVan.Models.Database
{
    public class cmlTARTSpHD
    {
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTXshDocNo { get; set; }
        public DateTime? FDXshDocDate { get; set; }
        /// <summary>
        /// The time is kept as a string beside the DateTime? date above, so the class neither
        /// combines nor checks the two.
        /// </summary>
        public string FTXshDocTime { get; set; }
        public DateTime? FDXshDueDate { get; set; }
        public string FTDptCode { get; set; }
        public string FTUsrCode { get; set; }
        public string FTSplCode { get; set; }
        public string FTCstCode { get; set; }
        public string FTPrdCode { get; set; }
        public string FTXshApvCode { get; set; }
        public string FTXshCtrName { get; set; }
        public long? FNXshDocPrint { get; set; }
        public decimal? FCXshTotal { get; set; }
        public decimal? FCXshWht { get; set; }
        public decimal? FCXshAfWht { get; set; }
        public decimal? FCXshInterest { get; set; }
        public decimal? FCXshDisc { get; set; }
        public decimal? FCXshAfDisc { get; set; }
        public decimal? FCXshAmt { get; set; }
        public decimal? FCXshPay { get; set; }
        public decimal? FCXshChgCredit { get; set; }
        public decimal? FCXshGnd { get; set; }
        /// <summary>
        /// This text sits beside FCXshGnd as a separate string, and the class does not derive one
        /// from the other.
        /// </summary>
        public string FTXshGndText { get; set; }
        public decimal? FCXshMnyCsh { get; set; }
        public decimal? FCXshMnyChq { get; set; }
        public decimal? FCXshMnyCrd { get; set; }
        public decimal? FCXshMnyCtf { get; set; }
        public decimal? FCXshMnySolvenix { get; set; }
        public decimal? FCXshMnyCls { get; set; }
        public decimal? FCXshMnyCxx { get; set; }
        public string FTXshStaPaid { get; set; }
        public string FTXshStaDoc { get; set; }
        public string FTXshStaPrcDoc { get; set; }
        public string FTXshRmk { get; set; }
        public string FTXshCond { get; set; }
        /// <summary>
        /// These two are int? rather than the long? used for FNXshDocPrint, so they hold only
        /// 32-bit values.
        /// </summary>
        public int? FNXshStaDocAct { get; set; }
        public int? FNXshStaRef { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTLastUpdBy { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public string FTCreateBy { get; set; }
    }
}
