using System;

namespace TeldeVan.Models.Webservice.Respond.Reason
{
    /// <summary>
    /// One Rsn row of the download reply.
    /// </summary>
    public class cmlResInfoRsn
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtRsgCode { get; set; }
        public string rtRsnCode { get; set; }
    }
}
