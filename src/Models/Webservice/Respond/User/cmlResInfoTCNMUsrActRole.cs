/*
 * Links a role code to a user code. It also carries nullable creation and last-update dates and
 * the user names that made those changes.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.User
{
    public class cmlResInfoTCNMUsrActRole
    {
        public string rtRolCode { get; set; }
        public string rtUsrCode { get; set; }

        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }


    }
}
