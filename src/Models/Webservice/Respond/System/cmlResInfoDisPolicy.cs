/*
 * Holds one DisPolicy row as settable properties, with no logic.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.System
{
    /// <summary>
    /// One DisPolicy row of the download reply.
    /// </summary>
    public class cmlResInfoDisPolicy
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        /// <summary>
        /// rnDisLevel is the only number, an int? that stays null when absent. Ordering rows by it
        /// with OrderBy puts nulls first, because Comparer&lt;int?&gt; treats null as smaller than
        /// any value.
        /// </summary>
        public int? rnDisLevel { get; set; }
        public string rtCreateBy { get; set; }
        public string rtDisCode { get; set; }
        public string rtDisCodeRef { get; set; }
        public string rtDisGroup { get; set; }
        public string rtDisPosFunc { get; set; }
        public string rtDisStaPrice { get; set; }
        public string rtDisStaUse { get; set; }
        public string rtLastUpdBy { get; set; }
    }
}
