namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TARTRedeemHDCstLev: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTARTRedeemHDCstLevTmp
    {
        public string FTBchCode { get; set; }
        public string FTClvCode { get; set; }
        public string FTRdhDocNo { get; set; }
        public string FTRdhStaType { get; set; }
    }
}
