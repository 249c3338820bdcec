/*
 * Holds one TCNMCst row as auto-properties with no constructor, so every member is null until
 * assigned. Only the three date members are value types, and they are made nullable; the rest are
 * strings stored exactly as given, with no trimming, length limit or format check on FTCstEmail,
 * FTCstTel or FTCstTaxNo.
 */
using System;

namespace TeldeVan.Models.DatabaseTmp
{
    /// <summary>
    /// Staging row for TCNMCst: the sync fills it from the download reply, then merges it into the real table.
    /// </summary>
    public class cmlTCNMCstTmp
    {
        public DateTime? FDCreateOn { get; set; }
        /// <summary>
        /// DateTime?, so an unknown value is null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? FDCstDob { get; set; }
        public DateTime? FDLastUpdOn { get; set; }
        public string FTAgnCode { get; set; }
        public string FTCgpCode { get; set; }
        public string FTClvCode { get; set; }
        public string FTCreateBy { get; set; }
        public string FTCstBchCode { get; set; }
        public string FTCstBchHQ { get; set; }
        public string FTCstBusiness { get; set; }
        public string FTCstCardID { get; set; }
        public string FTCstCode { get; set; }
        public string FTCstDiscRet { get; set; }
        public string FTCstDiscWhs { get; set; }
        public string FTCstEmail { get; set; }
        public string FTCstFax { get; set; }
        public string FTCstSex { get; set; }
        public string FTCstStaActive { get; set; }
        public string FTCstTaxNo { get; set; }
        public string FTCstTel { get; set; }
        public string FTCtyCode { get; set; }
        public string FTLastUpdBy { get; set; }
        public string FTOcpCode { get; set; }
        public string FTPmgCode { get; set; }
        /// <summary>
        /// FTPplCodenNet, FTPplCodeRet and FTPplCodeWhs are independent; setting one never fills
        /// the others.
        /// </summary>
        public string FTPplCodenNet { get; set; }
        public string FTPplCodeRet { get; set; }
        public string FTPplCodeWhs { get; set; }
        public string FTSpnCode { get; set; }
        public string FTUsrCode { get; set; }
    }
}
