/*
 * Carries one UsrMenu reply row that places rtRolCode next to rtMnuCode, rtMnuParent and
 * rtGmnCode. It also holds a set of rtAutSta* flags and nullable audit dates.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond
{
    /// <summary>
    /// One UsrMenu row of the download reply.
    /// </summary>
    public class cmlResInfoUsrMenu
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        /// <summary>
        /// Each rtAutSta* value is kept as raw text, not bool. rtAutStaFull is not combined with
        /// the others here, so callers that treat it as covering them must make that check
        /// themselves.
        /// </summary>
        public string rtAutStaAdd { get; set; }
        public string rtAutStaAppv { get; set; }
        public string rtAutStaCancel { get; set; }
        public string rtAutStaDelete { get; set; }
        public string rtAutStaEdit { get; set; }
        public string rtAutStaFavorite { get; set; }
        public string rtAutStaFull { get; set; }
        public string rtAutStaPrint { get; set; }
        public string rtAutStaPrintMore { get; set; }
        public string rtAutStaRead { get; set; }
        public string rtCreateBy { get; set; }
        public string rtGmnCode { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtMnuCode { get; set; }
        public string rtMnuParent { get; set; }
        public string rtRolCode { get; set; }
    }
}
