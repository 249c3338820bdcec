/*
 * Card history request filtered by branch, POS, card code and a date held as text. pnTop and
 * pnLngID are plain ints that default to zero.
 */
namespace TeldeVan.Models.Webservice.Required.Card
{
    public class cmlReqCrdHistory
    {
        public int pnTop { get; set; }
        public string ptBchCode { get; set; }
        public string ptPosCode { get; set; }
        public string ptCrdCode { get; set; }
        public string ptDocDate { get; set; }
        public int pnLngID { get; set; }
    }
}
