/*
 * Config download bundling three independent lists, of config rows, their language rows and app
 * config rows. Each list may be null.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.System
{
    public class cmlResSysConfigDwn
    {
        public List<cmlResInfoSysConfig> raConfig { get; set; }
        public List<cmlResInfoSysConfigLng> raConfigLng { get; set; }
        public List<cmlResInfoAppConfig> raAppConfig { get; set; }
        
    }
}
