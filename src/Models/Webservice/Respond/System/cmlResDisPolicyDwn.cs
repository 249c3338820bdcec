/*
 * Response shapes for two downloads, a discount-policy set and a system-limit set, each holding
 * plain lists of row objects. Wrapper classes pair one download with `rtCode` and `rtDesc`
 * strings. Every member is a public auto-property with no logic. Lists and reference values stay
 * null until something assigns them, and nothing here checks them.
 */
using System;
using System.Collections.Generic;


namespace TeldeVan.Models.Webservice.Respond.System
{
    /// <summary>
    /// Groups the discount-policy rows, their per-language names and the `raTPSTDiscPolicy` rows
    /// into one payload. Any of the three lists may be null.
    /// </summary>
    public class cmlResDisPolicyDwn
    {
        public List<cmlResInfoDisPolicy> raDisPolicy { get; set; }
        public List<cmlResInfoDisPolicyLng> raDisPolicyLng { get; set; }
        public List<cmlResInfoTPSTDiscPolicy> raTPSTDiscPolicy { get; set; }
    }

    public class cmlResInfoDisPolicyLng
    {
        public string rtDisCode { get; set; }
        /// <summary>
        /// Declared `long?`, while `cmlResInfoSysLimitHDLng.rnLngID` is `int?`, so copying between
        /// them needs a conversion.
        /// </summary>
        public long? rnLngID { get; set; }
        public string rtDisName { get; set; }
        public string rtDisRemark { get; set; }
    }

    /// <summary>
    /// Detail rows share `rtLhdCode` with `cmlResInfoSysLimitHD`, but no code here enforces that
    /// the codes match.
    /// </summary>
    public class cmlResInfoSysLimitDT
    {
        public string rtLhdCode { get; set; }
        public string rtGdtCallByName { get; set; }
        public string rtLdtRefCode { get; set; }
        public int? rnLdtSign { get; set; }
        public string rtLhdStaUse { get; set; }
    }
    
    public class cmlResInfoSysLimitHD
    {
        public string rtLhdCode { get; set; }
        public string rtLhdCondType { get; set; }
        public string rtLhdStaAlwSeq { get; set; }
        public string rtLhdStaUse { get; set; }
        public string rtLhdStaMinMax { get; set; }
    }

    public class cmlResInfoSysLimitHDLng
    {
        public string rtLhdCode { get; set; }
        public int? rnLngID { get; set; }
        public string rtLhdName { get; set; }
    }

    /// <summary>
    /// Pairs `rtDpcDisCodeX` with `rtDpcDisCodeY` under the flag `rtDpcStaAlw`, with nullable audit
    /// dates.
    /// </summary>
    public class cmlResInfoTPSTDiscPolicy
    {
        public string rtDpcDisCodeX { get; set; }
        public string rtDpcDisCodeY { get; set; }
        public string rtDpcStaAlw { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtLastUpdBy { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public string rtCreateBy { get; set; }
    }
    /// <summary>
    /// Carries a single download in `roItem`. Nothing here interprets `rtCode` or `rtDesc`.
    /// </summary>
    public class cmlResItemOfcmlResDisPolicyDwn
    {
        public cmlResDisPolicyDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
    public class cmlResItemOfcmlResSysLimitDwn
    {
        public cmlResSysLimitDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }

    public class cmlResSysLimitDwn
    {
        public List<cmlResInfoSysLimitHD> raSysLimitHD { get; set; }
        public List<cmlResInfoSysLimitHDLng> raSysLimitHDLng { get; set; }
        public List<cmlResInfoSysLimitDT> raSysLimitDT { get; set; }
    }
}
