namespace TeldeVan.Models.Webservice.Respond.Reason
{
    /// <summary>
    /// One RsnGrpLng row of the download reply.
    /// </summary>
    public class cmlResInfoRsnGrpLng
    {
        public int rnLngID { get; set; }
        public string rtRsgCode { get; set; }
        public string rtRsgName { get; set; }
        public string rtRsgRmk { get; set; }
    }
}
