/*
 * Holds one TCNMPdtPackSize row as nullable auto-properties. The five FC* members are decimal?,
 * which keeps base-10 values exact and keeps null distinct from 0; the five FTPdtStaAlw* members
 * are plain strings with no check on allowed values.
 */
using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMPdtPackSize: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMPdtPackSizeTmp
    {
        public decimal? FCPdtPriceNET { get; set; }
        public decimal? FCPdtPriceRET { get; set; }
        public decimal? FCPdtPriceWHS { get; set; }
        /// <summary>
        /// Nothing stops FCPdtUnitFact from being 0, negative or null, so any code that divides or
        /// multiplies by it must handle those cases itself.
        /// </summary>
        public decimal? FCPdtUnitFact { get; set; }
        public decimal? FCPdtWeight { get; set; }
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTClrCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTPdtCode { get; set; }
        public string FTPdtGrade { get; set; }
        public string FTPdtPkgDim { get; set; }
        public string FTPdtStaAlwBuy { get; set; }
        public string FTPdtStaAlwPick { get; set; }
        public string FTPdtStaAlwPoHQ { get; set; }
        public string FTPdtStaAlwRet { get; set; }
        public string FTPdtStaAlwSale { get; set; }
        public string FTPdtUnitDim { get; set; }
        public string FTPszCode { get; set; }
        public string FTPunCode { get; set; }
    }
}
