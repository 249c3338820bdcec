/*
 * Holds one TCNTUsrFuncRpt row as string and DateTime? auto-properties with no logic. FTUfrStaAlw
 * and FTUfrStaFavorite are plain strings, so any check on them is a string comparison made by the
 * caller, and null is a case of its own.
 */
using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TCNTUsrFuncRpt; property names are the column names.
    /// </summary>
    public class cmlTCNTUsrFuncRpt
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTRolCode { get; set; }
        public string FTUfrGrpRef { get; set; }
        public string FTUfrRef { get; set; }
        public string FTUfrStaAlw { get; set; }
        public string FTUfrStaFavorite { get; set; }
        public string FTUfrType { get; set; }
    }
}
