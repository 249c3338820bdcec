/*
 * Reply row kept as name-sorted, nullable auto-properties with no logic. Besides rtAgnCode it
 * carries rtBchCode, rtChnCode, rtCtyCode and rtPplCode, field names that other reply rows in
 * these namespaces also use.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Agency
{
    /// <summary>
    /// One Agency row of the download reply.
    /// </summary>
    public class cmlResInfoAgency
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtAggCode { get; set; }
        public string rtAgnCode { get; set; }
        public string rtAgnEmail { get; set; }
        public string rtAgnFax { get; set; }
        /// <summary>
        /// rtAgnKeyAPI and rtAgnPwd are plain string properties like the rest, held exactly as
        /// received with no special handling in this class.
        /// </summary>
        public string rtAgnKeyAPI { get; set; }
        public string rtAgnMo { get; set; }
        public string rtAgnPwd { get; set; }
        public string rtAgnRefCode { get; set; }
        public string rtAgnStaActive { get; set; }
        public string rtAgnStaApv { get; set; }
        public string rtAgnTel { get; set; }
        public string rtAtyCode { get; set; }
        public string rtBchCode { get; set; }
        public string rtChnCode { get; set; }
        public string rtCreateBy { get; set; }
        public string rtCtyCode { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtPplCode { get; set; }
    }
}
