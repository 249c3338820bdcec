/*
 * Wraps cmlTCNMPosAds rows in raItems; the list is null until set.
 */
using TeldeVan.Models.Database;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond
{
    public class cmlResListOfcmlTCNMPosAds
    {
        public List<cmlTCNMPosAds> raItems { get; set; }
    }
}
