/*
 * Carries one record as plain get/set properties with no logic or validation; every property is a
 * reference or nullable type, so unset values read as null.
 */
using System;

namespace TeldeVan.Models.Database
{
    public class cmlTPSTTaxHDCst
    {
        //ใบเสร็จ
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTXshDocNo { get; set; }

        public string FTXshCardID { get; set; }
        public string FTXshCardNo { get; set; }

        public int? FNXshCrTerm { get; set; }
        public DateTime? FDXshDueDate { get; set; }
        public DateTime? FDXshBillDue { get; set; }
        public string FTXshCtrName { get; set; }
        public DateTime? FDXshTnfDate { get; set; }
        public string FTXshRefTnfID { get; set; }
        /// <summary>
        /// Numeric like FNXshCrTerm, matching the FN prefix, while FTXshAddrTax below is a string.
        /// </summary>
        public long? FNXshAddrShip { get; set; }
        public string FTXshAddrTax { get; set; }

        public string FTXshCstTel { get; set; }
        public string FTXshCstName { get; set; }
        public string FTXshCourier { get; set; }
        public string FTXshCourseID { get; set; }
        public string FTXshCstEmail { get; set; }
    }
}
