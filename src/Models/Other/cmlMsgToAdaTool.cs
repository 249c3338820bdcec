namespace TeldeVan.Models.Other
{
    /// <summary>
    /// Task for TeldeVanTool sent to the POS queue (e.g. function "009" upgrade).
    /// </summary>
    public class cmlMsgToAdaTool
    {
        public string ptFunction { get; set; }
        public string ptSource { get; set; }
        public string ptDest { get; set; }
        public string ptData { get; set; }
        public string ptResQ { get; set; }
        public string ptResEx { get; set; }
    }
}
