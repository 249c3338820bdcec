/*
 * Defines three data holders: a customer profile, a shorter license summary and the per-branch
 * rows that the profile carries. cmlResCstProfile reaches cmlDataCstBch only through its raoCstBch
 * list. rnRegQtyBch is a separate number and is not computed from that list.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Register
{
    public class cmlResCstProfile
    {
        public int rnRegID { get; set; }
        public string rtCstKey { get; set; }
        public string rtRegBusName { get; set; }
        public int rnRegQtyBch { get; set; }
        public string rtRegLicGroup { get; set; }
        public string rtRegLicType { get; set; }
        public string rtRegBusType { get; set; }
        public string rtRegBusOth { get; set; }
        public string rtCstName { get; set; }
        public string rtCstMail { get; set; }
        public string rtCstTel { get; set; }
        public string rtCstImg { get; set; }
        public string rtAPIMaster { get; set; }
        /// <summary>
        /// This list is null until assigned. Each entry describes one branch with its sequence,
        /// reference and name, POS quantity and service code.
        /// </summary>
        public List<cmlDataCstBch> raoCstBch { get; set; }
    }

    /// <summary>
    /// Repeats some profile fields, but names the contact details rtRegEmail and rtRegTel instead
    /// of rtCstMail and rtCstTel.
    /// </summary>
    public class cmlResCslLicAll
    {
        public string rtCstKey { get; set; }
        public string rtRegBusName { get; set; }
        public int rnRegQtyBch { get; set; }
        public string rtRegLicType { get; set; }
        public string rtRegEmail { get; set; }
        public string rtRegTel { get; set; }
    }
    public class cmlDataCstBch
    {
        public int rnCbrSeq { get; set; }
        public string rtCbrRefBch { get; set; }
        public int rnCbrQtyPos { get; set; }
        public string rtCbrRefBchName { get; set; }
        public string rtSrvCode { get; set; }
    }
}
