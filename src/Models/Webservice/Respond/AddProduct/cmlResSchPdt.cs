using System.Collections.Generic;
using TeldeVan.Models.DatabaseTmp;

namespace TeldeVan.Models.Webservice.Respond.AddProduct
{
    /// <summary>
    /// Ten lists of row types from TeldeVan.Models.DatabaseTmp. Each is null until assigned, and
    /// each may be null or empty independently of the others.
    /// </summary>
    public class cmlResSchPdt
    {
        public List<cmlTCNMPdtTmp> raPdtInfo { get; set; }
        public List<cmlTCNMPdtTmp_L> raPdtLngInfo { get; set; }
        public List<cmlTCNMPdtBarTmp> raPdtBarInfo { get; set; }
        public List<cmlTCNMPdtPackSizeTmp> raPdtPackInfo { get; set; }
        public List<cmlTCNMPdtUnitTmp_L> raPdtUnitLngInfo { get; set; }
        public List<cmlTCNMPdtCostAvgTmp> raPdtCostAvgInfo { get; set; }
        public List<cmlTCNMPdtTouchGrpTmp> raPdtTcgInfo { get; set; }
        public List<cmlTCNMPdtTouchGrpTmp_L> raPdtTcgLngInfo { get; set; }
        public List<cmlTCNTPdtPrice4PDTTmp> raPdtPriceInfo { get; set; }
        public List<cmlTCNMImgPdtTmp> raPdtImgInfo { get; set; }
    }
}
