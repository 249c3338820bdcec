/*
 * Returns a list of cmlResInfoPdtApv4Pdt items in raItems together with rtCode and rtDesc strings.
 * raItems is null until set.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.ProductPrice
{
    public class cmlResListOfcmlResInfoPdtApv4Pdt
    {
        public List<cmlResInfoPdtApv4Pdt> raItems { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
