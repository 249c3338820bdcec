/*
 * Holds a narrower cmlReqSaleDwn than the type of the same name in the Sale namespace, plus refund
 * rows.
 */
using System;

namespace TeldeVan.Models.Webservice.Required.SaleDocRefer
{
    public class cmlReqSaleDwn
    {
        public string ptBchCode { get; set; }
        public string ptDocNo { get; set; }
        public DateTime? pdSaleDate { get; set; }
        public int? pnDoctype { get; set; }
        public string ptMerCode { get; set; }
        public string ptAgnCode { get; set; }
     }

    /// <summary>
    /// Each row pairs a sequence number with its old sequence number and holds an ordered and a
    /// refunded quantity, all nullable.
    /// </summary>
    public class cmlTblRefund
    {
        public int? pnSeqNo { get; set; }
        public int? pnSeqNoOld { get; set; }
        public decimal? pcQty { get; set; }
        public decimal? pcQtyRfn { get; set; }
    }
}
