using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    /// <summary>
    /// ข้อมูลการสั่งซื้อ
    /// </summary>
    public class cmlResLMSOrder
    {
        /// <summary>
        /// เลขที่บิล
        /// </summary>
        [JsonProperty("Tran_ID")]
        public string rtTranID { get; set; }

        /// <summary>
        /// ยอดที่ได้รับแต้มต่อบิล
        /// </summary>
        [JsonProperty("Earn_By_BIZ")]
        public string rtErnByBIZ { get; set; }

        /// <summary>
        /// ยอดรวมสุทธิ
        /// </summary>
        [JsonProperty("GrandTotalPrice")]
        public decimal? rcGndTotalPri { get; set; }

        /// <summary>
        /// ยอดที่หักแล้ว
        /// </summary>
        [JsonProperty("NetGrandTotalPrice")]
        public decimal? rcNetGndTotalPri { get; set; }

        /// <summary>
        /// กลุ่มของ Payment
        /// </summary>
        [JsonProperty("PaymentData")]
        public cmlResLMSPayment roPayment { get; set; }

        /// <summary>
        /// ข้อมูลกลุ่มของ ข้อมูลการสั่งซื้อในรายการ
        /// </summary>
        [JsonProperty("OrderDetail")]
        public cmlResLMSOrderDT raoOrderDT { get; set; }

        /// <summary>
        /// ข้อมูลกลุ่มของ ส่วนลด
        /// </summary>
        [JsonProperty("DiscountData")]
        public cmlResLMSDiscount raoDiscount { get; set; }
    }
}
