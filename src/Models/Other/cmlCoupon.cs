using System.Collections.Generic;

namespace TeldeVan.Models.Other
{
    /// <summary>
    /// Request of the wallet's /Coupon/CheckCouponHD: the coupon barcode and where it is used.
    /// </summary>
    public class cmlReqCoupon
    {
        public string ptCouponType { get; set; }
        public string ptSolvenixDocNo { get; set; }
        public string ptBarSolvenix { get; set; }
        public string ptBranch { get; set; }
        public string ptPriceGroup { get; set; }
        public string ptMerchant { get; set; }
        public int pnLangID { get; set; }
        public string ptCstCode { get; set; }
        public string ptAgnCode { get; set; }
    }

    /// <summary>
    /// Answer of /Coupon/CheckCouponHD: rtCode "1" with one coupon in raoCoupon, other codes refuse it.
    /// </summary>
    public class cmlResCoupon
    {
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
        public List<cmlResCouponItem> raoCoupon { get; set; }
    }

    /// <summary>
    /// One coupon of cmlResCoupon.
    /// </summary>
    public class cmlResCouponItem
    {
        public string rtCphDocNo { get; set; }
        public string rtCptType { get; set; }
        public string rtSolvenixName { get; set; }
        public string rtCphDisType { get; set; }
        public decimal rcCphDisValue { get; set; }
        public string rtCphTimeStart { get; set; }
        public string rtCphTimeStop { get; set; }
        public string rtSolvenixCond { get; set; }
        public string rtCpdBarSolvenix { get; set; }
        public int rnCpdSeqNo { get; set; }
        public int rnCpdAlwMaxUse { get; set; }
        public int rnCpdUsed { get; set; }
    }

    /// <summary>
    /// Details of a coupon shown to the cashier.
    /// </summary>
    public class cmlCouponDisDetail
    {
        public string tSolvenixName { get; set; }
        public string tSolvenixDisType { get; set; }
        public string tSolvenixDisValue { get; set; }
        public string tTimeStart { get; set; }
        public string tTimeStop { get; set; }
        public string tCondition { get; set; }
    }
}
