/*
 * Holds four independent lists, raAgency, raAgencyLng, raAgencySpc and raImage; any of them may be
 * null.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Agency
{
    public class cmlResAgencyDwn
    {
        public List<cmlResInfoAgency> raAgency { get; set; }
        public List<cmlResInfoAgencyLng> raAgencyLng { get; set; }
        public List<cmlResInfoAgencySpc> raAgencySpc { get; set; }
        public List<cmlResInfoImgObj> raImage { get; set; }
    }
}
