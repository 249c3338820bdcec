/*
 * Holds one TPSTVoidDT row as settable properties with no logic. Beside FTAgnCode and FTBchCode it
 * carries the int? values FNVidNo and FNXidSeqNo. The FTXihDocNo and FTXihDocType it stores are
 * plain strings.
 */
using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTVoidDT; property names are the column names.
    /// </summary>
    public class cmlTPSTVoidDT
    {
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public int? FNVidNo { get; set; }
        public int? FNXidSeqNo { get; set; }
        public string FTVidType { get; set; }
        public string FTRsnCode { get; set; }
        public string FTXihDocNo { get; set; }
        public string FTXihDocType { get; set; }
        /// <summary>
        /// Date and time are split: FDXihDocDate is DateTime? while FTXihDocTime is a string.
        /// Rebuilding a single moment means parsing the text and adding it to the date, and either
        /// part may be null on its own.
        /// </summary>
        public DateTime? FDXihDocDate { get; set; }
        public string FTXihDocTime { get; set; }
        public string FTPdtCode { get; set; }
        public string FTXidPdtName { get; set; }
        public string FTPunCode { get; set; }
        public decimal? FCXidFactor { get; set; }
        public string FTXidBarCode { get; set; }
        public string FTSrnCode { get; set; }
        public string FTXidVatType { get; set; }
        public string FTVatCode { get; set; }
        public decimal? FCXidVatRate { get; set; }
        public string FTXidSaleType { get; set; }
        public decimal? FCXidSalePrice { get; set; }
        /// <summary>
        /// FCXidQty, FCXidQtyAll, FCXidQtySet, FCXidQtyLef and FCXidQtyRfn are independent decimal?
        /// values. The type keeps no relation among them, so changing one leaves the others as they
        /// were.
        /// </summary>
        public decimal? FCXidQty { get; set; }
        public decimal? FCXidSetPrice { get; set; }
        public decimal? FCXidB4DisChg { get; set; }
        public decimal? FCXidQtyAll { get; set; }
        public decimal? FCXidNet { get; set; }
        public decimal? FCXidNetTotal { get; set; }
        public decimal? FCXidVat { get; set; }
        public decimal? FCXidVatable { get; set; }
        public decimal? FCXidCostIn { get; set; }
        public decimal? FCXidCostEx { get; set; }
        public string FTXidStaPdt { get; set; }
        public decimal? FCXidQtyLef { get; set; }
        public decimal? FCXidQtyRfn { get; set; }
        public string FTXidStaPrcStk { get; set; }
        public int? FNXidPdtLevel { get; set; }
        public string FTXidPdtParent { get; set; }
        public decimal? FCXidQtySet { get; set; }
        public string FTPdtStaSet { get; set; }
        public string FTXidRmk { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTLastUpdBy { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public string FTCreateBy { get; set; }
    }
}
