/*
 * Holds one SysConfig row as settable properties; only rnSysMaxLength is numeric, and the rest are
 * strings or audit dates.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.System
{
    /// <summary>
    /// One SysConfig row of the download reply.
    /// </summary>
    public class cmlResInfoSysConfig
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public int? rnSysMaxLength { get; set; }
        public string rtCreateBy { get; set; }
        public string rtGmnCode { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtSysApp { get; set; }
        public string rtSysCode { get; set; }
        public string rtSysKey { get; set; }
        /// <summary>
        /// rtSysSeq is a string, so ordering by it is text order rather than numeric order; for
        /// example, "10" sorts before "9".
        /// </summary>
        public string rtSysSeq { get; set; }
        public string rtSysStaAlwEdit { get; set; }
        public string rtSysStaDataType { get; set; }
        public string rtSysStaDefRef { get; set; }
        /// <summary>
        /// rtSysStaDefValue and rtSysStaUsrValue are separate strings, and nothing here chooses one
        /// over the other.
        /// </summary>
        public string rtSysStaDefValue { get; set; }
        public string rtSysStaUsrRef { get; set; }
        public string rtSysStaUsrValue { get; set; }
    }
}
