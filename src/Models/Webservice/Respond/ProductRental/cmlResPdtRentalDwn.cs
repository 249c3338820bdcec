/*
 * Models the product-rental download. A wrapper holds one cmlResPdtRentalDwn with rtCode and
 * rtDesc strings. The payload carries a single rental list with no language list, and that list
 * stays null until assigned.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.ProductRental
{
    public class cmlResItemOfcmlResPdtRentalDwn
    {
        public cmlResPdtRentalDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }

    public class cmlResPdtRentalDwn
    {
        public List<cmlResInfoPdtRental> raPdtRental { get; set; }
    }
}
