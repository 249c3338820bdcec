/*
 * Groups two lists from one reply, cmlResInfoSysPrn and cmlResInfoSysPrnLng rows; each list stays
 * null until set.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.System
{
    public class cmlResSysPrnDwn
    {
        public List<cmlResInfoSysPrn> raSysPrn { get; set; }
        public List<cmlResInfoSysPrnLng> raSysPrnLng { get; set; }

    }
}
