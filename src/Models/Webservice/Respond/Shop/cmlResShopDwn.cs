using System.Collections.Generic;
using TeldeVan.Models.Webservice.Respond;

namespace TeldeVan.Models.Webservice.Respond.Shop
{
    /// <summary>
    /// Download payload (roItem of cmlResItemOfcmlResShopDwn): the lists of records of each table
    /// </summary>
    public class cmlResShopDwn
    {
        public List<cmlResInfoShop> raShop { get; set; }
        public List<cmlResInfoShopLng> raShopLng { get; set; }
        public List<cmlResInfoImgObj> raImage { get; set; }
        public List<cmlResInfoAddrLng> raAddrLng { get; set; }
    }
}
