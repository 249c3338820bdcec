/*
 * Holds values per FTAgnCode, FTBchCode and FTPosCode. Every property is a string with no
 * formatting or validation, including FTAotRcPosIp and FTAotMacAddress.
 */
namespace TeldeVan.Models.Database
{
    public class cmlTCNMPosAotConfig
    {
        public string FTAgnCode               { get; set; }
        public string FTBchCode               { get; set; }
        public string FTPosCode               { get; set; }

        public string FTAotRcPosIp            { get; set; }
        public string FTAotRcClientId         { get; set; }
        public string FTAotRcClientSecret     { get; set; }

        public string FTAotMacAddress         { get; set; }
        public string FTAotCpuSerialNo        { get; set; }
    }
}
