/*
 * Groups two lists from one reply, cmlResInfoSysPmt and cmlResInfoSysPmtLng rows; each list stays
 * null until set.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.System
{
    public class cmlResSysPmtDwn
    {
        public List<cmlResInfoSysPmt> raSysPmt { get; set; }
        public List<cmlResInfoSysPmtLng> raSysPmtLng { get; set; }
     
    }
}
