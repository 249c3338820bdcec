using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Warehouse
{
    /// <summary>
    /// Download payload (roItem of cmlResItemOfcmlResWahDwn): the lists of records of each table
    /// </summary>
    public class cmlResWahDwn
    {
        public List<cmlResInfoWah> raWah { get; set; }
        public List<cmlResInfoWahLng> raWahLng { get; set; }
    }
}
