/*
 * Declares the same eight string properties as cmlTCNMPosAotConfig in a separate class. No
 * conversion exists between the two, so values must be copied property by property.
 */
namespace TeldeVan.Models.Database
{
    public class cmlTCNMPosAotConfigTmp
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
