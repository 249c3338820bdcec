/*
 * Holds one FuncDT row: six int? members and six strings, all optional.
 */
namespace TeldeVan.Models.Webservice.Respond.Function
{
    /// <summary>
    /// One FuncDT row of the download reply.
    /// </summary>
    public class cmlResInfoFuncDT
    {
        /// <summary>
        /// rnGdtBtnSizeX and rnGdtBtnSizeY are int? with no range check, so zero, negative or null
        /// values pass through unchanged and must be handled by whatever reads them.
        /// </summary>
        public int? rnGdtBtnSizeX { get; set; }
        public int? rnGdtBtnSizeY { get; set; }
        public int? rnGdtDefSeq { get; set; }
        public int? rnGdtFuncLevel { get; set; }
        public int? rnGdtPage { get; set; }
        public int? rnGdtUsrSeq { get; set; }
        public string rtGdtCallByName { get; set; }
        public string rtGdtStaUse { get; set; }
        public string rtGdtSysUse { get; set; }
        public string rtGhdCode { get; set; }
        public string rtLicPdtCode { get; set; }
        public string rtSysCode { get; set; }
    }
}
