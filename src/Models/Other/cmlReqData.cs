namespace TeldeVan.Models.Other
{
    /// <summary>
    /// Request body of the wallet's /Coupon/PayCoupon (and of the PayCoupon message on the queue):
    /// the coupon barcode used and the sale it was used on.
    /// </summary>
    public class cmlReqData
    {
        public string ptCphDocNo { get; set; }
        public string ptCpdBarSolvenix { get; set; }
        public string ptCpdSeqNo { get; set; }
        public string ptSaleDocNo { get; set; }
        public string ptCpbFrmBch { get; set; }
        public string ptCpbFrmPos { get; set; }
        public string ptCpbFrmAgn { get; set; }
    }
}
