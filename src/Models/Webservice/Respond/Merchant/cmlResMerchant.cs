/*
 * Models the merchant response as plain property bags. A wrapper pairs one cmlResMerchant payload
 * with rtCode and rtDesc strings. The payload keeps merchant rows, merchant language rows,
 * address-language rows and images in four separate lists.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Merchant
{
    public class cmlResItemOfcmlResMerchant
    {
        public cmlResMerchant roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }

    public class cmlResMerchant
    {
        public List<cmlTCNMMerchant> raTCNMMerchant { get; set; }
        public List<cmlTCNMMerchant_L> raTCNMMerchant_L { get; set; }
        public List<cmlResInfoAddrLng> raAddrLng { get; set; }
        public List<cmlResInfoImgObj> raImage { get; set; }
    }


    public class cmlTCNMMerchant_L
    {
        //Primary Key
        public string rtMerCode { get; set; } //Code
        /// <summary>
        /// The language ID is a nullable long, so a row can arrive with no language at all. Any
        /// language filter or lookup on these rows must handle null.
        /// </summary>
        public long? rnLngID { get; set; } //Language
        public string rtMerName { get; set; } //Name 
        public string rtMerRmk { get; set; } //Remark
    }
}
