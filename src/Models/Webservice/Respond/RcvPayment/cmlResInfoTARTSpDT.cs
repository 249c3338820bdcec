/*
 * Holds one detail line of a document, named by agent code, branch code, document number and
 * sequence number, with invoice, amount, status and audit fields. Apart from the strings, every
 * field except rnXsdSeqNo is nullable. An absent value therefore stays null instead of becoming
 * zero or a default date.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.RcvPayment
{
    public class cmlResInfoTARTSpDT
    {
        public string rtAgnCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        /// <summary>
        /// This field is not nullable, so it reads 0 when it is never set.
        /// </summary>
        public Int64 rnXsdSeqNo { get; set; }
        public string rtXsdInvNo { get; set; }
        public Nullable<Int64> rnXsdInvType { get; set; }
        public string rtXsdRefExt { get; set; }
        public Nullable<DateTime> rdXsdInvDate { get; set; }
        public Nullable<DateTime> rdXsdDueDate { get; set; }
        /// <summary>
        /// These four amounts are nullable decimals, so a missing amount is null, not 0.
        /// </summary>
        public Nullable<decimal> rcXsdInvGrand { get; set; }
        public Nullable<decimal> rcXsdInvPaid { get; set; }
        public Nullable<decimal> rcXsdInvRem { get; set; }
        public Nullable<decimal> rcXsdInvPay { get; set; }
        public string rtXsdCtrCode { get; set; }
        public string rtXsdStaInvB4 { get; set; }
        public string rtXsdStaInvNo { get; set; }
        public Nullable<Int64> rnXsdLevel { get; set; }
        public string rtXsdRmk { get; set; }
        public Nullable<DateTime> rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public Nullable<DateTime> rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }
    }

}
