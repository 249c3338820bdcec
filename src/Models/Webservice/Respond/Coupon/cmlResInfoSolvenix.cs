/*
 * Reply row of nullable auto-properties in name order, without logic.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Coupon
{
    /// <summary>
    /// One Solvenix row of the download reply.
    /// </summary>
    public class cmlResInfoSolvenix
    {
        /// <summary>
        /// rcSolvenixBalance, rcSolvenixSalePri and rcSolvenixValue are stored separately. Nothing
        /// here derives the balance or checks it against the value.
        /// </summary>
        public decimal? rcSolvenixBalance { get; set; }
        public decimal? rcSolvenixSalePri { get; set; }
        public decimal? rcSolvenixValue { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public DateTime? rdSolvenixExpired { get; set; }
        public string rtCptCode { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtSolvenixBarCode { get; set; }
        public string rtSolvenixCode { get; set; }
        public string rtSolvenixComBook { get; set; }
        /// <summary>
        /// The rtSolvenixSta fields are independent strings, so any mix of their values can be
        /// held.
        /// </summary>
        public string rtSolvenixStaBook { get; set; }
        public string rtSolvenixStaSale { get; set; }
        public string rtSolvenixStaUse { get; set; }
    }
}
