/*
 * Holds one SysRcvApp row as five string properties. Unlike the neighbouring classes, its members
 * use FT-prefixed names rather than rt ones.
 */
namespace TeldeVan.Models.Webservice.Respond.System
{
    public class cmlTSysRcvApp
    {
        public string FTRcvCode { get; set; }
        public string FTAppCode { get; set; }
        public string FTAppStaAlwRet { get; set; }
        public string FTAppStaAlwCancel { get; set; }
        public string FTAppStaPayLast { get; set; }
    }
}
