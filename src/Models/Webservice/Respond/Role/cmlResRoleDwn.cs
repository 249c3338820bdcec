using System.Collections.Generic;
using TeldeVan.Models.Webservice.Respond;

namespace TeldeVan.Models.Webservice.Respond.Role
{
    /// <summary>
    /// Download payload (roItem of cmlResItemOfcmlResRoleDwn): the lists of records of each table
    /// </summary>
    public class cmlResRoleDwn
    {
        public List<cmlResInfoFuncRpt> raFuncRpt { get; set; }
        public List<cmlResInfoUsrMenu> raUsrMenu { get; set; }
    }
}
