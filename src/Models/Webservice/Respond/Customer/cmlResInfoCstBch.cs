using System;

namespace TeldeVan.Models.Webservice.Respond.Customer
{
    /// <summary>
    /// rnCbrSeq is non-nullable, so an absent sequence reads as 0. Together with rtCstCode it picks
    /// out one branch row of a customer. rtCbrStatus is text, and the audit dates stay null when
    /// absent.
    /// </summary>
    public class cmlResInfoCstBch
    {
        /// <summary>
        /// รหัสลูกค้า
        /// </summary>
        public string rtCstCode { get; set; }

        /// <summary>
        /// sequence เลือกมา 1 อัน จาก 4000 สาขา
        /// </summary>
        public long rnCbrSeq { get; set; }

        /// <summary>
        /// รหัสสาขา
        /// </summary>
        public string rtCbrBchCode { get; set; }

        /// <summary>
        /// ชื่อสาขา
        /// </summary>
        public string rtCbrBchName { get; set; }

        /// <summary>
        /// เลขที่ภาษี
        /// </summary>
        public string rtCbrRegNo { get; set; }

        /// <summary>
        /// บิลขาย
        /// </summary>
        public string rtCbrSoldTo { get; set; }

        /// <summary>
        /// ส่งสินค้า
        /// </summary>
        public string rtCbrShipTo { get; set; }

        /// <summary>
        /// สถานะ
        /// </summary>
        public string rtCbrStatus { get; set; }

        /// <summary>
        /// Last Update
        /// </summary>
        public DateTime? rdLastUpdOn { get; set; }

        /// <summary>
        /// Last Update By
        /// </summary>
        public string rtLastUpdBy { get; set; }

        /// <summary>
        /// Last Create
        /// </summary>
        public DateTime? rdCreateOn { get; set; }

        /// <summary>
        /// Last Create By
        /// </summary>
        public string rtCreateBy { get; set; }
    }
}
