/*
 * Customer details attached to a tax document header, keyed by `rtBchCode` and `rtXshDocNo`.
 * Value-type fields such as the credit term, dates, shipping address number and mileage are
 * nullable, so a missing value stays null rather than becoming zero.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Tax
{
    public class cmlResTPSTTaxHDCst
    {
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public string rtXshCardID { get; set; }
        public string rtXshCstTel { get; set; }
        public string rtXshCstName { get; set; }
        public string rtXshCardNo { get; set; }
        public int? rnXshCrTerm { get; set; }
        public DateTime? rdXshDueDate { get; set; }
        public DateTime? rdXshBillDue { get; set; }
        public string rtXshCtrName { get; set; }
        public DateTime? rdXshTnfDate { get; set; }
        public string rtXshRefTnfID { get; set; }
        public int? rnXshAddrShip { get; set; }
        public string rtXshAddrTax { get; set; }
        public string rtXshCstRef { get; set; }
        public string rtCarCode { get; set; }
        /// <summary>
        /// A nullable decimal, so mileage keeps exact fractional values, and an absent reading
        /// stays distinct from 0.
        /// </summary>
        public decimal? rcXshCarMileage { get; set; }
    }
}
