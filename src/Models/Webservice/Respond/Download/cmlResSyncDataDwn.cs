/*
 * Groups three lists of sync records. No list is created here, so each one stays null until it is
 * assigned.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Download
{
    public class cmlResSyncDataDwn
    {
        public List<cmlResInfoSyncData> raSyncData { get; set; }
        public List<cmlResInfoSyncDataLng> raSyncDataLng { get; set; }
        public List<cmlResInfoSyncModule> raSyncModule { get; set; }
    }
}
