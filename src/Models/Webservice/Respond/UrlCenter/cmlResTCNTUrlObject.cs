/*
 * Carries one TCNTUrlObject row. rnUrlID, rnUrlSeq and rnUrlType are nullable ints, while
 * rtUrlPort is a string.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.UrlCenter
{
    public class cmlResTCNTUrlObject
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public int? rnUrlID { get; set; }
        public int? rnUrlSeq { get; set; }
        public int? rnUrlType { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtUrlAddress { get; set; }
        public string rtUrlKey { get; set; }
        public string rtUrlLogo { get; set; }
        /// <summary>
        /// Text, so a value such as "8080" must be parsed before numeric use, and a non-number is
        /// not rejected here.
        /// </summary>
        public string rtUrlPort { get; set; }
        public string rtUrlRefID { get; set; }
        public string rtUrlTable { get; set; }
    }
}
