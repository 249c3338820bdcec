/*
 * Carries one UserGrp reply row that places rtUsrCode next to rtAgnCode, rtBchCode, rtMerCode and
 * rtShpCode as plain strings. It also holds nullable audit dates and performs no checks.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.User
{
    /// <summary>
    /// One UserGrp row of the download reply.
    /// </summary>
    public class cmlResInfoUserGrp
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtAgnCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtMerCode { get; set; }
        public string rtShpCode { get; set; }
        public string rtUsrCode { get; set; }
    }
}
