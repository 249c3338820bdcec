/*
 * Holds one SolvenixType row; System is imported for the two DateTime? members, which stay null
 * when the reply gives no date, while every string member is kept as sent.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Coupon
{
    /// <summary>
    /// One SolvenixType row of the download reply.
    /// </summary>
    public class cmlResInfoSolvenixType
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtCptCode { get; set; }
        public string rtCptStaChk { get; set; }
        public string rtCptStaChkHQ { get; set; }
        public string rtCptStaUse { get; set; }
        public string rtCptType { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
    }
}
