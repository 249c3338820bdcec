namespace TeldeVan.Models.Webservice.Respond.Warehouse
{
    /// <summary>
    /// One WahLng row of the download reply.
    /// </summary>
    public class cmlResInfoWahLng
    {
        public int? rnLngID { get; set; }
        public string rtBchCode { get; set; }
        public string rtWahCode { get; set; }
        public string rtWahName { get; set; }
        public string rtWahRmk { get; set; }
    }
}
