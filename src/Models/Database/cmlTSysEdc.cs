using System;

namespace TeldeVan.Models.Database
{
    /// <summary>
    /// Row of table TSysEdc; property names are the column names.
    /// </summary>
    public class cmlTSysEdc
    {
        public DateTime? FDCreateOn { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public int? FNSedAck { get; set; }
        public int? FNSedTimeOut { get; set; }
        public string FTCreateBy { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTSedCode { get; set; }
        public string FTSedDllVer { get; set; }
        public string FTSedModel { get; set; }
    }
}
