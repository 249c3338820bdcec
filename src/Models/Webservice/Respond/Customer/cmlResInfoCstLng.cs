namespace TeldeVan.Models.Webservice.Respond.Customer
{
    /// <summary>
    /// One CstLng row of the download reply.
    /// </summary>
    public class cmlResInfoCstLng
    {
        public string rnLngID { get; set; }
        public string rtCstCode { get; set; }
        public string rtCstName { get; set; }
        public string rtCstNameOth { get; set; }
        public string rtCstRmk { get; set; }
    }
}
