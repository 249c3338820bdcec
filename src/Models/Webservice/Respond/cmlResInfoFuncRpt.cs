/*
 * Carries one FuncRpt reply row that places rtRolCode next to rtUfrRef and rtUfrGrpRef.
 * rtUfrStaAlw and rtUfrStaFavorite are text flags rather than bool, and the audit dates are
 * nullable.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond
{
    /// <summary>
    /// One FuncRpt row of the download reply.
    /// </summary>
    public class cmlResInfoFuncRpt
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtRolCode { get; set; }
        public string rtUfrGrpRef { get; set; }
        public string rtUfrRef { get; set; }
        public string rtUfrStaAlw { get; set; }
        public string rtUfrStaFavorite { get; set; }
        public string rtUfrType { get; set; }
    }
}
