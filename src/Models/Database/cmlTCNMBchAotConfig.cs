/*
 * Holds one set of string and date values per FTBchCode and FTAgnCode as auto-properties.
 * FTBchRCRcServerUrl is a plain string, so nothing here checks that it is a well-formed URL.
 */
using System;
namespace TeldeVan.Models.Database
{
    public class cmlTCNMBchAotConfig
    {
        public string FTBchCode         { get; set; }
        public string FTBchRCShopCode   { get; set; }
        public string FTBchRCCompanyCode{ get; set; }
        public string FTBchRCRcServerUrl{ get; set; }
        public DateTime? FDLastUpdOn    { get; set; }
        public string FTLastUpdBy       { get; set; }
        public DateTime? FDCreateOn     { get; set; }
        public string FTCreateBy        { get; set; }
        public string FTAgnCode         { get; set; }
    }
}
