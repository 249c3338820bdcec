using TeldeVan.Models.Webservice.Respond.UrlCenter;
using TeldeVan.Models.Webservice.Respond.Branch;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Company
{
    /// <summary>
    /// Each list stays null when its part is absent from the reply, so check it before iterating.
    /// </summary>
    public class cmlResCompDwn
    {
        /// <summary>
        /// รายละเอียดบริษัท
        /// </summary>
        public List<cmlResInfoComp> raComp { get; set; }

        /// <summary>
        /// รายละเอียดข้อมูลภาษา บริษัท
        /// </summary>
        public List<cmlResInfoCompLng> raCompLng { get; set; }

        /// <summary>
        /// รายละเอียดรูปภาพ
        /// </summary>
        public List<cmlResInfoImgObj> raImage { get; set; }

        /// <summary>
        /// รายละเอียด URL object
        /// </summary>
        public List<cmlResTCNTUrlObject> raUrlObject { get; set; }
    }
}
