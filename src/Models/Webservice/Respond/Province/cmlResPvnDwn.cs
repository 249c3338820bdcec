using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Province
{
    /// <summary>
    /// Download payload (roItem of cmlResItemOfcmlResPvnDwn): the lists of records of each table
    /// </summary>
    public class cmlResPvnDwn
    {
        public List<cmlResInfoPvn> raPvn { get; set; }
        public List<cmlResInfoPvnLng> raPvnLng { get; set; }
    }
}
