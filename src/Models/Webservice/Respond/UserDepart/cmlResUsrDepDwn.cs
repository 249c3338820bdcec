using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.UserDepart
{
    /// <summary>
    /// Download payload (roItem of cmlResItemOfcmlResUsrDepDwn): the lists of records of each table
    /// </summary>
    public class cmlResUsrDepDwn
    {
        public List<cmlResInfoUsrDep> raUsrDep { get; set; }
        public List<cmlResInfoUsrDepLng> raUsrDepLng { get; set; }
    }
}
