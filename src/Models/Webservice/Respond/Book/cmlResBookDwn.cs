/*
 * Describes the download payload for book documents as four parallel lists, plus the row shapes
 * for two of them. Detail rows and detail-set rows both carry rtBchCode, rtXshDocNo and rtPdtCode,
 * so a caller can match set rows to the detail row they belong to; the lists hold no references to
 * each other. Every list and most values may be null after the payload is filled, so readers must
 * check before use.
 */
using System;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Book
{
    /// <summary>
    /// Any of the four lists can be null or empty on its own, and nothing here keeps their counts
    /// or keys consistent.
    /// </summary>
    public class cmlResBookDwn
    {
        public List<cmlResTSVTBookHD> aoTSVTBookHD { get; set; }
        public List<cmlResTSVTBookHDDocRef> aoTSVTBookHDDocRef { get; set; }
        public List<cmlResTSVTBookDT> aoTSVTBookDT { get; set; }
        public List<cmlResTSVTBookDTSet> aoTSVTBookDTSet { get; set; }
    }

    /// <summary> Class Information Book Detail for Respond </summary>
    public class cmlResTSVTBookDT
    {
        public string rtAgnCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        /// <summary>
        /// The sequence is a string here, while cmlResTSVTBookDTSet uses an int rnXsdSeqNo, so
        /// matching the two needs a conversion.
        /// </summary>
        public string rtXsdSeq { get; set; }
        public string rtPdtCode { get; set; }
        public string rtPdtCodeOrg { get; set; }
        public string rtXsdPdtName { get; set; }
        public string rtPsvStaSuggest { get; set; }
        public string rtWahCodeFrm { get; set; } 
        public string rtWahCodeTo { get; set; } 
        public string rtPunCode { get; set; } 
        public string rtPunName { get; set; }
        /// <summary>
        /// Numeric values are decimal? or int? so an absent value stays null instead of reading as
        /// zero, and the audit dates are DateTime? for the same reason.
        /// </summary>
        public decimal? rcXsdFactor { get; set; }
        public string rtXsdBarCode { get; set; }
        public string rtXsdVatType { get; set; }
        public string rtVatCode { get; set; }
        public decimal? rcXsdVatRate { get; set; }
        public string rtPplCode { get; set; }
        public decimal? rcXsdSalePrice { get; set; }
        public decimal? rcXsdQty { get; set; }
        public decimal? rcXsdQtyAll { get; set; }
        public int? rnXsdPdtLevel { get; set; }
        public string rtXsdPdtParent { get; set; }
        public decimal? rcXsdQtySet { get; set; }
        public decimal? rcXsdSetPrice { get; set; }
        public decimal? rcXsdAmtB4DisChg { get; set; }
        public string rtXsdDisChgTxt { get; set; }
        public decimal? rcXsdDis { get; set; }
        public decimal? rcXsdChg { get; set; }
        public decimal? rcXsdNet { get; set; }
        public decimal? rcXsdNetAfHD { get; set; }
        public decimal? rcXsdVat { get; set; }
        public decimal? rcXsdVatable { get; set; }
        public decimal? rcXsdWhtAmt { get; set; }
        public string rtXsdWhtCode { get; set; }
        public decimal? rcXsdWhtRate { get; set; }
        public string rtPdtStaSet { get; set; }
        public string rtXsdStaPrcStk { get; set; }
        public string rtXsdStaAlwDis { get; set; }
        public string rtXsdRmk { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }

    }

    /// <summary> Class Information Book Detail Set for Respond </summary>
    public class cmlResTSVTBookDTSet
    {
        /// <summary>
        /// Unlike the detail row, rnXsdSeqNo and rnPstSeqNo are plain int, so a missing value
        /// arrives as 0.
        /// </summary>
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public int rnXsdSeqNo { get; set; }
        public int rnPstSeqNo { get; set; }
        public string rtPdtCode { get; set; }
        public string rtPsvType { get; set; }
        public string rtXsdPdtName { get; set; }
        public string rtPunCode { get; set; }
        public decimal? rcXsdQtySet { get; set; }
        public decimal? rcXsdSalePrice { get; set; }
        public string rtAgnCode { get; set; }
        public string rtXsdStaPrcStk { get; set; }
    }
}
