/*
 * Carries one TPSTWhTaxHDCst row. rtBchCode and rtXshDocNo match the document members by name,
 * alongside rtXshCst* strings, nullable dates and the nullable int rnXshCrTerm.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.WithHoldingTax
{
    public class cmlResTPSTWhTaxHDCst
    {
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public string rtXshCardID { get; set; }
        public string rtXshCstTel { get; set; }
        public string rtXshCstName { get; set; }
        public string rtXshCardNo { get; set; }
        /// <summary>
        /// rnXshCrTerm is stored independently of rdXshDueDate; neither one is computed from the
        /// other.
        /// </summary>
        public int? rnXshCrTerm { get; set; }
        public DateTime? rdXshDueDate { get; set; }
        public DateTime? rdXshBillDue { get; set; }
        public string rtXshCtrName { get; set; }
        public DateTime? rdXshTnfDate { get; set; }
        public string rtXshRefTnfID { get; set; }
        public string rtXshAddrShip { get; set; }
        public string rtXshAddrTax { get; set; }
    }
}
