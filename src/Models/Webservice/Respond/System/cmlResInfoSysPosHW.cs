/*
 * Carries one SysPosHW reply row as nine string properties, each null until set.
 */
namespace TeldeVan.Models.Webservice.Respond.System
{
    /// <summary>
    /// One SysPosHW row of the download reply.
    /// </summary>
    public class cmlResInfoSysPosHW
    {
        public string rtShwCode { get; set; }
        public string rtShwHWKey { get; set; }
        public string rtShwName { get; set; }
        public string rtShwNameEng { get; set; }
        /// <summary>
        /// The rtShwStaAlw* members are text flags, not bool, and nothing here limits which values
        /// they take.
        /// </summary>
        public string rtShwStaAlwBT { get; set; }
        public string rtShwStaAlwCom { get; set; }
        public string rtShwStaAlwPrinter { get; set; }
        public string rtShwStaAlwTCP { get; set; }
        public string rtShwSystem { get; set; }
    }
}
