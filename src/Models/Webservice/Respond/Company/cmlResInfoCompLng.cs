namespace TeldeVan.Models.Webservice.Respond.Company
{
    /// <summary>
    /// One CompLng row of the download reply.
    /// </summary>
    public class cmlResInfoCompLng
    {
        public int? rnLngID { get; set; }
        public string rtCmpCode { get; set; }
        public string rtCmpDirector { get; set; }
        public string rtCmpName { get; set; }
        public string rtCmpShop { get; set; }
    }
}
