/*
 * Holds one TPSTSalPD row as nullable auto-properties with no logic. It repeats FTPdtCode,
 * FTPunCode, FCXsdQty, FCXsdQtyAll, FCXsdSetPrice and FCXsdNet from cmlTPSTSalDT under the same
 * names and types. Nothing keeps these copies equal to the matching cmlTPSTSalDT row's values.
 */
namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TPSTSalPD; property names are the column names.
    /// </summary>
    public class cmlTPSTSalPD
    {
        public string FTAgnCode { get; set; }
        public string FTBchCode { get; set; }
        public string FTXshDocNo { get; set; }
        /// <summary>
        /// FTPmhDocNo also appears on cmlTFNTCrdTopUpDT; here it is a plain string with no
        /// reference to another object.
        /// </summary>
        public string FTPmhDocNo { get; set; }
        public int? FNXsdSeqNo { get; set; }
        public string FTPmdGrpName { get; set; }
        public string FTPdtCode { get; set; }
        public string FTPunCode { get; set; }
        public decimal? FCXsdQty { get; set; }
        public decimal? FCXsdQtyAll { get; set; }
        public decimal? FCXsdSetPrice { get; set; }
        public decimal? FCXsdNet { get; set; }
        public decimal? FCXpdGetQtyDiv { get; set; }
        public string FTXpdGetType { get; set; }
        public decimal? FCXpdGetValue { get; set; }
        public decimal? FCXpdDis { get; set; }
        public decimal? FCXpdPerDisAvg { get; set; }
        public decimal? FCXpdDisAvg { get; set; }
        public decimal? FCXpdPoint { get; set; }
        public string FTXpdStaRcv { get; set; }
        public string FTPplCode { get; set; }
        public string FTXpdSolvenixText { get; set; }
        public string FTCpdBarSolvenix { get; set; }
        public string FTPmhStaGrpPriority { get; set; }
    }
}
