/*
 * Groups the Rcv download reply into five lists, one per row type; each list is null until
 * assigned, because none has an initializer.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Receive
{
    public class cmlResRcvDwn
    {
        public List<cmlResInfoImgObj> raImage { get; set; }
        public List<cmlResInfoRcv> raRcv { get; set; }
        public List<cmlResInfoRcvLng> raRcvLng { get; set; }
        public List<cmlResInfoRcvSpc> raRcvSpc { get; set; }
        public List<cmlResInfoRcvSpcConfig> raRcvSpcConfig { get; set; }
    }
}
