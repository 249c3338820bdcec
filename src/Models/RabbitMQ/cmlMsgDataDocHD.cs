/*
 * Holds a single header item rather than a list, plus a result code and description.
 */
namespace TeldeVan.Models.RabbitMQ
{
    public class cmlMsgDataDocHD
    {
        public cmlMsgDataItemHD raItems { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
