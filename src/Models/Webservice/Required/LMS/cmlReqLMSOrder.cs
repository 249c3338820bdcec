/*
 * Order payload shared by several LMS requests. cmlReqLMSOrder holds ids, totals, detail lines, a
 * discount and a payment. Each detail line wraps product items, and the payment wraps payment
 * items. JsonProperty names set the wire format; for example, pcGndTotalPri serializes as
 * GrandTotalPrice. Numeric fields are nullable, so they can be absent rather than zero.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Required.LMS
{
    public class cmlReqLMSOrder
    {
        [JsonProperty("Earn_By_BIZ")]
        public string ptErnByBIZ { get; set; }
        [JsonProperty("Tran_ID")]
        public string ptTranID { get; set; }
        [JsonProperty("Invoice_ID")]
        public string ptInvoiceID { get; set; }
        [JsonProperty("GrandTotalPrice")]
        public decimal? pcGndTotalPri { get; set; }
        [JsonProperty("NetGrandTotalPrice")]
        public decimal? pcNetGndTotalPri { get; set; }
        [JsonProperty("OrderDetail")]
        public List<cmlReqLMSOrderDT> paoOrderDT { get; set; }
        [JsonProperty("DiscountData")]
        public cmlReqLMSDiscount poDiscount { get; set; }
        [JsonProperty("PaymentData")]
        public cmlReqLMSPayment poPayment { get; set; }
    }

    /// <summary>
    /// One order line. Its ProductData is itself a list wrapper, so a single line can carry several
    /// product items, each with its own price, quantity and sequence.
    /// </summary>
    public class cmlReqLMSOrderDT
    {
        [JsonProperty("Qty")]
        public decimal? pcQty { get; set; }
        [JsonProperty("Seq")]
        public int? pnSeq { get; set; }
        [JsonProperty("TotalPrice")]
        public decimal? pcTotalPri { get; set; }
        [JsonProperty("NetTotalPrice")]
        public decimal? pcNetTotalPri { get; set; }
        [JsonProperty("ProductData")]
        public cmlReqLMSProduct poProductData { get; set; }
    }

    /// <summary>
    /// Wrapping the list in a class makes PaymentData serialize as an object that contains a
    /// PaymentItem array, instead of as a bare array.
    /// </summary>
    public class cmlReqLMSPayment
    {
        [JsonProperty("PaymentItem")]
        public List<cmlReqLMSPayItem> paoPayItem { get; set; }
    }

    public class cmlReqLMSPayItem
    {
        [JsonProperty("Code")]
        public string ptCode { get; set; }
        [JsonProperty("Price")]
        public decimal? pcPrice { get; set; }
        [JsonProperty("Qty")]
        public decimal? pcQty { get; set; }
        [JsonProperty("TenderCode")]
        public string ptTenderCode { get; set; }
        [JsonProperty("TenderType")]
        public int? pnTenderType { get; set; }
        [JsonProperty("ID")]
        public int? pnID { get; set; }
        [JsonProperty("Seq")]
        public int? pnSeq { get; set; }
    }

    /// <summary>
    /// Uses the same wrapping as cmlReqLMSPayment: ProductData becomes an object that holds a
    /// ProductItem array.
    /// </summary>
    public class cmlReqLMSProduct
    {
        [JsonProperty("ProductItem")]
        public List<cmlReqLMSPdtItem> paoProductItem { get; set; }
    }

    public class cmlReqLMSPdtItem
    {
        [JsonProperty("Code")]
        public string ptCode { get; set; }
        [JsonProperty("Price")]
        public decimal? pcPrice { get; set; }
        [JsonProperty("Qty")]
        public decimal? pcQty { get; set; }
        [JsonProperty("Seq")]
        public int? pnSeq { get; set; }
    }
}
