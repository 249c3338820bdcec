/*
 * Holds one Edc row with two nullable dates and eight strings; rtEdcShwBkg and rtEdcShwFont are
 * plain strings, so no format is parsed or checked here.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Pos
{
    /// <summary>
    /// One Edc row of the download reply.
    /// </summary>
    public class cmlResInfoEdc
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtBnkCode { get; set; }
        public string rtCreateBy { get; set; }
        public string rtEdcCode { get; set; }
        public string rtEdcOther { get; set; }
        public string rtEdcShwBkg { get; set; }
        public string rtEdcShwFont { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtSedCode { get; set; }
    }
}
