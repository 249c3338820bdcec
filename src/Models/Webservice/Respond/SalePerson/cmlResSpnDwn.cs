using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.SalePerson
{
    /// <summary>
    /// Sale person download payload: persons, their names per language, addresses and groups.
    /// </summary>
    public class cmlResSpnDwn
    {
        public List<cmlResInfoSpn> raSpn { get; set; }
        public List<cmlResInfoSpnLng> raSpnLng { get; set; }
        public List<cmlResInfoAddrLng> raAddrLng { get; set; }
        public List<cmlResInfoSpnGrp> raSpnGrp { get; set; }
    }
}
