namespace TeldeVan.Models.Webservice.Required.Register
{
    /// <summary>
    /// Request to the register server : function, source, destination and its data (JSON)
    /// </summary>
    public class cmlReqRegister
    {
        public string ptFunction { get; set; }
        public string ptSource { get; set; }
        public string ptDest { get; set; }
        public string ptData { get; set; }
    }
}
