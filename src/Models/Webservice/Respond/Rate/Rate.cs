/*
 * Property-bag types for rate download data: language rows for rates and for system rate entries,
 * unit-factor rows, a container holding one list of each, and a wrapper that pairs that container
 * with a code and a description. Unlike the other numeric members, the language ID and unit
 * sequence on the rate rows are plain int, so they read 0 when never set.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Rate
{
    public class cmlResInfoSysRateLng
    {
        public string rtRteIsoCode { set; get; }
        public long? rnLngID { set; get; }
        public string rtFmtCode { set; get; }
        public string rtRteIsoName { set; get; }
        public string rtRteIsoRmk { set; get; }
        public string rtRteUnitName { set; get; }
        public string rtRteSubUnitName { set; get; }
    }
    public class cmlResInfoRateLng
    {
        public string rtRteCode { set; get; }
        /// <summary>
        /// Non-nullable int, while rnLngID on cmlResInfoSysRateLng is long?. Moving a value from
        /// that type into this one needs both a null check and an explicit cast.
        /// </summary>
        public int rnLngID { set; get; }
        public string rtRteName { set; get; }
        public string rtRteShtName { set; get; }
        public string rtRteNameText { set; get; }
        public string rtRteDecText { set; get; }
        public string rtAgnCode { set; get; }
    }
    public class cmlResInfoRateUnit
    {
        public string rtRteCode { set; get; }
        public int rnRtuSeq { set; get; }
        public double? rcRtuFac { set; get; }
        public string rtAgnCode { set; get; }
    }
    public class cmlResRateDwn
    {
        public List<cmlResInfoRate> raRate { get; set; }
        public List<cmlResInfoRateLng> raRateLng { get; set; }
        public List<cmlResInfoRateUnit> raRateUnit { get; set; }
        public List<cmlResInfoImgObj> raImgObj { get; set; }
        public List<cmlResInfoSysRateLng> raSysRateLng { get; set; }
    }
    public class cmlResItemOfcmlResRateDwn
    {
        public cmlResRateDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
