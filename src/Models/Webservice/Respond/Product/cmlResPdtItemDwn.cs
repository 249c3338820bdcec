/*
 * Defines the product item download shapes: a split descriptor, a set-component record, and a
 * bundle of product lists. cmlResItemOfcmlResPdtItemDwn carries one cmlResPdtItemDwn in roItem
 * next to an rtCode and rtDesc pair. That bundle groups lists whose element types come partly from
 * the ProductFashion namespace. Every member is an auto-property with no logic, so nothing here
 * checks or fills in values.
 */
using TeldeVan.Models.Webservice.Respond.ProductFashion;
using System.Collections.Generic;
using System;
using TeldeVan.Models.Webservice.Respond.Base;

namespace TeldeVan.Models.Webservice.Respond.Product
{
    public class cmlResPdtSplitItemDwn
    {
        public string ptBchCode { get; set; }
        public string ptAgnCode { get; set; }
        public string ptWahCode { get; set; }
        public DateTime? pdDate { get; set; }
        /// <summary>
        /// pnRow and pnStartRow are non-nullable, so they read 0 when never set, while pdDate stays
        /// null.
        /// </summary>
        public Int32 pnRow { get; set; }
        public Int32 pnStartRow { get; set; }
        public string ptPosCode { get; set; }
        public string ptShpCode { get; set; }
    }

    public class cmlResInfoPdtSet
    {
        public string rtPdtCode { get; set; }
        public string rtPdtCodeSet { get; set; }
        public decimal? rcPstQty { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }
        public string rtPunCode { get; set; }
        public decimal? rcXsdFactor { get; set; }
    }

    public class cmlResItemOfcmlResPdtItemDwn
    {
        public cmlResPdtItemDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }

    /// <summary>
    /// None of these lists is initialised here, so each stays null until assigned, and callers must
    /// check before iterating.
    /// </summary>
    public class cmlResPdtItemDwn
    {
        public List<cmlResInfoImgPdt> raImgPdt { get; set; }
        public List<cmlResInfoPdt> raPdt { get; set; }
        public List<cmlResInfoPdtBar> raPdtBar { get; set; }
        public List<cmlResInfoFhmPdtClrSz> raPdtColorSize { get; set; }
        public List<cmlResInfoFhmPdtFhn> raPdtFhn { get; set; }
        public List<cmlResInfoPdtLng> raPdtLng { get; set; }
        public List<cmlResInfoPdtPackSize> raPdtPackSize { get; set; }
        public List<cmlResInfoPdtSet> raPdtSet { get; set; }
        public List<cmlResTCNMPdtSpcBch> raTCNMPdtSpcBch { get; set; }
    }
}
