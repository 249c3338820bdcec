using System;

namespace TeldeVan.Models.Webservice.Respond.SalePerson
{
    /// <summary>
    /// One SpnGrp row of the download reply.
    /// </summary>
    public class cmlResInfoSpnGrp
    {
        public DateTime? rdSpnStart { get; set; }
        public DateTime? rdSpnStop { get; set; }
        public string rtBchCode { get; set; }
        public string rtShpCode { get; set; }
        public string rtSpnCode { get; set; }
        public string rtSpnStaShop { get; set; }
    }
}
