/*
 * Adds a raItems list of T to cmlResBase; the list is null until assigned.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Base
{
    public class cmlResList<T> : cmlResBase
    {
        public List<T> raItems;
    }
}
