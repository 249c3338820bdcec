/*
 * Carries one branch row as nullable auto-properties with no validation or defaults. All four date
 * pairs are DateTime?, and nothing here checks that a stop date comes after its start, so a row
 * with FDBchStop before FDBchStart is held as given.
 */
using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMBranch: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMBranchTmp
    {
        public DateTime? FDBchSaleStart { get; set; }
        public DateTime? FDBchSaleStop { get; set; }
        public DateTime? FDBchStart { get; set; }
        public DateTime? FDBchStop { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        /// <summary>
        /// FNBchDefLang is the only integer member; it stays null rather than 0 when no value is
        /// assigned.
        /// </summary>
        public int? FNBchDefLang { get; set; }
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTBchPriority { get; set; }
        public string FTBchRefID { get; set; }
        public string FTBchRegNo { get; set; }
        public string FTBchStaActive { get; set; }
        public string FTBchStaHQ { get; set; }
        public string FTBchType { get; set; }
        public string FTBchUriSrvMQ { get; set; }
        public string FTBchUriSrvSG { get; set; }
        public string FTCreateBy { get; set; }
        public string FTCtyCode { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTMerCode { get; set; }
        public string FTPplCode { get; set; }
        public string FTSmgCode { get; set; }
        public string FTWahCode { get; set; }
    }
}
