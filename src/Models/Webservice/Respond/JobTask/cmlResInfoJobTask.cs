/*
 * Holds one JobTask row; the three DateTime? members stay null when the reply omits them, and
 * rtJobStaUse is a string flag with no allowed values enforced here.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.JobTask
{
    /// <summary>
    /// One JobTask row of the download reply.
    /// </summary>
    public class cmlResInfoJobTask
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdJobDateCfm { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtAgnCode { get; set; }
        public string rtCreateBy { get; set; }
        public string rtJobRefTbl { get; set; }
        public string rtJobStaUse { get; set; }
        public string rtLastUpdBy { get; set; }
    }
}
