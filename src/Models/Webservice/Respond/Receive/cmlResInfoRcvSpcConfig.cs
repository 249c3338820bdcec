namespace TeldeVan.Models.Webservice.Respond.Receive
{
    /// <summary>
    /// One RcvSpcConfig row of the download reply.
    /// </summary>
    public class cmlResInfoRcvSpcConfig
    {
        public int? rnRcvSeq { get; set; }
        public int? rnSysSeq { get; set; }
        public string rtRcvCode { get; set; }
        public string rtSysKey { get; set; }
        public string rtSysStaUsrRef { get; set; }
        public string rtSysStaUsrValue { get; set; }
    }
}
