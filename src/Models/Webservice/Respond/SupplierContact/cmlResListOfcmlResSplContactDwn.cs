/*
 * Wraps the supplier-contact download as one raItems list, which is null until assigned.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.SupplierContact
{
    public class cmlResListOfcmlResSplContactDwn
    {
        public List<cmlResSplContactDwn> raItems { get; set; }
    }
}
