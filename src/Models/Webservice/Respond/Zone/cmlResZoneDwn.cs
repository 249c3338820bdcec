using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Zone
{
    /// <summary>
    /// Download payload (roItem of cmlResItemOfcmlResZoneDwn): the lists of records of each table
    /// </summary>
    public class cmlResZoneDwn
    {
        public List<cmlResInfoZone> raZone { get; set; }
        public List<cmlResInfoZoneLng> raZoneLng { get; set; }
    }
}
