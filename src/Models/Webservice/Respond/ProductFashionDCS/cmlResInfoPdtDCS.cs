/*
 * Holds one PdtDCS row of five string codes and two nullable dates; rtDcsCode sits beside
 * rtDepCode, rtClsCode and rtSclCode, and nothing here checks that they agree.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.ProductFashionDCS
{
    /// <summary>
    /// One PdtDCS row of the download reply.
    /// </summary>
    public class cmlResInfoPdtDCS
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtClsCode { get; set; }
        public string rtCreateBy { get; set; }
        public string rtDcsCode { get; set; }
        public string rtDepCode { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtSclCode { get; set; }
    }
}
