/*
 * Pairs the raAdjPriHD and raAdjPriDT lists, either of which may be null or empty.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.AdjustPrice
{
    public class cmlResAdjPriceDwn
    {
        public List<cmlResInfoAdjustPriceHD> raAdjPriHD { get; set; }
        public List<cmlResInfoAdjustPriceDT> raAdjPriDT { get; set; }
    }
}
