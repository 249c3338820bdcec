/*
 * Bundles a channel download as three independent lists: channel rows, per-language rows and
 * raChannelSpc rows.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Channel
{
    public class cmlResChnDwn
    {
        public List<cmlResInfoChannel> raChannel { get; set; }
        public List<cmlResInfoChannelLng> raChannelLng { get; set; }
        public List<cmlResInfoChannelSpc> raChannelSpc { get; set; }
    }
}
