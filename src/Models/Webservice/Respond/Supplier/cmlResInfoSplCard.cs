/*
 * Holds one SplCard row of five DateTime? fields and four strings, with no logic.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Supplier
{
    /// <summary>
    /// One SplCard row of the download reply.
    /// </summary>
    public class cmlResInfoSplCard
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public DateTime? rdSplApply { get; set; }
        /// <summary>
        /// Nothing here checks rdSplCrdIssue against rdSplCrdExpire, and either one may be null.
        /// </summary>
        public DateTime? rdSplCrdExpire { get; set; }
        public DateTime? rdSplCrdIssue { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtSplCode { get; set; }
        public string rtSplRefExCrdNo { get; set; }
    }
}
