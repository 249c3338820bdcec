/*
 * Bundles five row lists. Each list property defaults to null, not to an empty list, so an absent
 * list must be null-checked before iteration.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Branch
{
    public class cmlResBchDwn
    {
        public List<cmlResInfoAddrLng> raAddrLng { get; set; }
        public List<cmlResInfoBch> raBch { get; set; }
        public List<cmlResInfoBchLng> raBchLng { get; set; }
        public List<cmlResInfoImgObj> raImage { get; set; }
        public List<cmlResTCNMBchAotConfig> raTCNMBchAotConfig { get; set; }
    }
}
