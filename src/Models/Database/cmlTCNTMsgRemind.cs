using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TCNTMsgRemind; property names are the column names.
    /// </summary>
    public class cmlTCNTMsgRemind
    {
        public DateTime? FDCreateOn { get; set; }
        public int? FNMsgSeq { get; set; }
        public int? FNMsgType { get; set; }
        public string FTCreateBy { get; set; }
        public string FTMsgGroup { get; set; }
    }
}
