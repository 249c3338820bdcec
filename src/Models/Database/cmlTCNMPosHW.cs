namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TCNMPosHW (hardware attached to a terminal); property names are the column names.
    /// </summary>
    public class cmlTCNMPosHW
    {
        public string FTBchCode { get; set; }
        public string FTPosCode { get; set; }
        public string FTPhwCode { get; set; }
        public string FTPhwName { get; set; }
        public string FTShwCode { get; set; }
        public string FTPhwCodeRef { get; set; }
        public string FTPhwConnType { get; set; }
        public string FTPhwConnRef { get; set; }
        public string FTPhwCustom { get; set; }
        public int? FNPhwSeq { get; set; }
        public int? FNPhwTimeOut { get; set; }
    }
}
