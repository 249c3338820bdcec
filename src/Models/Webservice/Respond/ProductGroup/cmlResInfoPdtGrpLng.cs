namespace TeldeVan.Models.Webservice.Respond.ProductGroup
{
    /// <summary>
    /// One PdtGrpLng row of the download reply.
    /// </summary>
    public class cmlResInfoPdtGrpLng
    {
        public int? rnLngID { get; set; }
        public string rtPgpChain { get; set; }
        public string rtPgpChainName { get; set; }
        public string rtPgpName { get; set; }
        public string rtPgpRmk { get; set; }
    }
}
