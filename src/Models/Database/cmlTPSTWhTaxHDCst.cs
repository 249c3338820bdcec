/*
 * Holds one TPSTWhTaxHDCst row as settable properties, linked to its header only by FTBchCode and
 * FTXshDocNo. FNXshCrTerm is int? and the three dates are DateTime?. None is derived from the
 * others, so FDXshDueDate is not recomputed when FNXshCrTerm changes.
 */
using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTWhTaxHDCst; property names are the column names.
    /// </summary>
    public class cmlTPSTWhTaxHDCst
    {
        public string FTBchCode { get; set; }
        public string FTXshAddrTax { get; set; }
        public string FTXshCardID { get; set; }
        public string FTXshCardNo { get; set; }
        public string FTXshCstName { get; set; }
        public string FTXshCstTel { get; set; }
        public string FTXshDocNo { get; set; }
        public int? FNXshCrTerm { get; set; }
        public DateTime? FDXshDueDate { get; set; }
        public DateTime? FDXshBillDue { get; set; }
        public string FTXshCtrName { get; set; }
        public DateTime? FDXshTnfDate { get; set; }
        public string FTXshRefTnfID { get; set; }
        public string FTXshAddrShip { get; set; }
    }
}
