/*
 * Holds one branch's RC shop code, company code and server URL as plain strings, plus nullable
 * create and last-update dates with the user strings beside them.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Branch
{
    public class cmlResTCNMBchAotConfig
    {
        public string rtBchCode { get; set; }
        public string rtBchRCShopCode { get; set; }
        public string rtBchRCCompanyCode { get; set; }
        public string rtBchRCRcServerUrl { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }
        public string rtAgnCode { get; set; }
    }
}
