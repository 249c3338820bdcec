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
        /// Non-nullable, so an unset row count or start row reads as 0 rather than missing.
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

    /// <summary>
    /// Declares its own rtCode and rtDesc next to a single roItem instead of inheriting cmlResBase.
    /// </summary>
    public class cmlResItemOfcmlResPdtItemDwn
    {
        public cmlResPdtItemDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
