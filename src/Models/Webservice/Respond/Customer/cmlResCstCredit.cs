namespace TeldeVan.Models.Webservice.Respond.Customer
{
    /// <summary>
    /// Every amount is a non-nullable decimal, so a value absent from the reply reads as 0 and
    /// cannot be told from a real zero. rtStaCstCrd and rtCstStaApv are text codes, compared as "1"
    /// or "2".
    /// </summary>
    public class cmlResCstCredit
    {

        /// <summary>
        /// รหัสสมาชิก
        /// </summary>
        public string rtCstCode { get; set; }
        /// <summary>
        /// จำนวนเงินที่สามารถใช้ได้
        /// </summary>
        public decimal rcReqAmt { get; set; }

        /// <summary>
        /// ยอดเงินเครดิต
        /// </summary>
        public decimal rcCrdLimit { get; set; }

        /// <summary>
        ///  % ที่ใช้ได้
        /// </summary>
        public decimal rcPerCrdBuffer { get; set; }

        /// <summary>
        /// ยอดเงินเครดิตคงเหลือ
        /// </summary>
        public decimal rcAmtLeft { get; set; }

        /// <summary>
        ///  ยอดค้างชำระ
        /// </summary>
        public decimal rcCrdBalance { get; set; }



        /// <summary>
        /// สถานะลูกค้า เครดิต "1" Normal , "2" Warn
        /// </summary>
        public string rtStaCstCrd { get; set; }

        /// <summary>
        /// สถานะลูกค่้าให้อนุมัติ "1" ติด Blacklist "2" ยอดเงินไม่เสียภาษี
        /// </summary>
        public string rtCstStaApv { get; set; }
    }
}
