using System;

namespace TeldeVan.Models.Webservice.Respond.UserRole
{
    /// <summary>
    /// One UserRole row of the download reply.
    /// </summary>
    public class cmlResInfoUserRole
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public int? rnRolLevel { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtRolCode { get; set; }
    }
}
