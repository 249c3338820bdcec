using System;

namespace TeldeVan.Models.Webservice.Respond.ProductType
{
    /// <summary>
    /// One PdtType row of the download reply.
    /// </summary>
    public class cmlResInfoPdtType
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtAgnCode { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtPtyCode { get; set; }
    }
}
