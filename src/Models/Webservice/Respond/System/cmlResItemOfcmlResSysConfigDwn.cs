/*
 * Envelope classes for several system responses. Each one pairs a result with the strings `rtCode`
 * and `rtDesc`. Classes named `ItemOf` carry one payload in `roItem`, and classes named `ListOf`
 * carry rows in `raItems`. None of them has logic, so an empty result shows up as a null or empty
 * `roItem` or `raItems`, and the code string is the only other field a caller can inspect. Two of
 * them are internal, so code outside this assembly cannot use them.
 */
using System.Collections.Generic;


namespace TeldeVan.Models.Webservice.Respond.System
{
    /// <summary>
    /// Single-payload envelope. `roItem` holds the combined config download defined in
    /// `cmlResSysConfigDwn`.
    /// </summary>
    public class cmlResItemOfcmlResSysConfigDwn
    {
        public cmlResSysConfigDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
    public class cmlResItemOfcmlResSysPmtDwn
    {
        public cmlResSysPmtDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
    public class cmlResItemOfcmlResSysPrnDwn
    {
        public cmlResSysPrnDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
    public class cmlResItemOfcmlResSysRcvFmtDwn
    {
        public cmlResSysRcvFmtDwn roItem { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
    /// <summary>
    /// Internal list envelope for `cmlTSysRcvApp` rows, visible only inside this assembly.
    /// </summary>
    internal class cmlResListOfcmlTSysRcvApp
    {
        public List<cmlTSysRcvApp> raItems { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }

    /// <summary>
    /// List envelope whose `raItems` may be null or empty independently of `rtCode`.
    /// </summary>
    public class cmlResListOfcmlResInfoSysDocType
    {
        public List<cmlResInfoSysDocType> raItems { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }

    public class cmlResListOfcmlResInfoSysEdc
    {
        public List<cmlResInfoSysEdc> raItems { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }

    public class cmlResListOfcmlResInfoSysLang
    {
        public List<cmlResInfoSysLang> raItems { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }

    public class cmlResListOfcmlResInfoSysPosHW
    {
        public List<cmlResInfoSysPosHW> raItems { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }

    public class cmlResListOfcmlResInfoSysScale
    {
        public List<cmlResInfoSysScale> raItems { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }

    /// <summary>
    /// Each scale-map row is wrapped the same way as the plain scale rows above.
    /// </summary>
    public class cmlResListOfcmlResInfoSysScaleMap
    {
        public List<cmlResInfoSysScaleMap> raItems { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
    /// <summary>
    /// Internal list envelope for `cmlTSysRcvConfig` rows, visible only inside this assembly.
    /// </summary>
    internal class cmlResListOfcmlTSysRcvConfig
    {
        public List<cmlTSysRcvConfig> raItems { get; set; }
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
    }
}
