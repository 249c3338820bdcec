namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TARTRedeemDT: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTARTRedeemDTTmp
    {
        public int? FNRddSeq { get; set; }
        public string FTBchCode { get; set; }
        public string FTPdtCode { get; set; }
        public string FTPunCode { get; set; }
        public string FTRddBarCode { get; set; }
        public string FTRddGrpName { get; set; }
        public string FTRddStaType { get; set; }
        public string FTRdhDocNo { get; set; }
    }
}
