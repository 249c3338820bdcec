namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNTUrlObjectLogin: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNTUrlObjectLoginTmp
    {
        public string FTUolgRmk { get; set; }
        public string FTUolKey { get; set; }
        public string FTUolPassword { get; set; }
        public string FTUolStaActive { get; set; }
        public string FTUolUser { get; set; }
        public string FTUolVhost { get; set; }
        public string FTUrlAddress { get; set; }
        public string FTUrlRefID { get; set; }
    }
}
