using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Row of table TARTSqHDCstTmp; customer of a downloaded quotation; property names are the column names.
    /// </summary>
    public class cmlTARTSqHDCstTmp
    {
        public string FTBchCode { get; set; }
        public string FTXshDocNo { get; set; }
        public string FTXshCardID { get; set; }
        public string FTCstCode { get; set; }
        public int? FNXshCrTerm { get; set; }
        public DateTime? FDXshDueDate { get; set; }
        public DateTime? FDXshBillDue { get; set; }
        public string FTXshCtrName { get; set; }
        public DateTime? FDXshTnfDate { get; set; }
        public string FTXshRefTnfID { get; set; }
        public int? FNXshAddrShip { get; set; }
        public string FTXshAddrTax { get; set; }
    }
}
