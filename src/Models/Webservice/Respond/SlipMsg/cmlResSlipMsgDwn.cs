using System.Collections.Generic;
using TeldeVan.Models.Webservice.Respond;

namespace TeldeVan.Models.Webservice.Respond.SlipMsg
{
    /// <summary>
    /// Download payload (roItem of cmlResItemOfcmlResSlipMsgDwn): the lists of records of each table
    /// </summary>
    public class cmlResSlipMsgDwn
    {
        public List<cmlResInfoSlipMsgHDLng> raSlipMsgHDLng { get; set; }
        public List<cmlResInfoSlipMsgDTLng> raSlipMsgDTLng { get; set; }
        public List<cmlResInfoImgObj> raImage { get; set; }
    }
}
