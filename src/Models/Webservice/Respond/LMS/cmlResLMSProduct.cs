using System.Collections.Generic;
using Newtonsoft.Json;

namespace TeldeVan.Models.Webservice.Respond.LMS
{
    /// <summary>
    /// ข้อมูลสินค้าข้อมูลการสั่งซื้อ
    /// </summary>
    public class cmlResLMSProduct
    {
        /// <summary>
        /// คลุ่มของ List ข้อมูลสินค้าในการสั่งซื้อ
        /// </summary>
        [JsonProperty("ProductItem")]
        public List<cmlResLMSPdtItem> raoProductItem { get; set; }
    }
}
