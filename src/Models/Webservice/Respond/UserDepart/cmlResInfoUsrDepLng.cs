namespace TeldeVan.Models.Webservice.Respond.UserDepart
{
    /// <summary>
    /// One UsrDepLng row of the download reply.
    /// </summary>
    public class cmlResInfoUsrDepLng
    {
        public int? rnLngID { get; set; }
        public string rtDptCode { get; set; }
        public string rtDptName { get; set; }
        public string rtDptRmk { get; set; }
    }
}
