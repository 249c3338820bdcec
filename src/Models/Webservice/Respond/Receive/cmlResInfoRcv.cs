/*
 * Holds one Rcv row: two decimal? bounds, two int? counts, audit dates and a long run of string
 * flags, all settable and none checked.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Receive
{
    /// <summary>
    /// One Rcv row of the download reply.
    /// </summary>
    public class cmlResInfoRcv
    {
        /// <summary>
        /// rcRcvPayMin and rcRcvPayMax are not checked against each other, so the minimum may
        /// exceed the maximum. A lifted test such as amount &lt;= rcRcvPayMax is false when the
        /// bound is null (50 &lt;= null is false), so a missing maximum rejects the amount rather
        /// than allowing it, unless callers handle null.
        /// </summary>
        public decimal? rcRcvPayMax { get; set; }
        public decimal? rcRcvPayMin { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public int? rnRcvQtyCopy { get; set; }
        public int? rnRcvQtySlip { get; set; }
        public string rtAgnCode { get; set; }
        public string rtAppStaAlwCancel { get; set; }
        public string rtAppStaAlwRet { get; set; }
        public string rtAppStaPayLast { get; set; }
        public string rtCreateBy { get; set; }
        public string rtFmtCode { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtRcv4ChkOut { get; set; }
        public string rtRcv4Ret { get; set; }
        public string rtRcvCode { get; set; }
        public string rtRcvRefDoc { get; set; }
        public string rtRcvRefEdc { get; set; }
        public string rtRcvRefExt { get; set; }
        public string rtRcvRefID { get; set; }
        public string rtRcvRefRate { get; set; }
        public string rtRcvStaAllRte { get; set; }
        public string rtRcvStaAlwAccPoint { get; set; }
        public string rtRcvStaAlwDrawer { get; set; }
        public string rtRcvStaCshOrCrd { get; set; }
        public string rtRcvStaReason { get; set; }
        public string rtRcvStaReqSign { get; set; }
        public string rtRcvStaShwInSlip { get; set; }
        public string rtRcvStaShwSum { get; set; }
        public string rtRcvStaUse { get; set; }
    }
}
