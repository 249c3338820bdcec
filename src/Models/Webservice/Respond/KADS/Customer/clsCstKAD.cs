/*
 * Nests data two levels deep: cmlResCstKAD.d is a D, whose results list holds cmlResKunnr items.
 * cmlPrivilege lists cmlResPrivi items in the same way.
 */
using TeldeVan.Models.Webservice.Respond.KADS;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.KADS.Customer
{
    public class cmlPrivilege
    {
        public IList<cmlResPrivi> results { get; set; }
    }

    public class D
    {
        public IList<cmlResKunnr> results { get; set; }
    }

    public class cmlResCstKAD
    {
        public D d { get; set; }
    }
}
