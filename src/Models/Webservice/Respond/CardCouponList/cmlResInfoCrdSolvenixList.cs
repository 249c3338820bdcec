/*
 * Reply row of nullable fields in name order. rdCclStartDate and rdCclEndDate are separate
 * DateTime? values with no ordering check, and rcCclAmt stays null if omitted.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.CardCouponList
{
    /// <summary>
    /// One CrdSolvenixList row of the download reply.
    /// </summary>
    public class cmlResInfoCrdSolvenixList
    {
        public decimal? rcCclAmt { get; set; }
        public DateTime? rdCclEndDate { get; set; }
        public DateTime? rdCclStartDate { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtCclCode { get; set; }
        public string rtCclStaUse { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
    }
}
