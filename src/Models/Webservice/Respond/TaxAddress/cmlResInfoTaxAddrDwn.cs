/*
 * Wraps the list of tax-address rows in `aoTaxAddr`, which may be null.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.TaxAddress
{
    public class cmlResInfoTaxAddrDwn
    {
        public List<cmlResInfoTaxAddr> aoTaxAddr { get; set; }
    }
}
