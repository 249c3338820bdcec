using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.SubDistrict
{
    /// <summary>
    /// Download payload (roItem of cmlResItemOfcmlResSubDistDwn): the lists of records of each table
    /// </summary>
    public class cmlResSubDistDwn
    {
        public List<cmlResInfoSubDist> raSubDist { get; set; }
        public List<cmlResInfoSubDistLng> raSubDistLng { get; set; }
    }
}
