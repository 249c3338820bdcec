/*
 * Holds one Spn row with no behaviour. rcSpnSleAmt is the only amount, a decimal? that stays null
 * when absent, and the email and phone fields are unchecked strings.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.SalePerson
{
    /// <summary>
    /// One Spn row of the download reply.
    /// </summary>
    public class cmlResInfoSpn
    {
        public decimal? rcSpnSleAmt { get; set; }
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtSpnCode { get; set; }
        public string rtSpnEmail { get; set; }
        public string rtSpnTel { get; set; }
    }
}
