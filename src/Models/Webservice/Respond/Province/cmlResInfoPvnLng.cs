namespace TeldeVan.Models.Webservice.Respond.Province
{
    /// <summary>
    /// One PvnLng row of the download reply.
    /// </summary>
    public class cmlResInfoPvnLng
    {
        public int? rnLngID { get; set; }
        public string rtPvnCode { get; set; }
        public string rtPvnName { get; set; }
    }
}
