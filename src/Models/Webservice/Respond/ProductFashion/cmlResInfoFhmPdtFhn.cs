/*
 * Declares two fashion product records and a wrapper. One record carries rtDepCode, rtClsCode and
 * related codes for an rtPdtCode. The other carries rtClrCode, rtPszCode and cost fields for an
 * rtFhnRefCode and rnFhnSeq. The wrapper pairs a cmlResPdtFhnDwn in roItem with rtCode and rtDesc
 * strings. Both records hold only auto-properties, and their nullable dates and costs stay null
 * when absent.
 */
using System;
using TeldeVan.Models.Webservice.Respond.Base;

namespace TeldeVan.Models.Webservice.Respond.ProductFashion
{
    public class cmlResInfoFhmPdtFhn
    {
        public string rtPdtCode { get; set; }

        public string rtDepCode { get; set; }

        public string rtClsCode { get; set; }

        public string rtSclCode { get; set; }

        public string rtPgpCode { get; set; }

        public string rtCmlCode { get; set; }

        public string rtFhnModNo { get; set; }

        public string rtFhnGender { get; set; }

        public DateTime? rdLastUpdOn { get; set; }

        public string rtLastUpdBy { get; set; }

        public DateTime? rdCreateOn { get; set; }

        public string rtCreateBy { get; set; }
    }

    public class cmlResInfoFhmPdtClrSz
    {
        public string rtPdtCode { get; set; }

        public string rtFhnRefCode { get; set; }

        /// <summary>
        /// rnFhnSeq is a non-nullable long, so an unset value reads 0 rather than null, unlike the
        /// cost and date fields.
        /// </summary>
        public long rnFhnSeq { get; set; }

        public string rtSeaCode { get; set; }

        public string rtFabCode { get; set; }

        public string rtClrCode { get; set; }

        public string rtPszCode { get; set; }

        public decimal? rcFhnCostStd { get; set; }

        public DateTime? rdFhnStart { get; set; }

        public string rtFhnStaActive { get; set; }

        public decimal? rcFhnCostOth { get; set; }

        public DateTime? rdLastUpdOn { get; set; }

        public string rtLastUpdBy { get; set; }

        public DateTime? rdCreateOn { get; set; }

        public string rtCreateBy { get; set; }
    }

    /// <summary>
    /// Same roItem, rtCode and rtDesc wrapper pattern as the product item download wrapper, here
    /// around cmlResPdtFhnDwn.
    /// </summary>
    public class cmlResItemOfcmlResPdtFhnDwn
    {
        public cmlResPdtFhnDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
