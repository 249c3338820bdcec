/*
 * Holds one TCNTPdtPmtCG row. It needs no using System because every member is a built-in keyword
 * type (decimal?, int?, string) and none is DateTime. Unlike the other staging rows, it has none
 * of the FDCreateOn, FDLastUpdOn, FTCreateBy or FTLastUpdBy members.
 */
namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNTPdtPmtCG: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNTPdtPmtCGTmp
    {
        public decimal? FCPgtGetQty { get; set; }
        public decimal? FCPgtGetvalue { get; set; }
        public decimal? FCPgtPerAvgDis { get; set; }
        public int? FNPgtPntBuy { get; set; }
        public int? FNPgtPntGet { get; set; }
        public int? FNPgtSeq { get; set; }
        public string FTBchCode { get; set; }
        /// <summary>
        /// FTCphDocNo and FTPmhDocNo are both plain strings, and either can be null independently
        /// of the other.
        /// </summary>
        public string FTCphDocNo { get; set; }
        public string FTPgtSolvenixText { get; set; }
        public string FTPgtStaCoupon { get; set; }
        public string FTPgtStaGetEffect { get; set; }
        public string FTPgtStaGetPdt { get; set; }
        public string FTPgtStaGetType { get; set; }
        public string FTPgtStaPdtDT { get; set; }
        public string FTPgtStaPntCalType { get; set; }
        public string FTPgtStaPoint { get; set; }
        public string FTPmdGrpName { get; set; }
        public string FTPmhDocNo { get; set; }
        public string FTPplCode { get; set; }
        public string FTRolCode { get; set; }
    }
}
