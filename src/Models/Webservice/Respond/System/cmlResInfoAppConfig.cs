namespace TeldeVan.Models.Webservice.Respond.System
{
    /// <summary>
    /// One AppConfig row of the download reply.
    /// </summary>
    public class cmlResInfoAppConfig
    {
        public int? rnCNSeq { get; set; }
        public string rtAppCode { get; set; }
        public string rtCNKey { get; set; }
        public string rtCNStaOnline { get; set; }
        public string rtCNStaUse { get; set; }
        public string rtCNStaValue { get; set; }
    }
}
