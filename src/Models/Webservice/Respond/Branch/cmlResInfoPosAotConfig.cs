namespace TeldeVan.Models.Webservice.Respond.Branch
{
    /// <summary> Class Information POS AOT Configuration for Respond </summary>
    public class cmlResInfoPosAotConfig
    {
        /// <summary> Agency Code </summary>
        public string rtAgnCode { get; set; }
        /// <summary> Branch Code </summary>
        public string rtBchCode { get; set; }
        /// <summary> POS Code </summary>
        public string rtPosCode { get; set; }
        /// <summary> RC POS IP </summary>
        public string rtAotRcPosIp { get; set; }
        /// <summary> RC Client ID </summary>
        public string rtAotRcClientId { get; set; }
        /// <summary> RC Client Secret </summary>
        public string rtAotRcClientSecret { get; set; }
        /// <summary> MAC Address </summary>
        public string rtAotMacAddress { get; set; }
        /// <summary> CPU Serial Number </summary>
        public string rtAotCpuSerialNo { get; set; }
    }
}
