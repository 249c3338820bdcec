using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Reason
{
    /// <summary>
    /// Download payload (roItem of cmlResItemOfcmlResRsnDwn): the lists of records of each table
    /// </summary>
    public class cmlResRsnDwn
    {
        public List<cmlResInfoRsn> raRsn { get; set; }
        public List<cmlResInfoRsnLng> raRsnLng { get; set; }
        public List<cmlResInfoRsnGrpLng> raRsnGrpLng { get; set; }
    }
}
