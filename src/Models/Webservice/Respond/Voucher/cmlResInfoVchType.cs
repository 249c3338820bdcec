using System;

namespace TeldeVan.Models.Webservice.Respond.Voucher
{
    /// <summary>
    /// One VchType row of the download reply.
    /// </summary>
    public class cmlResInfoVchType
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtVotCode { get; set; }
        public string rtVotStaUse { get; set; }
    }
}
