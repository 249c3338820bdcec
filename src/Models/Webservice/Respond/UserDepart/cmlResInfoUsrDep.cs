using System;

namespace TeldeVan.Models.Webservice.Respond.UserDepart
{
    /// <summary>
    /// One UsrDep row of the download reply.
    /// </summary>
    public class cmlResInfoUsrDep
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtCreateBy { get; set; }
        public string rtDptCode { get; set; }
        public string rtLastUpdBy { get; set; }
    }
}
