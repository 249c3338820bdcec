/*
 * Customer block reused by several LMS requests, with each property renamed to a wire key such as
 * Card_No or Point_Balance. Most values are strings, including the limit and birth-date fields.
 * The point amounts are nullable decimals, so an unset amount stays null instead of 0. Seven
 * values have a companion bool ending in Spc, each serialized as its own key ending in Specified.
 * The class never sets a flag from its value.
 */
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Required.LMS
{
    public class cmlReqLMSCustomer
    {
        [JsonProperty("Address")]
        public string ptAddress { get; set; }
        [JsonProperty("BirthDate")]
        public string ptBirthDate { get; set; }
        /// <summary>
        /// Defaults to false even when ptBirthDate holds text.
        /// </summary>
        [JsonProperty("BirthDateSpecified")]
        public bool pbBirthDateSpc { get; set; }
        [JsonProperty("BlueCode")]
        public string ptBlueCode { get; set; }
        [JsonProperty("Card_No")]
        public string ptCardNo { get; set; }
        [JsonProperty("Card_Status")]
        public string ptCardStatus { get; set; }
        [JsonProperty("Citizen_ID")]
        public string ptCitizenID { get; set; }
        [JsonProperty("CustomerInfo")]
        public string ptCustomerInfo { get; set; }
        [JsonProperty("Day_TRN_Limit")]
        public string ptDayTRNLimit { get; set; }
        /// <summary>
        /// The minimum redeem point is a string, yet it has a Specified flag like the decimal point
        /// fields below.
        /// </summary>
        [JsonProperty("MIN_Redeem_Point")]
        public string ptMINRedPnt { get; set; }
        [JsonProperty("MIN_Redeem_PointSpecified")]
        public bool pbMINRedPntSpc { get; set; }
        [JsonProperty("Message")]
        public string ptMessage { get; set; }
        [JsonProperty("Month_TRN_Limit")]
        public string ptMonTRNLimit { get; set; }
        [JsonProperty("Name")]
        public string ptName { get; set; }
        [JsonProperty("Phone_No")]
        public string ptPhoneNo { get; set; }
        /// <summary>
        /// Null and 0 stay distinct here: a balance of 0 with pbPntBalanceSpc true is a different
        /// state from null with the flag false.
        /// </summary>
        [JsonProperty("Point_Balance")]
        public decimal? pcPntBalance { get; set; }
        [JsonProperty("Point_BalanceSpecified")]
        public bool pbPntBalanceSpc { get; set; }
        [JsonProperty("Point_Earned_Today")]
        public decimal? pcPntErnToday { get; set; }
        [JsonProperty("Point_Earned_TodaySpecified")]
        public bool pbPntErnTodaySpc { get; set; }
        [JsonProperty("Range_Redeem_Point")]
        public decimal? pcRngRedPnt { get; set; }
        [JsonProperty("Range_Redeem_PointSpecified")]
        public bool pbRngRedPntSpc { get; set; }
        [JsonProperty("Ratio_Point")]
        public decimal? pcRatioPnt { get; set; }
        [JsonProperty("Ratio_PointSpecified")]
        public bool pbRatioPntSpc { get; set; }
        [JsonProperty("Return_Point")]
        public decimal? pcReturnPnt { get; set; }
        [JsonProperty("Return_PointSpecified")]
        public bool pbReturnPntSpc { get; set; }
        /// <summary>
        /// The U_Limit keys for transaction, day, month and year are plain strings, and this class
        /// does no numeric parsing of them.
        /// </summary>
        [JsonProperty("U_Limit")]
        public string ptULimit { get; set; }
        [JsonProperty("U_Limit_Day")]
        public string ptULimitDay { get; set; }
        [JsonProperty("U_Limit_Month")]
        public string ptULimitMon { get; set; }
        [JsonProperty("U_Limit_Tran")]
        public string ptULimitTrn { get; set; }
        [JsonProperty("U_Limit_Year")]
        public string ptULimitYr { get; set; }
        [JsonProperty("Year_TRN_Limit")]
        public string ptYearTRNLimit { get; set; }
    }
}
