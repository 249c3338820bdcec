/*
 * Holds one Cst row of the download reply: three nullable DateTime members and a set of string
 * codes and flags, all with public setters. Nothing here checks formats or the links between
 * codes, so a row is stored exactly as received and any missing member stays null.
 */
using System;

namespace TeldeVan.Models.Webservice.Respond.Customer
{
    /// <summary>
    /// One Cst row of the download reply.
    /// </summary>
    public class cmlResInfoCst
    {
        public DateTime? rdCreateOn { get; set; }
        public DateTime? rdCstDob { get; set; }
        public DateTime? rdLastUpdOn { get; set; }
        public string rtAgnCode { get; set; }
        public string rtCgpCode { get; set; }
        public string rtClvCode { get; set; }
        public string rtCreateBy { get; set; }
        public string rtCstBchCode { get; set; }
        public string rtCstBchHQ { get; set; }
        public string rtCstBusiness { get; set; }
        public string rtCstCardID { get; set; }
        public string rtCstCode { get; set; }
        /// <summary>
        /// rtCstDiscRet and rtCstDiscWhs are strings, not numbers, so any arithmetic needs an
        /// explicit parse by the caller that handles null or bad text.
        /// </summary>
        public string rtCstDiscRet { get; set; }
        public string rtCstDiscWhs { get; set; }
        public string rtCstEmail { get; set; }
        public string rtCstFax { get; set; }
        public string rtCstSex { get; set; }
        public string rtCstStaActive { get; set; }
        public string rtCstTaxNo { get; set; }
        public string rtCstTel { get; set; }
        public string rtCtyCode { get; set; }
        public string rtLastUpdBy { get; set; }
        public string rtOcpCode { get; set; }
        public string rtPmgCode { get; set; }
        public string rtPplCodenNet { get; set; }
        public string rtPplCodeRet { get; set; }
        public string rtPplCodeWhs { get; set; }
        public string rtSpnCode { get; set; }
        public string rtUsrCode { get; set; }
    }
}
