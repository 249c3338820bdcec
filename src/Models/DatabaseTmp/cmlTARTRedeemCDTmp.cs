namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TARTRedeemCD: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTARTRedeemCDTmp
    {
        public decimal? FCRdcMinTotBill { get; set; }
        public decimal? FCRdcUseMny { get; set; }
        public decimal? FCRdcUsePoint { get; set; }
        public int? FNRdcSeq { get; set; }
        public string FTBchCode { get; set; }
        public string FTRdcRefCode { get; set; }
        public string FTRddGrpName { get; set; }
        public string FTRdhDocNo { get; set; }
    }
}
