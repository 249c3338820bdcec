namespace TeldeVan.Models.Webservice.Respond.Agency
{
    /// <summary>
    /// All four values are strings, including rtCmpVatInOrEx, so compare them as text.
    /// </summary>
    public class cmlResInfoAgencySpc
    {
        public string rtAgnCode { get; set; }           //--TAPTPosCfg_SC TabN 
        public string rtCmpVatInOrEx { get; set; }      //--TAPTPosCfg_SC valN
        public string rtVatCode { get; set; }           //--TAPTPosCfg_SC valN    
        public string rtRteCode { get; set; }           //--TAPTPosCfg_SC valC
    }
}
