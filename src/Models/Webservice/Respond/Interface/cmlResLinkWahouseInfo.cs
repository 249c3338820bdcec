/*
 * Holds one row of the list wrapped by cmlResListOfcmlResInfoLinkWahouse, with two nullable dates
 * and seven string members taken from the reply as given.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Interface
{
    public class cmlResLinkWahouseInfo
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtAgnCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtWahCode { get; set; }
        public string rtWahRefNo { get; set; }
        public string rtWahStaChannel { get; set; }
    }
}
