using System;

namespace TeldeVan.Models.Webservice.Respond.ProductUnit
{
    /// <summary>
    /// One PdtUnit row of the download reply.
    /// </summary>
    public class cmlResInfoPdtUnit
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtPunCode { get; set; }
    }
}
