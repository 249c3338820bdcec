using System;

namespace TeldeVan.Models.Webservice.Respond.Customer
{
    /// <summary>
    /// Issue and expiry dates are nullable. A card with no rdCstCrdExpire has no date to compare,
    /// so any expiry check must decide how to treat null.
    /// </summary>
    public class cmlResInfoCstCard
    {
        /// <summary>
        /// รหัสลูกค้า
        /// </summary>
        public string rtCstCode { get; set; }

        /// <summary>
        /// วันที่สมัครสมาชิก
        /// </summary>
        public DateTime? rdCstApply { get; set; }

        /// <summary>
        /// หมายเลขบัตร
        /// </summary>
        public string rtCstCrdNo { get; set; }

        /// <summary>
        /// รหัสสาขาที่ออกให้
        /// </summary>
        public string rtBchCode { get; set; }

        /// <summary>
        /// วันออกบัตร
        /// </summary>
        public DateTime? rdCstCrdIssue { get; set; }

        /// <summary>
        /// วันหมดอายุ
        /// </summary>
        public DateTime? rdCstCrdExpire { get; set; }

        /// <summary>
        /// Lock Crad
        /// </summary>
        public string rtCstStaAge { get; set; }
    }
}
