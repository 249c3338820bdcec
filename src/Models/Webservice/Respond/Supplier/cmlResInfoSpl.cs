/*
 * Holds one Spl row as settable properties, with no logic or validation.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Supplier
{
    /// <summary>
    /// One Spl row of the download reply.
    /// </summary>
    public class cmlResInfoSpl
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        /// <summary>
        /// rdSplDob, like the audit dates, is DateTime? and stays null when absent.
        /// </summary>
        public DateTime? rdSplDob { get; set; }
        public string rtCreateBy { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtSgpCode { get; set; }
        public string rtSlvCode { get; set; }
        public string rtSplBchCode { get; set; }
        public string rtSplBusiness { get; set; }
        public string rtSplCode { get; set; }
        public string rtSplDiscBillNet { get; set; }
        public string rtSplDiscBillRet { get; set; }
        public string rtSplDiscBillWhs { get; set; }
        /// <summary>
        /// rtSplEmail, rtSplTel and rtSplFax are unchecked strings; any format check has to happen
        /// in calling code.
        /// </summary>
        public string rtSplEmail { get; set; }
        public string rtSplFax { get; set; }
        public string rtSplSex { get; set; }
        /// <summary>
        /// rtSplStaActive and the other Sta fields are strings, so == compares them exactly and
        /// case-sensitively; for example, "1" does not equal " 1".
        /// </summary>
        public string rtSplStaActive { get; set; }
        public string rtSplStaBchOrHQ { get; set; }
        public string rtSplStaVATInOrEx { get; set; }
        public string rtSplTel { get; set; }
        public string rtStyCode { get; set; }
        public string rtUsrCode { get; set; }
        public string rtVatCode { get; set; }
    }
}
