namespace TeldeVan.Models.Webservice.Respond.Customer
{
    /// <summary>
    /// The two level rates are non-nullable, so a missing rate reads as 0; guard against 0 before
    /// using either as a divisor. The points, totals and bill count are nullable and stay null when
    /// absent.
    /// </summary>
    public class cmlResCstMember
    {

        /// <summary>
        /// รหัสประเภท member
        /// </summary>
        public string rtCgpCode { get; set; }

        /// <summary>
        /// รหัสสมาชิก
        /// </summary>
        public string rtMemCode { get; set; }

        /// <summary>
        /// ชื่อสมาชิก
        /// </summary>
        public string rtMemName { get; set; }

        /// <summary>
        /// คะแนนของสมาชิก
        /// </summary>
        public decimal? rcMemPointActive { get; set; }

        /// <summary>
        /// ยอดรวมทั้งหมดของ promotion ที่ได้รับสิทธิ์ในการใช้คะแนน
        /// </summary>
        public decimal? rcTxnRefGrand { get; set; }

        /// <summary>
        /// จำนวนบิลซื้อของสมาชิก
        /// </summary>
        public int? rnTxnQtyBill { get; set; }

        /// <summary>
        /// รหัสระดับ
        /// </summary>
        public string rtLevCode { get; set; }

        /// <summary>
        /// รหัสอนุญาตใช้คะแนนในระดับ
        /// </summary>
        public string rtLevStaAlwPnt { get; set; }

        /// <summary>
        /// อัตราคะแนนในระดับ (บาท : 1 คะแนน)
        /// </summary>
        public decimal rcLevRtePntAmt { get; set; }

        /// <summary>
        /// อัตราคะแนนในระดับ (จำนวน : 1 คะแนน)
        /// </summary>
        public decimal rcLevRtePntQty { get; set; }
    }
}
