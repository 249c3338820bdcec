/*
 * Carries three string fields, id, uri and type, the same as cmlResMetadata.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.KADS.Customer
{
    public class MetadataRef
    {
        public String id { get; set; }
        public String uri { get; set; }
        public String type { get; set; }
    }
}
