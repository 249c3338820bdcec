/*
 * Holds one product rental row as settable properties; all five amounts are decimal? and both
 * timestamps are DateTime?.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.ProductRental
{
    /// <summary>
    /// One PdtRental row of the download reply.
    /// </summary>
    public class cmlResInfoPdtRental
    {
        /// <summary>
        /// Arithmetic on these fields lifts over null: rcPdtRent * rcPdtRentTimeQty is null if
        /// either side is null, so 50 * null gives null, not 0.
        /// </summary>
        public decimal? rcPdtDeposit { get; set; }
        public decimal? rcPdtFee { get; set; }
        public decimal? rcPdtQtyAvai { get; set; }
        public decimal? rcPdtRent { get; set; }
        public decimal? rcPdtRentTimeQty { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtPdtCode { get; set; }
        public string rtPdtRentType { get; set; }
        public string rtPdtStaReqRet { get; set; }
    }
}
