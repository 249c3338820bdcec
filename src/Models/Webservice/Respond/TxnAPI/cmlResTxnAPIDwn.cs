/*
 * Carries TxnAPI rows, their per-language text and TxnSpcAPI rows for a download response. Each of
 * the three lists stays null until it is assigned.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.TxnAPI
{
    public class cmlResTxnAPIDwn
    {
        public List<cmlResInfoTxnAPI> raTCNMTxnAPI { get; set; }
        public List<cmlResInfoTxnAPILng> raTCNMTxnAPILng { get; set; }
        public List<cmlResInfoTxnSpcAPI> raTCNMTxnSpcAPI { get; set; }

       
    }
}
