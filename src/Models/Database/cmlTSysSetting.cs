/*
 * Holds one stored setting as strings plus a nullable FNSysMaxLength. FTSysSeq is a string, so in
 * ordinal order "10" sorts before "2".
 */
namespace TeldeVan.Models.Database
{
    /// <summary>
    /// TSysSetting : stored settings
    /// </summary>
    public class cmlTSysSetting
    {
        public string FTSysCode { get; set; }
        public string FTSysSeq { get; set; }
        public string FTSysStaUsrValue { get; set; }
        public string FTSysStaUsrRef { get; set; }
        public int? FNSysMaxLength { get; set; }
    }
}
