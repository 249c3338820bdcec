using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.CreditCard
{
    /// <summary>
    /// Credit card payload: card rows and names per language. Either list may be null.
    /// </summary>
    public class cmlResCreditCardDwn
    {
        public List<cmlResInfoCreditCard> raCreditCard { get; set; } // List<cmlResInfoCreditCard>
        public List<cmlResInfoCreditCardLng> raCreditCardLng { get; set; } // List<cmlResInfoCreditCardLng>
    }
    /// <summary>
    /// Matched to a card row through rtCrdCode. rnLngID is a plain int, so it reads 0 when absent.
    /// </summary>
    public class cmlResInfoCreditCardLng
    {
        /// <summary>
        /// รหัสบัตรเครดิต
        /// </summary>
        public string rtCrdCode { get; set; } // string
        /// <summary>
        /// ลำดับภาษา
        /// </summary>
        public int rnLngID { get; set; } // int
        /// <summary>
        /// ชื่อบัตรเครดิต
        /// </summary>
        public string rtCrdName { get; set; } // string
        /// <summary>
        /// หมายเหตุ
        /// </summary>
        public string rtCrdRmk { get; set; } // string
    }
    /// <summary>
    /// Envelope for the credit card download. roItem is null unless set.
    /// </summary>
    public class cmlResItemOfcmlResCreditCardDwn
    {
        public cmlResCreditCardDwn roItem { get; set; } // cmlResCreditCardDwn //Interface All Function
        public string rtCode { get; set; } // string //Code all items in List
        public string rtDesc { get; set; } // string 
    }
}
