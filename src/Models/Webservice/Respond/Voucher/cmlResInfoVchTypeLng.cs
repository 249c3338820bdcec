namespace TeldeVan.Models.Webservice.Respond.Voucher
{
    /// <summary>
    /// One VchTypeLng row of the download reply.
    /// </summary>
    public class cmlResInfoVchTypeLng
    {
        public int? rnLngID { get; set; }
        public string rtVotCode { get; set; }
        public string rtVotName { get; set; }
        public string rtVotRemark { get; set; }
    }
}
