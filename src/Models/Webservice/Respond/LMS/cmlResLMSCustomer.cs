using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    /// <summary>
    /// ข้อมูลสมาชิก
    /// </summary>
    public class cmlResLMSCustomer
    {
        /// <summary>
        /// ชื่อ
        /// </summary>
        [JsonProperty("Name")]
        public string rtName { get; set; }

        /// <summary>
        /// เบอร์โทร
        /// </summary>
        [JsonProperty("Phone_No")]
        public string rtPhone_No { get; set; }

        /// <summary>
        /// Code สมาชิก
        /// </summary>
        [JsonProperty("BlueCode")]
        public string rtBlueCode { get; set; }

        /// <summary>
        /// เลขที่บัตร
        /// </summary>
        [JsonProperty("Card_No")]
        public string rtCardNo { get; set; }

        /// <summary>
        /// สถานะบัตร
        /// </summary>
        [JsonProperty("Card_Status")]
        public string rtCardStatus { get; set; }

        /// <summary>
        /// แต้มที่คืน
        /// </summary>
        [JsonProperty("Return_Point")]
        public decimal? rcReturnPnt { get; set; }

        /// <summary>
        /// แต้มคงเหลือ
        /// </summary>
        [JsonProperty("Point_Balance")]
        public decimal? rcPntBalance { get; set; }

        /// <summary>
        /// แต้มที่ได้รับต่อวัน
        /// </summary>
        [JsonProperty("Point_Earned_Today")]
        public decimal? rcPntErnToday { get; set; }

        /// <summary>
        /// แต้มขั้นต่ำ
        /// </summary>
        [JsonProperty("MIN_Redeem_Point")]
        public decimal? rcMINRedPnt { get; set; }

        /// <summary>
        /// ช่วงของแต้มที่ได้รับ
        /// </summary>
        [JsonProperty("Range_Redeem_Point")]
        public decimal? rcRngRedPnt { get; set; }

        /// <summary>
        /// อัตราการใช้แต้ม
        /// </summary>
        [JsonProperty("Ratio_Point")]
        public decimal? rcRatioPnt { get; set; }

        /// <summary>
        /// ผลรวมการใช้แต้มที่ได้รับต่อวัน
        /// </summary>
        [JsonProperty("Day_TRN_Limit")]
        public string rtDayTRNLimit { get; set; }

        /// <summary>
        /// ผลรวมการใช้แต้มที่ได้รับต่อเดือน
        /// </summary>
        [JsonProperty("Month_TRN_Limit")]
        public string rtMonTRNLimit { get; set; }

        /// <summary>
        /// ผลรวมการใช้แต้มที่ได้รับต่อปี
        /// </summary>
        [JsonProperty("Year_TRN_Limit")]
        public string rtYearTRNLimit { get; set; }

        /// <summary>
        /// Bound to the JSON key "U_Limit". Like the other limit fields it is a string, so it must
        /// be parsed before any numeric comparison. It is null when the key is absent.
        /// </summary>
        [JsonProperty("U_Limit")]
        public string rtULimit { get; set; }
    }
}
