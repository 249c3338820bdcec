/*
 * Holds results, a list of items of type T, which is null until assigned.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.KADS
{
    public class cmlResKADSResult<T>
    {
        public List<T> results { get; set; }
    }
}
