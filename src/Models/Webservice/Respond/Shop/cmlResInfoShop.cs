/*
 * Holds one Shop row as settable properties, with no logic.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Shop
{
    /// <summary>
    /// One Shop row of the download reply.
    /// </summary>
    public class cmlResInfoShop
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        /// <summary>
        /// The two pairs of bounds, rdShpSaleStart/Stop and rdShpStart/Stop, are separate nullable
        /// dates. Nothing here orders them or relates one pair to the other, and a lifted
        /// comparison against a null bound is false (today &gt;= null is false).
        /// </summary>
        public DateTime? rdShpSaleStart { get; set; }
        public DateTime? rdShpSaleStop { get; set; }
        public DateTime? rdShpStart { get; set; }
        public DateTime? rdShpStop { get; set; }
        public string rtBchCode { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtMerCode { get; set; }
        public string rtPplCode { get; set; }
        public string rtShpCode { get; set; }
        public string rtShpRefID { get; set; }
        public string rtShpRegNo { get; set; }
        public string rtShpStaActive { get; set; }
        public string rtShpStaClose { get; set; }
        public string rtShpStaShwPrice { get; set; }
        public string rtShpType { get; set; }
        public string rtWahCode { get; set; }
    }
}
