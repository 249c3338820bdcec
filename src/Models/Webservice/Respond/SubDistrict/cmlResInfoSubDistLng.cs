namespace TeldeVan.Models.Webservice.Respond.SubDistrict
{
    /// <summary>
    /// One SubDistLng row of the download reply.
    /// </summary>
    public class cmlResInfoSubDistLng
    {
        public int? rnLngID { get; set; }
        public string rtSudCode { get; set; }
        public string rtSudName { get; set; }
    }
}
