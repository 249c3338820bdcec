/*
 * Holds one TPSTWhTaxDT line as settable properties. It shares most columns with cmlTPSTTaxDT but
 * adds FTXsdWhType and has no FTAgnCode, FCXsdSalePrice or FCXsdDis. Its value-type columns are
 * nullable.
 */
using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTWhTaxDT; property names are the column names.
    /// </summary>
    public class cmlTPSTWhTaxDT
    {
        public decimal? FCXsdFactor { get; set; }
        public decimal? FCXsdNet { get; set; }
        public decimal? FCXsdQty { get; set; }
        public decimal? FCXsdQtyAll { get; set; }
        public decimal? FCXsdSetPrice { get; set; }
        public decimal? FCXsdVat { get; set; }
        public decimal? FCXsdVatable { get; set; }
        public decimal? FCXsdVatRate { get; set; }
        /// <summary>
        /// FCXsdWhtAmt and FCXsdWhtRate are stored as independent decimal? values. Nothing here
        /// derives one from the other or from FCXsdNet, so updating one leaves the other unchanged.
        /// </summary>
        public decimal? FCXsdWhtAmt { get; set; }
        public decimal? FCXsdWhtRate { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public int? FNXsdSeqNo { get; set; }
        public string FTBchCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPdtCode { get; set; }
        public string FTPunCode { get; set; }
        public string FTPunName { get; set; }
        public string FTVatCode { get; set; }
        public string FTXsdBarCode { get; set; }
        public string FTXsdPdtName { get; set; }
        public string FTXsdRmk { get; set; }
        public string FTXsdSaleType { get; set; }
        public string FTXsdVatType { get; set; }
        public string FTXsdWhtCode { get; set; }
        public string FTXsdWhType { get; set; }
        public string FTXshDocNo { get; set; }
    }
}
