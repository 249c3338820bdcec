namespace TeldeVan.Models.Webservice.Respond.Zone
{
    /// <summary>
    /// One ZoneLng row of the download reply.
    /// </summary>
    public class cmlResInfoZoneLng
    {
        public int? rnLngID { get; set; }
        public string rtZneChain { get; set; }
        public string rtZneChainName { get; set; }
        public string rtZneCode { get; set; }
        public string rtZneName { get; set; }
        public string rtZneRmk { get; set; }
    }
}
