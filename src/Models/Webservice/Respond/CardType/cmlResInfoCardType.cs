/*
 * Reply row of nullable fields in name order. rnCtyExpiredType and rnCtyExpirePeriod are separate
 * ints, so this class does not fix how a period is counted. rtCtyCode matches the field name used
 * on cmlResInfoCard.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.CardType
{
    /// <summary>
    /// One CardType row of the download reply.
    /// </summary>
    public class cmlResInfoCardType
    {
        public decimal? rcCtyDeposit { get; set; }
        public decimal? rcCtyTopupAuto { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public int? rnCtyExpiredType { get; set; }
        public int? rnCtyExpirePeriod { get; set; }
        public string rtCreateBy { get; set; }
        public string rtCtyCode { get; set; }
        public string rtCtyStaAlwRet { get; set; }
        public string rtLastUpdBy { get; set; }
    }
}
