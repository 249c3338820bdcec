namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TARTRedeemHD_L: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTARTRedeemHDTmp_L
    {
        public int? FNLngID { get; set; }
        public string FTBchCode { get; set; }
        public string FTRdhDocNo { get; set; }
        public string FTRdhName { get; set; }
        public string FTRdhNameSlip { get; set; }
        public string FTRdhRmk { get; set; }
    }
}
