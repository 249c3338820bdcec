namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TARTRedeemHDBch: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTARTRedeemHDBchTmp
    {
        public string FTBchCode { get; set; }
        public string FTRdhAgnTo { get; set; }
        public string FTRdhBchTo { get; set; }
        public string FTRdhDocNo { get; set; }
        public string FTRdhMerTo { get; set; }
        public string FTRdhShpTo { get; set; }
        public string FTRdhStaType { get; set; }
    }
}
