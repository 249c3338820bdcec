/*
 * A plain property bag with no behavior: two nullable timestamps and eighteen string columns, all
 * publicly settable, so a row can be filled column by column and any column left null.
 */
using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMAgency: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMAgencyTmp
    {
        /// <summary>
        /// Both timestamps are nullable, so a row whose date is missing stays null instead of
        /// defaulting to DateTime.MinValue.
        /// </summary>
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTAggCode { get; set; }
        public string FTAgnCode { get; set; }
        public string FTAgnEmail { get; set; }
        public string FTAgnFax { get; set; }
        public string FTAgnKeyAPI { get; set; }
        public string FTAgnMo { get; set; }
        public string FTAgnPwd { get; set; }
        public string FTAgnRefCode { get; set; }
        public string FTAgnStaActive { get; set; }
        public string FTAgnStaApv { get; set; }
        public string FTAgnTel { get; set; }
        public string FTAtyCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTChnCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTCtyCode { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPplCode { get; set; }
    }
}
