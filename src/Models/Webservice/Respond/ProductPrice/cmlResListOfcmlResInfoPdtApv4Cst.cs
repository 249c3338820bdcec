/*
 * Returns a list of cmlResInfoPdtApv4Cst items in raItems alongside rtCode and rtDesc strings.
 * raItems stays null until assigned.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.ProductPrice
{
    public class cmlResListOfcmlResInfoPdtApv4Cst
    {
        public List<cmlResInfoPdtApv4Cst> raItems { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
