/*
 * One row of the aoTPSTSalHDCst list, carrying rtBchCode and rtXshDocNo as the DTSN and HDDis rows
 * do. Most values are strings. The numbers and dates are nullable, so a missing value reads as
 * null rather than zero or DateTime.MinValue.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.ABB
{
    public class cmlResAbbHDCst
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
        /// <summary>
        /// A nullable long, while rtXshAddrTax beside it is a string.
        /// </summary>
        public long? rnXshAddrShip { get; set; }
        public string rtXshAddrTax { get; set; }
        public decimal? rcXshCstPnt { get; set; }
        public decimal? rcXshCstPntPmt { get; set; }
        public string rtXshCourier { get; set; }
        public string rtXshCourseID { get; set; }
        public string rtXshCstRef { get; set; }
        public string rtXshCstEmail { get; set; }
    }
}
