/*
 * cmlReqNoti holds string values plus the paNotCode string array, which is null until it is set.
 * cmlResNoti wraps a list of cmlGetNoti items in oReqNoti, and that list is also null until
 * assigned.
 */
using System.Collections.Generic;
namespace TeldeVan.Models.Noti
{
    public class cmlReqNoti
    {
        public string ptUsrCode         { get; set; }
        public string ptAgnCode         { get; set; }
        public string ptBchCode         { get; set; }
        public string ptPosCode         { get; set; }
        public string[] paNotCode       { get; set; }
        public string pdUsrLastNoti     { get; set; }
        public string pnLngID           { get; set; }
        public string ptUser { get; set; }
        
    }

    public class cmlResNoti
    {
        public List<cmlGetNoti> oReqNoti { get; set; }
    }
}
