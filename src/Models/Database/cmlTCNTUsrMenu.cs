/*
 * Holds one TCNTUsrMenu row as string and DateTime? auto-properties with no logic.
 */
using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TCNTUsrMenu; property names are the column names.
    /// </summary>
    public class cmlTCNTUsrMenu
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        /// <summary>
        /// The FTAutSta columns are separate strings, not bools, and nothing here converts them or
        /// derives one from another. For example, setting FTAutStaFull leaves FTAutStaRead
        /// unchanged. Each flag must be read on its own, and null must be handled apart from any
        /// flag value.
        /// </summary>
        public string FTAutStaAdd { get; set; }
        public string FTAutStaAppv { get; set; }
        public string FTAutStaCancel { get; set; }
        public string FTAutStaDelete { get; set; }
        public string FTAutStaEdit { get; set; }
        public string FTAutStaFavorite { get; set; }
        public string FTAutStaFull { get; set; }
        public string FTAutStaPrint { get; set; }
        public string FTAutStaPrintMore { get; set; }
        public string FTAutStaRead { get; set; }
        public string FTCreateBy { get; set; }
        public string FTGmnCode { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTMnuCode { get; set; }
        public string FTMnuParent { get; set; }
        public string FTRolCode { get; set; }
    }
}
