namespace TeldeVan.Models.Webservice.Respond.Reason
{
    /// <summary>
    /// One RsnLng row of the download reply.
    /// </summary>
    public class cmlResInfoRsnLng
    {
        public int? rnLngID { get; set; }
        public string rtRsnCode { get; set; }
        public string rtRsnName { get; set; }
        public string rtRsnRmk { get; set; }
    }
}
