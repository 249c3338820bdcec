/*
 * Request data keyed by branch, POS and card code, with an integer pnLngID that defaults to zero.
 */
namespace TeldeVan.Models.RabbitMQ
{
    public class cmlReqInfoData
    {
        public string ptBchCode { get; set; }
        public string ptPosCode { get; set; }
        public string ptCrdCode { get; set; }
        public int pnLngID { get; set; }
    }
}
