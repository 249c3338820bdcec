/*
 * Holds one TCNMCstCredit row and has none of the FDCreateOn, FDLastUpdOn, FTCreateBy or
 * FTLastUpdBy members that the other staging rows carry. The seven FTCstStaAlwOrd* members are
 * separate strings, one per weekday suffix, and no value is constrained.
 */
using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMCstCredit: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMCstCreditTmp
    {
        /// <summary>
        /// decimal? keeps base-10 values exact, so 1000.10 is stored as written, and null stays
        /// distinct from 0.
        /// </summary>
        public decimal? FCCstCrLimit { get; set; }
        public DateTime? FDCstLastCta { get; set; }
        public DateTime? FDCstLastPay { get; set; }
        public int? FNCstCrTerm { get; set; }
        public int? FNCstViaTime { get; set; }
        public string FTCstBillRmk { get; set; }
        public string FTCstCode { get; set; }
        public string FTCstPayRmk { get; set; }
        public string FTCstStaAlwOrdFri { get; set; }
        public string FTCstStaAlwOrdMon { get; set; }
        public string FTCstStaAlwOrdSat { get; set; }
        public string FTCstStaAlwOrdSun { get; set; }
        public string FTCstStaAlwOrdThu { get; set; }
        public string FTCstStaAlwOrdTue { get; set; }
        public string FTCstStaAlwOrdWed { get; set; }
        public string FTCstStaApv { get; set; }
        public string FTCstTspPaid { get; set; }
        public string FTCstViaRmk { get; set; }
        public string FTViaCode { get; set; }
    }
}
