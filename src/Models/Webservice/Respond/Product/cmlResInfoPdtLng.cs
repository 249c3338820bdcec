namespace TeldeVan.Models.Webservice.Respond.Product
{
    /// <summary>
    /// One PdtLng row of the download reply.
    /// </summary>
    public class cmlResInfoPdtLng
    {
        public int? rnLngID { get; set; }
        public string rtPdtCode { get; set; }
        public string rtPdtName { get; set; }
        public string rtPdtNameABB { get; set; }
        public string rtPdtNameOth { get; set; }
        public string rtPdtRmk { get; set; }
    }
}
