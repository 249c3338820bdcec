namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNTPdtPmtHDCstPri: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNTPdtPmtHDCstPriTmp
    {
        public string FTBchCode { get; set; }
        public string FTPmhDocNo { get; set; }
        public string FTPmhStaType { get; set; }
        public string FTPplCode { get; set; }
    }
}
