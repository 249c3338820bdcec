/*
 * Flat request of one decimal and six strings. tDateRequest and tPosLastSync are plain text, not
 * DateTime, so no format is enforced.
 */
namespace TeldeVan.Models.RabbitMQ
{
    public class cmlMonitorReq
    {
        public decimal cPosGrand { get; set; }
        public string tBchCode { get; set; }
        public string tDateRequest { get; set; }
        public string tPosCode { get; set; }
        public string tPosLastDocNo { get; set; }
        public string tPosLastSync { get; set; }
        public string tType { get; set; }
    }
}
