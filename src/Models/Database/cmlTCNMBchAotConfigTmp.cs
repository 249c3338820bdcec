/*
 * Declares exactly the same nine properties, with the same types, as cmlTCNMBchAotConfig, but as a
 * separate class. No conversion exists between the two, so values have to be copied member by
 * member.
 */
using System;
namespace TeldeVan.Models.Database
{
    public class cmlTCNMBchAotConfigTmp            // Model For Database
    {
        // BranchRCConfig 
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
