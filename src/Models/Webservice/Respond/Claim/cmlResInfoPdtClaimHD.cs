/*
 * Defines two row shapes for a claim document header, both identified by rtBchCode and rtPchDocNo
 * with rtAgnCode alongside: one for customer-side details and one for references to other
 * documents.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Claim
{
    /// <summary> Class Information Header Sale Customer for Respond </summary>
    public class cmlResInfoPdtClaimHDCst
    {
        public string rtBchCode { get; set; }
        public string rtPchDocNo { get; set; }
        public string rtXshCardID { get; set; }
        public string rtXshCardNo { get; set; }
        public int? rnXshCrTerm { get; set; }
        public DateTime? rdXshDueDate { get; set; }
        public DateTime? rdXshBillDue { get; set; }
        public string rtXshCtrName { get; set; }
        public DateTime? rdXshTnfDate { get; set; }
        public string rtXshRefTnfID { get; set; }
        /// <summary>
        /// The ship address is a nullable long while the tax address is a string, so the two cannot
        /// be used interchangeably.
        /// </summary>
        public long? rnXshAddrShip { get; set; }
        public string rtXshAddrTax { get; set; }
        public string rtCarCode { get; set; }
        public string rtAgnCode { get; set; }
    }

    /// <summary> Class Information Header Sale DocRef for Respond </summary>
    public class cmlResInfoPdtClaimHDDocRef
    {
        public string rtAgnCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtPchDocNo { get; set; }
        /// <summary>
        /// Each row links this document to one other through rtXshRefType, rtXshRefDocNo,
        /// rtXshRefKey and an optional date.
        /// </summary>
        public string rtXshRefType { get; set; }
        public string rtXshRefDocNo { get; set; }
        public string rtXshRefKey { get; set; }
        public DateTime? rdXshRefDocDate { get; set; }
    }
}
