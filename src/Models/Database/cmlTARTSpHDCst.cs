/*
 * Holds further values keyed by the same FTAgnCode, FTBchCode and FTXshDocNo strings as
 * cmlTARTSpHD, including its own FDXshDueDate and FTXshCtrName, and the class keeps no link
 * between those two copies.
 */
using System;
namespace TeldeVan.Models.Database
{
    public class cmlTARTSpHDCst
    {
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
        public long? FNXshAddrShip { get; set; }
        public string FTXshAddrTax { get; set; }
    }
}
