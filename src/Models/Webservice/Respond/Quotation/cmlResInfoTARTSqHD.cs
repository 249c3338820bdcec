/*
 * Holds one TARTSqHD row as settable properties with no logic. Every value type is nullable, so
 * absent fields stay null. None of the decimal totals is checked or recomputed against the others,
 * so reading rcXshGrand returns exactly what was set.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Quotation
{
    /// <summary>
    /// One TARTSqHD row of the download reply.
    /// </summary>
    public class cmlResInfoTARTSqHD
    {
        public string rtAgnCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        /// <summary>
        /// The document date is a DateTime?, while rtXshDocTime is a separate string, so the string
        /// must be parsed before the two can be combined into one moment.
        /// </summary>
        public DateTime? rdXshDocDate { get; set; }
        public string rtXshDocTime { get; set; }
        public DateTime? rdXshDueDate { get; set; }
        public string rtDptCode { get; set; }
        public string rtUsrCode { get; set; }
        public string rtSplCode { get; set; }
        public string rtCstCode { get; set; }
        public string rtPrdCode { get; set; }
        public string rtXshApvCode { get; set; }
        public string rtXshCtrName { get; set; }
        /// <summary>
        /// rnXshDocPrint is Int64?, wider than the int? field of the same name on cmlResInfoSalHD.
        /// Copying across needs a cast, which wraps above 2,147,483,647, or throws in a checked
        /// context.
        /// </summary>
        public Int64? rnXshDocPrint { get; set; }
        /// <summary>
        /// Summing these decimal? fields propagates null: rcXshTotal + rcXshDisc is null when
        /// either one is missing, so 100 + null gives null.
        /// </summary>
        public decimal? rcXshTotal { get; set; }
        public decimal? rcXshWht { get; set; }
        public decimal? rcXshAfWht { get; set; }
        public decimal? rcXshInterest { get; set; }
        public decimal? rcXshDisc { get; set; }
        public decimal? rcXshAfDisc { get; set; }
        public decimal? rcXshAmt { get; set; }
        public decimal? rcXshPay { get; set; }
        public decimal? rcXshChgCredit { get; set; }
        public decimal? rcXshGnd { get; set; }
        public string rtXshGndText { get; set; }
        public decimal? rcXshMnyCsh { get; set; }
        public decimal? rcXshMnyChq { get; set; }
        public decimal? rcXshMnyCrd { get; set; }
        public decimal? rcXshMnyCtf { get; set; }
        public decimal? rcXshMnySolvenix { get; set; }
        public decimal? rcXshMnyCls { get; set; }
        public decimal? rcXshMnyCxx { get; set; }
        public string rtXshStaPaid { get; set; }
        public string rtXshStaDoc { get; set; }
        public string rtXshStaApv { get; set; }
        public string rtXshVATInOrEx { get; set; }
        public string rtXshCshOrCrd { get; set; }
        public decimal? rcXshGrand { get; set; }
        public decimal? rcXshVat { get; set; }
        public decimal? rcXshVatable { get; set; }
        public string rtXshStaPrcDoc { get; set; }
        public string rtXshRmk { get; set; }
        public string rtXshCond { get; set; }
        public int? rnXshStaDocAct { get; set; }
        public int? rnXshStaRef { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }
    }
}
