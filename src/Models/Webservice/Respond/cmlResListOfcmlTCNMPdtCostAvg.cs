/*
 * Wraps cmlTCNMPdtCostAvg rows in raItems, which stays null until assigned.
 */
using TeldeVan.Models.Database;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond
{
    public class cmlResListOfcmlTCNMPdtCostAvg
    {
        public List<cmlTCNMPdtCostAvg> raItems { get; set; }
    }
}
