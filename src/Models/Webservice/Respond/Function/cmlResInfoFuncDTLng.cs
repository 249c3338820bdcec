namespace TeldeVan.Models.Webservice.Respond.Function
{
    /// <summary>
    /// Response : Function DT Language
    /// </summary>
    public class cmlResInfoFuncDTLng
    {
        //Primary Key
        public string rtGhdCode { get; set; } //Group Head Code
        public string rtSysCode { get; set; } //System Code
        /// <summary>
        /// This is int here, while several other language models use long.
        /// </summary>
        public int rnLngID { get; set; } //Language
        public string rtGdtName { get; set; } //Name
    }
}
