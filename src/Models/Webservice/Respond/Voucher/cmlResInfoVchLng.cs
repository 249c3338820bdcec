namespace TeldeVan.Models.Webservice.Respond.Voucher
{
    /// <summary>
    /// One VchLng row of the download reply.
    /// </summary>
    public class cmlResInfoVchLng
    {
        public int? rnLngID { get; set; }
        public string rtVocCode { get; set; }
        public string rtVocName { get; set; }
        public string rtVocRemark { get; set; }
    }
}
