/*
 * Bundles a card download as two independent lists of card rows and per-language rows;
 * cmlResInfoCardLng gives one card code's name and remark for one rnLngID.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Card
{
    /// <summary> สำหรับรับข้อมูล การ Download ข้อมูล Card </summary>
    public class cmlResCardDwn
    {
        public List<cmlResInfoCard> raCard { get; set; }
        public List<cmlResInfoCardLng> raCardLng { get; set; }
    }

    public class cmlResInfoCardLng
    {
        public string rtCrdCode { get; set; }
        public int rnLngID { get; set; }
        public string rtCrdName { get; set; }
        public string rtCrdRmk { get; set; }
    }
    
}
