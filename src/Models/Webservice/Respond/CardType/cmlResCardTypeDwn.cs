using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.CardType
{
    /// <summary>
    /// Card type payload: card type rows and names per language. Either list may be null.
    /// </summary>
    public class cmlResCardTypeDwn
    {
        public List<cmlResInfoCardType> raCardType { get; set; } // List<cmlResInfoCardType>
        public List<cmlResInfoCardTypeLng> raCardTypeLng { get; set; } // List<cmlResInfoCardTypeLng>
    }
    /// <summary>
    /// The code field is named rtCtyCode, the same as on the customer type models, but these are
    /// separate types in another namespace.
    /// </summary>
    public class cmlResInfoCardTypeLng
    {
        /// <summary>
        /// รหัสประเภทบัตรลูกค้า
        /// </summary>
        public string rtCtyCode { get; set; } // string
        /// <summary>
        /// ลำดับภาษา
        /// </summary>
        public int rnLngID { get; set; } // int
        /// <summary>
        /// ชื่อประเภทบัตรลูกค้า
        /// </summary>
        public string rtCtyName { get; set; } // string
        /// <summary>
        /// หมายเหตุ
        /// </summary>
        public string rtCtyRmk { get; set; } // string
    }
    /// <summary>
    /// Envelope for the card type download. roItem is null unless set.
    /// </summary>
    public class cmlResItemOfcmlResCardTypeDwn
    {
        public cmlResCardTypeDwn roItem { get; set; } // cmlResCardTypeDwn //Interface All Function
        public string rtCode { get; set; } // string //Code all items in List
        public string rtDesc { get; set; } // string 
    }
}
