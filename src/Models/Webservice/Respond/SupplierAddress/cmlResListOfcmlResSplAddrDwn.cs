/*
 * Wraps the supplier-address download as one raItems list, which is null until assigned.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.SupplierAddress
{
    public class cmlResListOfcmlResSplAddrDwn
    {
        public List<cmlResSplAddrDwn> raItems { get; set; }
    }
}
