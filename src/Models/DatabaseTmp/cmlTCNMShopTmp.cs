/*
 * Carries one shop record as plain auto-properties with no validation or behaviour: every date
 * column is a nullable DateTime and every other column a string.
 */
using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMShop: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMShopTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        /// <summary>
        /// Nothing in this class checks that a start date comes before its stop date, in this pair
        /// or the next.
        /// </summary>
        public DateTime? FDShpSaleStart { get; set; }
        public DateTime? FDShpSaleStop { get; set; }
        public DateTime? FDShpStart { get; set; }
        public DateTime? FDShpStop { get; set; }
        public string FTBchCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTMerCode { get; set; }
        public string FTPplCode { get; set; }
        public string FTShpCode { get; set; }
        public string FTShpRefID { get; set; }
        public string FTShpRegNo { get; set; }
        /// <summary>
        /// Status and type flags are plain strings with no enum or range check, so this class
        /// accepts any value.
        /// </summary>
        public string FTShpStaActive { get; set; }
        public string FTShpStaClose { get; set; }
        public string FTShpStaShwPrice { get; set; }
        public string FTShpType { get; set; }
        public string FTWahCode { get; set; }
    }
}
