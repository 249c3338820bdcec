/*
 * Holds one TPSTSalDT row as nullable auto-properties with no calculation. Every value is stored
 * exactly as given, and no column updates when another changes.
 */
using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTSalDT; property names are the column names.
    /// </summary>
    public class cmlTPSTSalDT
    {
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTXshDocNo { get; set; }
        /// <summary>
        /// FNXsdSeqNo, together with FTBchCode and FTXshDocNo, is the set of columns that
        /// cmlTPSTSalDTDis also carries, and cmlTPSTSalPD carries FNXsdSeqNo as well. Their rows
        /// can be matched to a row of this class only by comparing these values.
        /// </summary>
        public int? FNXsdSeqNo { get; set; }
        public string FTPdtCode { get; set; }
        public string FTXsdPdtName { get; set; }
        public string FTPunCode { get; set; }
        public string FTPunName { get; set; }
        public decimal? FCXsdFactor { get; set; }
        public string FTXsdBarCode { get; set; }
        public string FTSrnCode { get; set; }
        public string FTPplCode { get; set; }
        public string FTXsdVatType { get; set; }
        public string FTVatCode { get; set; }
        public decimal? FCXsdVatRate { get; set; }
        public string FTXsdSaleType { get; set; }
        public decimal? FCXsdSalePrice { get; set; }
        /// <summary>
        /// Quantities are decimal?, so a value such as 0.5 keeps its exact digits. Nothing here
        /// derives FCXsdQtyAll from FCXsdQty and FCXsdFactor, so each holds whatever the writer
        /// set.
        /// </summary>
        public decimal? FCXsdQty { get; set; }
        public decimal? FCXsdQtyAll { get; set; }
        public decimal? FCXsdSetPrice { get; set; }
        public decimal? FCXsdAmtB4DisChg { get; set; }
        public string FTXsdDisChgTxt { get; set; }
        public decimal? FCXsdDis { get; set; }
        public decimal? FCXsdChg { get; set; }
        public decimal? FCXsdNet { get; set; }
        public decimal? FCXsdNetAfHD { get; set; }
        public decimal? FCXsdVat { get; set; }
        public decimal? FCXsdVatable { get; set; }
        public decimal? FCXsdWhtAmt { get; set; }
        public string FTXsdWhtCode { get; set; }
        public decimal? FCXsdWhtRate { get; set; }
        public decimal? FCXsdCostIn { get; set; }
        public decimal? FCXsdCostEx { get; set; }
        public string FTXsdStaPdt { get; set; }
        public decimal? FCXsdQtyLef { get; set; }
        public decimal? FCXsdQtyRfn { get; set; }
        public string FTXsdStaPrcStk { get; set; }
        public string FTXsdStaAlwDis { get; set; }
        /// <summary>
        /// FNXsdPdtLevel and FTXsdPdtParent are stored values only. No collection or object
        /// reference links one row to another, so any grouping of rows has to be built by the
        /// caller from these values.
        /// </summary>
        public int? FNXsdPdtLevel { get; set; }
        public string FTXsdPdtParent { get; set; }
        public decimal? FCXsdQtySet { get; set; }
        public string FTPdtStaSet { get; set; }
        public string FTXsdRmk { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTLastUpdBy { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public string FTCreateBy { get; set; }
        public string FTWahCode { get; set; }
    }
}
