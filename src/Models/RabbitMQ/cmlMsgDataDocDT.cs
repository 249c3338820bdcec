/*
 * Holds a list of detail items plus a result code and description for one message part.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.RabbitMQ
{
    public class cmlMsgDataDocDT
    {
        public List<cmlMsgDataItemDT> raItems { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
