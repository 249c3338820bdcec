/*
 * Plain property-bag types for quotation records: line rows, rows tied to a line and a second
 * sequence number, header discount rows and document references, plus a container that holds one
 * list for each record type. None of the classes has behaviour. Each value is an auto-property
 * whose prefix follows its type: rt for strings, rc for decimals, rn for integers and rd for
 * DateTime. Every numeric and date member in this file is nullable, so a value that is never
 * supplied stays null instead of becoming 0 or DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Quotation
{
    /// <summary>
    /// The class holds no reference to other objects. The values it shares with the other record
    /// types here are rtBchCode and rtXshDocNo, and with cmlResInfoTARTSqDTSet also rnXsdSeqNo.
    /// </summary>
    public class cmlResInfoTARTSqDT
    {
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public int? rnXsdSeqNo { get; set; }
        public string rtPdtCode { get; set; }
        public string rtXsdPdtName { get; set; }
        public string rtPunCode { get; set; }
        public string rtPunName { get; set; }
        public decimal? rcXsdFactor { get; set; }
        public string rtXsdBarCode { get; set; }
        public string rtSrnCode { get; set; }
        public string rtXsdVatType { get; set; }
        public string rtVatCode { get; set; }
        public decimal? rcXsdVatRate { get; set; }
        public string rtXsdSaleType { get; set; }
        public decimal? rcXsdSalePrice { get; set; }
        public decimal? rcXsdQty { get; set; }
        public decimal? rcXsdQtyAll { get; set; }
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
        public decimal? rcXsdCostIn { get; set; }
        public decimal? rcXsdCostEx { get; set; }
        public string rtXsdStaPdt { get; set; }
        public decimal? rcXsdQtyLef { get; set; }
        public decimal? rcXsdQtyRfn { get; set; }
        public string rtXsdStaPrcStk { get; set; }
        public string rtXsdStaAlwDis { get; set; }
        public int? rnXsdPdtLevel { get; set; }
        public string rtXsdPdtParent { get; set; }
        public decimal? rcXsdQtySet { get; set; }
        public string rtPdtStaSet { get; set; }
        public string rtXsdRmk { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }
        public string rtXsdStaFollow { get; set; }
    }
    /// <summary>
    /// Repeats rtBchCode, rtXshDocNo and rnXsdSeqNo from cmlResInfoTARTSqDT and adds a second
    /// sequence value, rnPstSeqNo. It also carries rtPdtCode, rtXsdPdtName, rtPunCode, rcXsdQtySet
    /// and rcXsdSalePrice with the same types as that class.
    /// </summary>
    public class cmlResInfoTARTSqDTSet
    {
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public int? rnXsdSeqNo { get; set; }
        public int? rnPstSeqNo { get; set; }
        public string rtPdtCode { get; set; }
        public string rtXsdPdtName { get; set; }
        public string rtPunCode { get; set; }
        public decimal? rcXsdQtySet { get; set; }
        public decimal? rcXsdSalePrice { get; set; }
    }
    /// <summary>
    /// Holds a date, a text form, a type string and three decimal amounts. The type does not relate
    /// the amounts to each other, so any total is whatever the code filling it supplies.
    /// </summary>
    public class cmlResInfoTARTSqHDDis
    {
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public DateTime? rdXhdDateIns { get; set; }
        public string rtXhdDisChgTxt { get; set; }
        public string rtXhdDisChgType { get; set; }
        public decimal? rcXhdTotalAfDisChg { get; set; }
        public decimal? rcXhdDisChg { get; set; }
        public decimal? rcXhdAmt { get; set; }
    }
   
    /// <summary>
    /// rtAgnCode appears here but on no other Quotation record type. rdXshRefDocDate stays null
    /// when no date is supplied.
    /// </summary>
    public class cmlResInfoTARTSqHDDocRef
    {

        public string rtAgnCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public string rtXshRefType { get; set; }
        public string rtXshRefKey { get; set; }
        public string rtXshRefDocNo { get; set; }
        public DateTime? rdXshRefDocDate { get; set; }
    }

    /// <summary>
    /// Each list is null, not empty, until something assigns it, so a reader must check every one
    /// before iterating. The lists hold no references to one another, so pairing rows across lists
    /// has to go through shared values such as rtXshDocNo.
    /// </summary>
    public class cmlResTARTSqDwn
    {
        public List<cmlResInfoTARTSqHD> aoTARTSqHD { get; set; }
        public List<cmlResInfoTARTSqHDCst> aoTARTSqHDCst { get; set; }
        public List<cmlResInfoTARTSqHDDis> aoTARTSqHDDis { get; set; }
        public List<cmlResInfoTARTSqDT> aoTARTSqDT { get; set; }
        public List<cmlResInfoTARTSqDTDis> aoTARTSqDTDis { get; set; }
        public List<cmlResInfoTARTSqDTSet> aoTARTSqDTSet { get; set; }
        public List<cmlResInfoTARTSqHDDocRef> aoTARTSqHDDocRef { get; set; }
    }
}
