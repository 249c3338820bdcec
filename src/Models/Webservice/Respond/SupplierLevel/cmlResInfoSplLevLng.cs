namespace TeldeVan.Models.Webservice.Respond.SupplierLevel
{
    /// <summary>
    /// One SplLevLng row of the download reply.
    /// </summary>
    public class cmlResInfoSplLevLng
    {
        public int? rnLngID { get; set; }
        public string rtSlvCode { get; set; }
        public string rtSlvName { get; set; }
        public string rtSlvRmk { get; set; }
    }
}
