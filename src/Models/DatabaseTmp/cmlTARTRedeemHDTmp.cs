/*
 * Holds one TARTRedeemHDTmp row as settable properties. It has FTBchCode and FTRdhDocNo but no
 * FTAgnCode. Every value-type column is nullable, so an absent value stays null rather than taking
 * a default.
 */
using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TARTRedeemHD: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTARTRedeemHDTmp
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public DateTime? FDRdhDocDate { get; set; }
        /// <summary>
        /// FDRdhDStart, FDRdhDStop, FDRdhTStart and FDRdhTStop are four independent DateTime?
        /// values. The class checks no order among them, so a stop value earlier than its start is
        /// stored as given.
        /// </summary>
        public DateTime? FDRdhDStart { get; set; }
        public DateTime? FDRdhDStop { get; set; }
        public DateTime? FDRdhTStart { get; set; }
        public DateTime? FDRdhTStop { get; set; }
        public int? FNRdhLimitQty { get; set; }
        public int? FNRdhStaDocAct { get; set; }
        public string FTBchCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTRdhCalType { get; set; }
        public string FTRdhDocNo { get; set; }
        public string FTRdhDocType { get; set; }
        public string FTRdhStaApv { get; set; }
        public string FTRdhStaClosed { get; set; }
        public string FTRdhStaDoc { get; set; }
        public string FTRdhStaOnTopPmt { get; set; }
        public string FTRdhStaPrcDoc { get; set; }
        public string FTRdhUsrApv { get; set; }
        public string FTUsrCode { get; set; }
    }
}
