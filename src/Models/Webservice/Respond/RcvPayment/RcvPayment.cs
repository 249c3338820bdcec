/*
 * Property-bag types for received-payment records: a header, its customer details, document
 * references and cmlResInfoTARTSpRC rows, collected by a container. The container also holds lists
 * of the deposit header, customer and detail types from the RcvDeposit namespace, named in full,
 * so one payment download object can carry deposit data alongside payment data. No class has
 * behaviour. The four payment record types defined here share rtAgnCode, rtBchCode and rtXshDocNo
 * as plain values, and none holds an object reference to another.
 */
using System;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.RcvPayment
{
    /// <summary>
    /// rnXshDocPrint is Int64? here, while the deposit header uses int?. Copying from this type to
    /// that one needs an explicit conversion that can overflow.
    /// </summary>
    public class cmlResInfoTARTSpHD
    {
        public string rtAgnCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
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
        public Int64? rnXshDocPrint { get; set; }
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
        /// <summary>
        /// The rcXshMny members are separate nullable decimals. The class does not tie their sum to
        /// rcXshPay or rcXshGnd, so any such check belongs to the code that fills or reads them.
        /// </summary>
        public decimal? rcXshMnyCsh { get; set; }
        public decimal? rcXshMnyChq { get; set; }
        public decimal? rcXshMnyCrd { get; set; }
        public decimal? rcXshMnyCtf { get; set; }
        public decimal? rcXshMnySolvenix { get; set; }
        public decimal? rcXshMnyCls { get; set; }
        public decimal? rcXshMnyCxx { get; set; }
        public string rtXshStaPaid { get; set; }
        public string rtXshStaDoc { get; set; }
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

    /// <summary>
    /// Unlike cmlResInfoTARTRcvDepositHDCst, this type has rtAgnCode but no rtCstCode, rtXshCstName
    /// or rtXshCstTel. It holds the tax address as a string and the ship address as Int64?.
    /// </summary>
    public class cmlResInfoTARTSpHDCst
    {
        public string rtAgnCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public string rtXshCardID { get; set; }
        public string rtXshCardNo { get; set; }
        public int? rnXshCrTerm { get; set; }
        public DateTime? rdXshDueDate { get; set; }
        public DateTime? rdXshBillDue { get; set; }
        public string rtXshCtrName { get; set; }
        public DateTime? rdXshTnfDate { get; set; }
        public string rtXshRefTnfID { get; set; }
        public Int64? rnXshAddrShip { get; set; }
        public string rtXshAddrTax { get; set; }

    }

    /// <summary>
    /// Has the same members as cmlResInfoTARTSqHDDocRef in the Quotation namespace, in a different
    /// order. The two are separate types, so one cannot be assigned to the other without copying
    /// each member.
    /// </summary>
    public class cmlResInfoTARTSpHDDocRef
    {
        public string rtAgnCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public string rtXshRefDocNo { get; set; }
        public string rtXshRefType { get; set; }
        public string rtXshRefKey { get; set; }
        public DateTime? rdXshRefDocDate { get; set; }
    }

    public class cmlResInfoTARTSpRC
    {
        public string rtAgnCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        /// <summary>
        /// The only non-nullable value-type member in this file. An unset row reads sequence 0,
        /// which cannot be told apart from a real 0.
        /// </summary>
        public Int64 rnXrcSeqNo { get; set; }
        public string rtXphDocType { get; set; }
        public DateTime? rdXphDocDate { get; set; }
        public string rtRcvCode { get; set; }
        public string rtRcvName { get; set; }
        public string rtXrcRefNo1 { get; set; }
        public string rtXrcRefNo2 { get; set; }
        public string rtBnkCode { get; set; }
        public string rtBnkName { get; set; }
        public string rtXrcBnkBch { get; set; }
        public DateTime? rdXrcRefDate { get; set; }
        public decimal? rcXrcChgCreditPer { get; set; }
        public decimal? rcXrcChgCreditAmt { get; set; }
        public decimal? rcXrcFAmt { get; set; }
        public decimal? rcXrcAmt { get; set; }
        public decimal? rcXrcNet { get; set; }
        public decimal? rcXrcChg { get; set; }
        public string rtXrcStaPrc { get; set; }
        public string rtXrcRmk { get; set; }
        public string rtRteCode { get; set; }
        public decimal? rcXrcRteAmt { get; set; }
        public decimal? rcXrcRteFac { get; set; }
        public string rtXrcStaChg { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }
    }
    /// <summary>
    /// All eight lists are null until assigned, so a reader must test each one before iterating it.
    /// </summary>
    public class cmlResRcvPaymentDwn 
    {
        public List<cmlResInfoTARTSpHD> aoTARTSpHD { get; set; }
        public List<cmlResInfoTARTSpHDCst> aoTARTSpHDCst { get; set; }
        public List<cmlResInfoTARTSpHDDocRef> aoTARTSpHDDocRef { get; set; }
        public List<cmlResInfoTARTSpDT> aoTARTSpDT { get; set; }
        public List<cmlResInfoTARTSpRC> aoTARTSpRC { get; set; }
        public List<TeldeVan.Models.Webservice.Respond.RcvDeposit.cmlResInfoTARTRcvDepositHD> aoTARTRcvDepositHD { get; set; }
        public List<TeldeVan.Models.Webservice.Respond.RcvDeposit.cmlResInfoTARTRcvDepositHDCst> aoTARTRcvDepositHDCst { get; set; }
        public List<TeldeVan.Models.Webservice.Respond.RcvDeposit.cmlResInfoTARTRcvDepositDT> aoTARTRcvDepositDT { get; set; }
    }


}
