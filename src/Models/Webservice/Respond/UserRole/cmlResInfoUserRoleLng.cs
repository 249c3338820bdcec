namespace TeldeVan.Models.Webservice.Respond.UserRole
{
    /// <summary>
    /// One UserRoleLng row of the download reply.
    /// </summary>
    public class cmlResInfoUserRoleLng
    {
        public int? rnLngID { get; set; }
        public string rtRolCode { get; set; }
        public string rtRolName { get; set; }
        public string rtRolRmk { get; set; }
    }
}
