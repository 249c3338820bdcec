namespace TeldeVan.Models.Webservice.Respond.Supplier
{
    /// <summary>
    /// One SplGrpLng row of the download reply.
    /// </summary>
    public class cmlResInfoSplGrpLng
    {
        public int? rnLngID { get; set; }
        public string rtSgpCode { get; set; }
        public string rtSgpName { get; set; }
        public string rtSgpRmk { get; set; }
    }
}
