/*
 * Holds one TARTSqHDCst row with no behaviour; its rtXshDocNo and rtBchCode names match those on
 * cmlResInfoTARTSqHD.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Quotation
{
    /// <summary>
    /// One TARTSqHDCst row of the download reply.
    /// </summary>
    public class cmlResInfoTARTSqHDCst
    {
        public string rtAgnCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtXshDocNo { get; set; }
        public string rtXshCardID { get; set; }
        public string rtXshCardNo { get; set; }
        public int? rnXshCrTerm { get; set; }
        public DateTime? rdXshDueDate { get; set; }
        public DateTime? rdXshBillDue { get; set; }
        public string rtXshCtrName { get; set; }
        public DateTime? rdXshTnfDate { get; set; }
        public string rtXshRefTnfID { get; set; }
        /// <summary>
        /// rnXshAddrShip is an Int64? while rtXshAddrTax is a string, so the two cannot be compared
        /// or copied into each other without a conversion.
        /// </summary>
        public Int64? rnXshAddrShip { get; set; }
        public string rtXshAddrTax { get; set; }
    }
}
