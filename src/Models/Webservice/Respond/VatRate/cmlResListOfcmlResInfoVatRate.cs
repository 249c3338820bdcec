/*
 * Wraps cmlResInfoVatRate rows in raItems, which is null until assigned.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.VatRate
{
    public class cmlResListOfcmlResInfoVatRate
    {
        public List<cmlResInfoVatRate> raItems { get; set; }
    }
}
