using System.Collections.Generic;
using TeldeVan.Models.Webservice.Respond.User;

namespace TeldeVan.Models.Webservice.Respond.UserRole
{
    /// <summary>
    /// Download payload (roItem of cmlResItemOfcmlResUserRoleDwn): the lists of records of each table
    /// </summary>
    public class cmlResUserRoleDwn
    {
        public List<cmlResInfoTCNMUsrActRole> raUsrActRole { get; set; }
    }
}
