/*
 * Holds one SplLng row: rnLngID as an int? plus seven strings. Several rows may carry the same
 * rtSplCode with different rnLngID values, and nothing here enforces uniqueness.
 */
namespace TeldeVan.Models.Webservice.Respond.Supplier
{
    /// <summary>
    /// One SplLng row of the download reply.
    /// </summary>
    public class cmlResInfoSplLng
    {
        public int? rnLngID { get; set; }
        public string rtSplBillRmk { get; set; }
        public string rtSplCode { get; set; }
        public string rtSplName { get; set; }
        public string rtSplNameOth { get; set; }
        public string rtSplPayRmk { get; set; }
        public string rtSplRmk { get; set; }
        public string rtSplViaRmk { get; set; }
    }
}
