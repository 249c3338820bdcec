using System;

namespace TeldeVan.Models.Webservice.Respond.SupplierLevel
{
    /// <summary>
    /// One SplLev row of the download reply.
    /// </summary>
    public class cmlResInfoSplLev
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtSlvCode { get; set; }
    }
}
