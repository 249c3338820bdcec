/*
 * Holds one PosHW row made up of strings and two int? members.
 */
namespace TeldeVan.Models.Webservice.Respond.Pos
{
    /// <summary>
    /// One PosHW row of the download reply.
    /// </summary>
    public class cmlResInfoPosHW
    {
        public int? rnPhwSeq { get; set; }
        /// <summary>
        /// rnPhwTimeOut is int? with no unit or range fixed here, so a null or zero value reaches
        /// callers unchanged.
        /// </summary>
        public int? rnPhwTimeOut { get; set; }
        public string rtBchCode { get; set; }
        public string rtPhwCode { get; set; }
        public string rtPhwCodeRef { get; set; }
        public string rtPhwConnRef { get; set; }
        public string rtPhwConnType { get; set; }
        public string rtPhwCustom { get; set; }
        public string rtPhwName { get; set; }
        public string rtPosCode { get; set; }
        public string rtShwCode { get; set; }
    }
}
