/*
 * Holds one TPSTSalHDCst row as nullable auto-properties. It carries FTBchCode and FTXshDocNo but
 * no FNXsdSeqNo, so it can be matched to a whole document but not to a single cmlTPSTSalDT row.
 */
using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTSalHDCst; property names are the column names.
    /// </summary>
    public class cmlTPSTSalHDCst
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
        public int? FNXshAddrShip { get; set; }
        public string FTXshAddrTax { get; set; }
        public string FTXshCstName { get; set; }
        public string FTXshCstTel { get; set; }
        /// <summary>
        /// The four FCXshCstPnt columns are independent decimal? values. Nothing here derives one
        /// from the others, and null is not treated as zero.
        /// </summary>
        public decimal? FCXshCstPnt { get; set; }
        public decimal? FCXshCstPntPmt { get; set; }
        public string FTXshCourier { get; set; }
        public string FTXshCourseID { get; set; }
        public string FTXshCstRef { get; set; }
        public string FTXshCstEmail { get; set; }
        public decimal? FCXshCstPntUse { get; set; }
        public decimal? FCXshCstPntOld { get; set; }
    }
}
