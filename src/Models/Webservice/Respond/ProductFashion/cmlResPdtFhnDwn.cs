/*
 * Groups the seventeen per-table lists of a ProductFashion download reply. The usings for the
 * ProductFashion sub-namespaces let those element types be named without qualification, and
 * several tables come as a base list and a matching Lng list, such as raPdtClass and
 * raPdtClassLng.
 */
using TeldeVan.Models.Webservice.Respond.ProductFashionClass;
using TeldeVan.Models.Webservice.Respond.ProductFashionComLines;
using TeldeVan.Models.Webservice.Respond.ProductFashionDepart;
using TeldeVan.Models.Webservice.Respond.ProductFashionFabric;
using TeldeVan.Models.Webservice.Respond.ProductFashionGroup;
using TeldeVan.Models.Webservice.Respond.ProductFashionSeason;
using TeldeVan.Models.Webservice.Respond.ProductFashionSubClass;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.ProductFashion
{
    public class cmlResPdtFhnDwn
    {
        /// <summary>
        /// No list has an initializer, so any list never assigned stays null; a caller must check
        /// each one before iterating, and nothing here pairs a base row with its Lng rows.
        /// </summary>
        public List<cmlResInfoImgPdt> raImgPdt { get; set; }
        /// <summary>
        /// raPdt holds cmlResInfoFhmPdtFhn rows and raPdtColorSize holds cmlResInfoFhmPdtClrSz
        /// rows, so list names and element type names do not always match.
        /// </summary>
        public List<cmlResInfoFhmPdtFhn> raPdt { get; set; }
        public List<cmlResInfoPdtClass> raPdtClass { get; set; }
        public List<cmlResInfoPdtClassLng> raPdtClassLng { get; set; }
        public List<cmlResInfoFhmPdtClrSz> raPdtColorSize { get; set; }
        public List<cmlResInfoFhmPdtComLines> raPdtComLines { get; set; }
        public List<cmlResInfoFhmPdtComLinesLng> raPdtComLinesLng { get; set; }
        public List<cmlResInfoPdtDepart> raPdtDepart { get; set; }
        public List<cmlResInfoPdtDepartLng> raPdtDepartLng { get; set; }
        public List<cmlResInfoPdtFabric> raPdtFabric { get; set; }
        public List<cmlResInfoPdtFabricLng> raPdtFabricLng { get; set; }
        public List<cmlResInfoFhmPdtGroup> raPdtGroup { get; set; }
        public List<cmlResInfoFhmPdtGroupLng> raPdtGroupLng { get; set; }
        public List<cmlResInfoFhmPdtSeason> raPdtSeason { get; set; }
        public List<cmlResInfoFhmPdtSeasonLng> raPdtSeasonLng { get; set; }
        public List<cmlResInfoPdtSubClass> raPdtSubClass { get; set; }
        public List<cmlResInfoPdtSubClassLng> raPdtSubClassLng { get; set; }
    }
}
