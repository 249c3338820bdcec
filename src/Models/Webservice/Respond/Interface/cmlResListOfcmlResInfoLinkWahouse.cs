/*
 * Wraps cmlResLinkWahouseInfo rows in raItems, which is null until assigned.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Interface
{
    public class cmlResListOfcmlResInfoLinkWahouse
    {
        public List<cmlResLinkWahouseInfo> raItems { get; set; }
    }
}
