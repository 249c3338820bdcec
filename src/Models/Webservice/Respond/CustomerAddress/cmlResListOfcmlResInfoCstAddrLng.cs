using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.CustomerAddress
{
    /// <summary>
    /// List envelope: raItems holds the address name rows directly rather than under roItem, and is
    /// null unless set.
    /// </summary>
    public class cmlResListOfcmlResInfoCstAddrLng
    {
        public List<cmlResInfoCstAddrLng> raItems { get; set; } // List<cmlResInfoCstAddrLng>
        public string rtCode { get; set; } // string //Code all items in List
        public string rtDesc { get; set; } // string 
    }
}
