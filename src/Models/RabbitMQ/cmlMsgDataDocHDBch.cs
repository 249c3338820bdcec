/*
 * Holds a list of cmlMsgDataItemHDBch rows plus a result code and description for one message
 * part.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.RabbitMQ
{
    public class cmlMsgDataDocHDBch
    {
        public List<cmlMsgDataItemHDBch> raItems { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
