namespace TeldeVan.Models.Webservice.Respond.SupplierType
{
    /// <summary>
    /// One SplTypeLng row of the download reply.
    /// </summary>
    public class cmlResInfoSplTypeLng
    {
        public int? rnLngID { get; set; }
        public string rtStyCode { get; set; }
        public string rtStyName { get; set; }
        public string rtStyRmk { get; set; }
    }
}
