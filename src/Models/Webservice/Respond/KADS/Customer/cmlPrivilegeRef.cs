/*
 * Holds a results list of cmlResPriviRef items, null until assigned.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.KADS.Customer
{
    public class cmlPrivilegeRef
    {
        public IList<cmlResPriviRef> results { get; set; }
    }
}
