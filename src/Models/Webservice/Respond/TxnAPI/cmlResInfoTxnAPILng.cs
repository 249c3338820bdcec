/*
 * One language variant of a TxnAPI entry, keyed by rtApiCode. Here rnLngID is nullable, unlike the
 * int rnLngID in the other language rows.
 */
namespace TeldeVan.Models.Webservice.Respond.TxnAPI
{
    public class cmlResInfoTxnAPILng
    {
        public string rtApiCode { get; set; }

        public int? rnLngID { get; set; }

        public string rtApiName { get; set; }

        public string rtApiRmk { get; set; }

    
    }

}
