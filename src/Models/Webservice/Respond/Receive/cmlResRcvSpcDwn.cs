/*
 * Holds raRcvSpc, a list of cmlResInfoRcvSpc records, null until assigned.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Receive
{
    public class cmlResRcvSpcDwn
    {
        public List<cmlResInfoRcvSpc> raRcvSpc { get; set; }
    }
}
