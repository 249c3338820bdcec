/*
 * Plain data classes with no logic. cmlResItemOfcmlResPdtSeasonDwn nests a cmlResPdtSeasonDwn in
 * roItem beside rtCode and rtDesc. That object lists cmlResInfoFhmPdtSeason rows and
 * cmlResInfoFhmPdtSeasonLng rows, and both row types carry rtSeaCode and rtSeaChain.
 */
using System;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.ProductFashionSeason
{
    public class cmlResInfoFhmPdtSeason
    {
        public string rtSeaCode { get; set; }
        public string rtSeaChain { get; set; }
        /// <summary>
        /// rnSeaLevel is a non-nullable long, so it reads 0 when unset, while the string
        /// rtSeaParent stays null when unset.
        /// </summary>
        public long rnSeaLevel { get; set; }
        public string rtSeaParent { get; set; }
        public string rtAgnCode { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }

    }
    public class cmlResInfoFhmPdtSeasonLng
    {
        public string rtSeaCode { get; set; }
        public string rtSeaChain { get; set; }
        public long rnLngID { get; set; }
        public string rtSeaName { get; set; }
        public string rtSeaChainName { get; set; }
        public string rtSeaRmk { get; set; }
    }
    /// <summary>
    /// Unlike cmlResInfoFhmPdtSeasonLng, this class carries rtPgpCode with an int rnPgpLevel and an
    /// int rnLngID rather than rtSea fields.
    /// </summary>
    public class cmlResInfoPdtSeasonLng
    {
        public string rtPgpCode { get; set; }
        public int rnPgpLevel { get; set; }
        public int rnLngID { get; set; }
        public string rtPgpName { get; set; }
        public string rtPgpRmk { get; set; }
    }
    public class cmlResPdtSeasonDwn
    {
        public List<cmlResInfoFhmPdtSeason> raPdtSeason { get; set; }
        public List<cmlResInfoFhmPdtSeasonLng> raPdtSeasonLng { get; set; }
    }
    public class cmlResItemOfcmlResPdtSeasonDwn
    {
        public cmlResPdtSeasonDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
