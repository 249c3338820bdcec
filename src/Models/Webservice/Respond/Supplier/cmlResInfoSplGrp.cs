using System;

namespace TeldeVan.Models.Webservice.Respond.Supplier
{
    /// <summary>
    /// One SplGrp row of the download reply.
    /// </summary>
    public class cmlResInfoSplGrp
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtSgpCode { get; set; }
    }
}
