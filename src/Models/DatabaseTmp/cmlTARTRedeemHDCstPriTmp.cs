namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TARTRedeemHDCstPri: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTARTRedeemHDCstPriTmp
    {
        public string FTBchCode { get; set; }
        public string FTPplCode { get; set; }
        public string FTRdhDocNo { get; set; }
        public string FTRdhStaType { get; set; }
    }
}
