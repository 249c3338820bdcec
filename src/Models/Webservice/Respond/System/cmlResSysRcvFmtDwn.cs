/*
 * Groups two lists from one reply, cmlResInfoSysRcvFmt and cmlResInfoSysRcvFmtLng rows; each list
 * stays null until set.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.System
{
    public class cmlResSysRcvFmtDwn
    {
        public List<cmlResInfoSysRcvFmt> raSysRcvFmt { get; set; }
        public List<cmlResInfoSysRcvFmtLng> raSysRcvFmtLng { get; set; }

    }
}
