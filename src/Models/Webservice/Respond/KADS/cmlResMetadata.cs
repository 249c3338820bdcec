/*
 * Holds id, uri and type strings, the same three fields as MetadataRef.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.KADS
{
    public class cmlResMetadata
    {
        public String id { get; set; }
        public String uri { get; set; }
        public String type { get; set; }
    }
}
