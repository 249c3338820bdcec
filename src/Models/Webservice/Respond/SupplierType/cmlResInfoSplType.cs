using System;

namespace TeldeVan.Models.Webservice.Respond.SupplierType
{
    /// <summary>
    /// One SplType row of the download reply.
    /// </summary>
    public class cmlResInfoSplType
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtStyCode { get; set; }
    }
}
