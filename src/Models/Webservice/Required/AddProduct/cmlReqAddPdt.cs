/*
 * Request models for the product-adding service. cmlReqAddPdt groups location codes with separate
 * lists of products, language rows, barcodes, pack sizes, cost averages and images, and
 * cmlReqSchPdt carries search fields. The list rows refer to a product through FTPdtCode and the
 * nullable FNPdtID. cmlTMPMImgPdt is the only type with logic. Assigning FTImgObj stores a value
 * that starts with "#" or "http" unchanged, and sends any other non-empty value through
 * cSP.SP_PRCtConvertImage2Base64, which means the property can hold a different string from the
 * one assigned.
 */
using TeldeVan.Class;
using System;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Required.AddProduct
{
    public class cmlReqAddPdt
    {
        public string ptAgnCode { get; set; }
        public string ptBchCode { get; set; }
        public string ptPosCode { get; set; }
        public string ptUsrBchCode { get; set; }
        public string ptShpCode { get; set; }
        public string ptMerCode { get; set; }

        public List<cmlTMPMPdt> paPdt { get; set; }
        public List<cmlTMPMPdt_L> paPdtLng { get; set; }
        public List<cmlTMPMPdtBar> paPdtBar { get; set; }
        public List<cmlTMPMPdtPackSize> paPdtPackSize { get; set; }
        public List<cmlTMPMPdtCostAvg> paPdtCostAvg { get; set; }

        public List<cmlTMPMImgPdt> paImgPdt { get; set; }
    }

    public class cmlReqSchPdt
    {
        public string ptBarcode { get; set; }
        public string ptPdtName { get; set; }
        /// <summary>
        /// This is nullable, so a search can leave it out; the barcode and name are plain strings
        /// that are null when not set.
        /// </summary>
        public int? pnLngID { get; set; }
    }

    // AddProduct
    public class cmlTMPMPdtBar
    {
        public string FTPdtCode { get; set; }
        public string FTBarCode { get; set; }
        /// <summary>
        /// The numeric and date fields in these row types are nullable, so an omitted value stays
        /// null and is not read as zero or as DateTime.MinValue.
        /// </summary>
        public Int64? FNPdtID { get; set; }
        public string FTPunCode { get; set; }
        public string FTBarStaUse { get; set; }
        public string FTBarStaAlwSale { get; set; }
        public string FTBarStaByGen { get; set; }
        public string FTBarStaUpd { get; set; }
        public string FTPlcCode { get; set; }
        public Int64? FNPldSeq { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTLastUpdBy { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public string FTCreateBy { get; set; }
    }
    public class cmlTMPMPdtCostAvg
    {
        public Int64? FNPdtID { get; set; }
        public string FTPdtCode { get; set; }
        public decimal? FCPdtCostEx { get; set; }
        public decimal? FCPdtCostIn { get; set; }
        public decimal? FCPdtQtyBal { get; set; }
        public decimal? FCPdtCostAmt { get; set; }
        public decimal? FCPdtCostLast { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
    }
    public class cmlTMPMPdtPackSize
    {
        public Int64? FNPdtID { get; set; }
        public string FTPdtCode { get; set; }
        public string FTPunCode { get; set; }
        public decimal? FCPdtUnitFact { get; set; }
        public decimal? FCPdtPriceRET { get; set; }
        public decimal? FCPdtPriceWHS { get; set; }
        public decimal? FCPdtPriceNET { get; set; }
        public string FTPdtGrade { get; set; }
        public decimal? FCPdtWeight { get; set; }
        public string FTClrCode { get; set; }
        public string FTPszCode { get; set; }
        public string FTPdtUnitDim { get; set; }
        public string FTPdtPkgDim { get; set; }
        public string FTPdtStaAlwPick { get; set; }
        public string FTPdtStaAlwPoHQ { get; set; }
        public string FTPdtStaAlwBuy { get; set; }
        public string FTPdtStaAlwSale { get; set; }
        public string FTPszStaUpd { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTLastUpdBy { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public string FTCreateBy { get; set; }
    }
    public class cmlTMPMImgPdt
    {
        /// <summary>
        /// Backing field for FTImgObj. It holds either the value as assigned or the string that the
        /// cSP conversion returned.
        /// </summary>
        private string tC_Pic;
        /// <summary>
        /// Created anew each time the setter needs a conversion, and still null if no assigned
        /// value has needed one.
        /// </summary>
        private cSP oC_SP;
        public Int64? FNImgID { get; set; }
        public string FTImgRefID { get; set; }
        public int? FNImgSeq { get; set; }
        public string FTImgTable { get; set; }
        public string FTImgKey { get; set; }
        public string FTImgObj
        {
            get
            { return tC_Pic; }
            set
            {
                // Null and empty values are stored as they are, so the getter returns the same
                // null or empty string.
                if (!string.IsNullOrEmpty(value))
                {
                    // The IsNullOrEmpty check above is what keeps Substring(0, 1) from throwing on
                    // an empty string. A value starting with "#" or "http" counts as ready to use,
                    // so it skips conversion.
                    if (value.Substring(0, 1) == "#" || value.StartsWith("http"))
                    {
                        this.tC_Pic = value;
                    }
                    else
                    {
                        // Any other non-empty value goes through cSP. The returned string replaces
                        // the input, so reading FTImgObj afterwards gives the converted text and
                        // not what was assigned.
                        oC_SP = new cSP();
                        this.tC_Pic = oC_SP.SP_PRCtConvertImage2Base64(value);
                    }
                }
                else
                {
                    this.tC_Pic = value;
                }
            }
        }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTLastUpdBy { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public string FTCreateBy { get; set; }
    }
}
