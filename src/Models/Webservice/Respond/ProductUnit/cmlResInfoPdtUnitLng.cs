namespace TeldeVan.Models.Webservice.Respond.ProductUnit
{
    /// <summary>
    /// One PdtUnitLng row of the download reply.
    /// </summary>
    public class cmlResInfoPdtUnitLng
    {
        public int? rnLngID { get; set; }
        public string rtPunCode { get; set; }
        public string rtPunName { get; set; }
    }
}
