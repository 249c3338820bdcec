/*
 * Holds one TCNMSpl row as auto-properties. Only the three date members are value types, and they
 * are nullable so an absent value stays null. Every other member is a string kept exactly as
 * assigned.
 */
using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMSpl: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMSplTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public DateTime? FDSplDob { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTSgpCode { get; set; }
        public string FTSlvCode { get; set; }
        public string FTSplBchCode { get; set; }
        public string FTSplBusiness { get; set; }
        public string FTSplCode { get; set; }
        /// <summary>
        /// The three FTSplDiscBill* members are strings, not numbers, so any arithmetic on them
        /// needs a parse that this class never performs.
        /// </summary>
        public string FTSplDiscBillNet { get; set; }
        public string FTSplDiscBillRet { get; set; }
        public string FTSplDiscBillWhs { get; set; }
        public string FTSplEmail { get; set; }
        public string FTSplFax { get; set; }
        public string FTSplSex { get; set; }
        public string FTSplStaActive { get; set; }
        public string FTSplStaBchOrHQ { get; set; }
        public string FTSplStaVATInOrEx { get; set; }
        public string FTSplTel { get; set; }
        public string FTStyCode { get; set; }
        public string FTUsrCode { get; set; }
        public string FTVatCode { get; set; }
    }
}
