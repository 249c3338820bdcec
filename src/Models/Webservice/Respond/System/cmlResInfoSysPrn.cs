/*
 * Carries one SysPrn reply row: nullable create and update dates plus string fields, with no
 * logic.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.System
{
    /// <summary>
    /// One SysPrn row of the download reply.
    /// </summary>
    public class cmlResInfoSysPrn
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtSppCode { get; set; }
        public string rtSppRef { get; set; }
        /// <summary>
        /// rtSppStaUse is text rather than bool, and this class accepts any value for it.
        /// </summary>
        public string rtSppStaUse { get; set; }
        public string rtSppType { get; set; }
        public string rtSppValue { get; set; }
    }
}
