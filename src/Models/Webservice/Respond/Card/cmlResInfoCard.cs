/*
 * Reply row of nullable fields sorted by name. The four card dates and two amounts are
 * independent: nothing here checks rdCrdStartDate against rdCrdExpireDate or derives rcCrdValue
 * from rcCrdDeposit. rtCtyCode has the same name as the code field on cmlResInfoCardType.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Card
{
    /// <summary>
    /// One Card row of the download reply.
    /// </summary>
    public class cmlResInfoCard
    {
        public decimal? rcCrdDeposit { get; set; }
        public decimal? rcCrdValue { get; set; }
        public DateTime? rdCrdExpireDate { get; set; }
        public DateTime? rdCrdLastTopup { get; set; }
        public DateTime? rdCrdResetDate { get; set; }
        public DateTime? rdCrdStartDate { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtCrdCode { get; set; }
        public string rtCrdHolderID { get; set; }
        public string rtCrdRefID { get; set; }
        public string rtCrdStaActive { get; set; }
        public string rtCrdStaLocate { get; set; }
        public string rtCrdStaType { get; set; }
        public string rtCreateBy { get; set; }
        public string rtCtyCode { get; set; }
        public string rtLastUpdBy { get; set; }
    }
}
