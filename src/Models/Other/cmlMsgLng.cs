namespace TeldeVan.Models.Other
{
    /// <summary>
    /// Text of a message reminder in each language (TH / EN)
    /// </summary>
    public class cmlMsgLng
    {
        public string ptNameEN { get; set; }
        public string ptNameTH { get; set; }
    }
}
