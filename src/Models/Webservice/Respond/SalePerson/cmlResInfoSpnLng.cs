namespace TeldeVan.Models.Webservice.Respond.SalePerson
{
    /// <summary>
    /// One SpnLng row of the download reply.
    /// </summary>
    public class cmlResInfoSpnLng
    {
        public int? rnLngID { get; set; }
        public string rtSpnCode { get; set; }
        public string rtSpnName { get; set; }
        public string rtSpnRmk { get; set; }
    }
}
