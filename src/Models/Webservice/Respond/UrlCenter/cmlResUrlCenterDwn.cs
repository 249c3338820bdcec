/*
 * Holds general URL object rows and, in a separate list, the login URL object rows. Both lists
 * start as null, so each must be checked on its own.
 */
using TeldeVan.Models.Webservice.Respond.Branch;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.UrlCenter
{
    public class cmlResUrlCenterDwn
    {
        public List<cmlResTCNTUrlObject> raUrlObject { get; set; }

        /// <summary>
        /// Url Object of Login
        /// </summary>
        public List<cmlResTCNTUrlObjectLogin> raUrlObjectLogin { get; set; }
    }
}
