/*
 * Every numeric field here is nullable, so an omitted amount, pnLngID or pnTxnRef stays null
 * rather than becoming 0. The string codes likewise default to null.
 */
namespace TeldeVan.Models.RabbitMQ
{
    public class cmlReqPayTxn
    {
        public decimal? pcAvailable { get; set; }
        public decimal? pcCrdDepositPdt { get; set; }
        public decimal? pcTxnValue { get; set; }
        public int? pnLngID { get; set; }
        public int? pnTxnRef { get; set; }
        public string ptBchCode { get; set; }
        public string ptCrdCode { get; set; }
        public string ptShpCode { get; set; }
        public string ptTxnDocNoRef { get; set; }
        public string ptTxnPosCode { get; set; }
        public string ptUsrCode { get; set; }
    }
}
