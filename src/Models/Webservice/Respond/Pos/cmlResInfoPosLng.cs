namespace TeldeVan.Models.Webservice.Respond.Pos
{
    /// <summary>
    /// One PosLng row of the download reply.
    /// </summary>
    public class cmlResInfoPosLng
    {
        public int? rnLngID { get; set; }
        public string rtBchCode { get; set; }
        public string rtPosCode { get; set; }
        public string rtPosName { get; set; }
        public string rtPosNameOth { get; set; }
        public string rtPosRmk { get; set; }
    }
}
