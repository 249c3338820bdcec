/*
 * Property-bag types for receive-deposit records: header rows, header customer rows and detail
 * rows, gathered by a download container that keeps one list per type. The classes have no
 * behaviour. rtBchCode and rtXshDocNo are the only members that all three record types share, and
 * the rows hold no object references to one another.
 */
using System;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.RcvDeposit
{
    public class cmlResInfoTARTRcvDepositDT
    {
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public int? rnXsdSeqNo { get; set; }
        public string rtXsdName { get; set; }
        public decimal? rcXsdTotal { get; set; }
        public string rtXsdVatType { get; set; }
        public string rtVatCode { get; set; }
        /// <summary>
        /// The VAT rate is held as a string here, while rcXsdVatRate on quotation lines is
        /// decimal?, so any arithmetic on it needs parsing first.
        /// </summary>
        public string rtVatRate { get; set; }
        public decimal? rcXsdVat { get; set; }
        public decimal? rcXsdVatable { get; set; }
        public decimal? rcXsdDeposit { get; set; }
        public string rtXsdRmk { get; set; }
        public string rtXsdSoRef { get; set; }
    }
    /// <summary>
    /// Header of a deposit document. Amount members are decimal? and stay null when absent, so
    /// totals such as rcXshGrand, rcXshPaid and rcXshLeft cannot be assumed to be 0. The class does
    /// not compute any of them from the others.
    /// </summary>
    public class cmlResInfoTARTRcvDepositHD
    {
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public string rtShpCode { get; set; }
        public int? rnXshDocType { get; set; }
        public DateTime? rdXshDocDate { get; set; }
        public string rtXshCshOrCrd { get; set; }
        public string rtXshVATInOrEx { get; set; }
        public string rtDptCode { get; set; }
        public string rtPosCode { get; set; }
        public string rtShfCode { get; set; }
        public int? rnSdtSeqNo { get; set; }
        public string rtUsrCode { get; set; }
        public string rtSpnCode { get; set; }
        public string rtXshApvCode { get; set; }
        public string rtCstCode { get; set; }
        public string rtXshDocVatFull { get; set; }
        public string rtXshRefExt { get; set; }
        public DateTime? rdXshRefExtDate { get; set; }
        public string rtXshRefInt { get; set; }
        public DateTime? rdXshRefIntDate { get; set; }
        public int? rnXshDocPrint { get; set; }
        public string rtRteCode { get; set; }
        public decimal? rcXshRteFac { get; set; }
        public decimal? rcXshTotal { get; set; }
        public decimal? rcXshTotalNV { get; set; }
        public decimal? rcXshTotalNoDis { get; set; }
        public decimal? rcXshAmtV { get; set; }
        public decimal? rcXshAmtNV { get; set; }
        public decimal? rcXshVat { get; set; }
        public decimal? rcXshVatable { get; set; }
        public decimal? rcXshGrand { get; set; }
        public decimal? rcXshRnd { get; set; }
        public string rtXshGndText { get; set; }
        public decimal? rcXshPaid { get; set; }
        public decimal? rcXshLeft { get; set; }
        public string rtXshRmk { get; set; }
        public string rtXshStaRefund { get; set; }
        public string rtXshStaDoc { get; set; }
        public string rtXshStaApv { get; set; }
        public string rtXshStaPrcDoc { get; set; }
        public string rtXshStaPaid { get; set; }
        public int? rnXshStaDocAct { get; set; }
        public int? rnXshStaRef { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }

    }
    /// <summary>
    /// Repeats rtBchCode, rtXshDocNo and rtCstCode from cmlResInfoTARTRcvDepositHD. rnXshAddrShip
    /// and rnXshAddrTax are int? here, whereas cmlResInfoTARTSpHDCst in RcvPayment holds the ship
    /// address as Int64? and the tax address as a string.
    /// </summary>
    public class cmlResInfoTARTRcvDepositHDCst
    {
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public string rtCstCode { get; set; }
        public string rtXshCardID { get; set; }
        public string rtXshCstName { get; set; }
        public string rtXshCstTel { get; set; }
        public string rtXshCardNo { get; set; }
        public int? rnXshCrTerm { get; set; }
        public DateTime? rdXshDueDate { get; set; }
        public DateTime? rdXshBillDue { get; set; }
        public string rtXshCtrName { get; set; }
        public DateTime? rdXshTnfDate { get; set; }
        public string rtXshRefTnfID { get; set; }
        public int? rnXshAddrShip { get; set; }
        public int? rnXshAddrTax { get; set; }
    }
    /// <summary>
    /// Declared without an access modifier, so it is internal and cannot be used outside its
    /// assembly, unlike the public record types it lists. Its lists are null until assigned.
    /// </summary>
    class cmlResTARTRcvDepositDwn
    {
        public List<cmlResInfoTARTRcvDepositHD> aoTARTRcvDepositHD { get; set; }
        public List<cmlResInfoTARTRcvDepositHDCst> aoTARTRcvDepositHDCst { get; set; }
        public List<cmlResInfoTARTRcvDepositDT> aoTARTRcvDepositDT { get; set; }
    }
}
