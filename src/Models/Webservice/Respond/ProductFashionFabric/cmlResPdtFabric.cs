/*
 * Plain data classes with no logic. cmlResItemOfcmlResPdtFabricDwn nests a cmlResPdtFabricDwn in
 * roItem beside rtCode and rtDesc. That object holds a list of cmlResInfoPdtFabric rows and a list
 * of cmlResInfoPdtFabricLng rows, which repeat rtFabCode and add rnLngID.
 */
using System;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.ProductFashionFabric
{
    public class cmlResInfoPdtFabric
    {
        public string rtFabCode { get; set; }
        public string rtAgnCode { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }

    }
    public class cmlResInfoPdtFabricLng
    {
        public string rtFabCode { get; set; }
        public long rnLngID { get; set; }
        public string rtFabName { get; set; }
        public string rtFabRmk { get; set; }
    }
    public class cmlResPdtFabricDwn
    {
        /// <summary>
        /// Neither list is initialised, so an instance whose lists were never assigned yields null,
        /// not an empty list.
        /// </summary>
        public List<cmlResInfoPdtFabric> raPdtFabric { get; set; }
        public List<cmlResInfoPdtFabricLng> raPdtFabricLng { get; set; }
    }
    public class cmlResItemOfcmlResPdtFabricDwn
    {
        public cmlResPdtFabricDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
