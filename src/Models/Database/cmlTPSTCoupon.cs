/*
 * Groups several related types. cmlTPSTCoupon carries scalar values plus three lists of
 * cmlTPSTCouponDT, cmlTPSTCouponHDPdt and cmlTPSTCouponHDCstPri entries, while cmlCouponLMS is a
 * separate flat holder that none of the others reference. No type has any logic. The lists start
 * null, so code must assign them before adding items to them or looping over them.
 */
using System.Collections.Generic;

namespace TeldeVan.Models.Database
{
    public class cmlTPSTCoupon
    {
        public string FTBchCode { get; set; }
        public string FTCphDocNo { get; set; }
        public string FTCptType { get; set; }
        public string FTCptCode { get; set; }
        public string FTCphDisType { get; set; }
        public string FTPplCode { get; set; }
        public string FTCptStaChk { get; set; }
        public string FTCptStaChkHQ { get; set; }
        public string FTCphStaOnTopPmt { get; set; }
        public string FTStaChkMember { get; set; }
        /// <summary>
        /// This int and the two decimals below are not nullable, so they read 0 when unset, unlike
        /// the long? values in cmlTPSTCouponDT.
        /// </summary>
        public int FNCphLimitUsePerBill { get; set; }
        public decimal FCCphDisValue { get; set; }
        public decimal FCCphMinValue { get; set; }
        /// <summary>
        /// The start and stop times are strings, so any comparison against the clock is left to the
        /// caller.
        /// </summary>
        public string FTCphTimeStart { get; set; }
        public string FTCphTimeStop { get; set; }
        public string FTCphFmtPrefix { get; set; }
        /// <summary>
        /// FTCphFmtPrefix and FNCphFmtLen are stored independently, and the class does not check
        /// any value against them.
        /// </summary>
        public int  FNCphFmtLen { get; set; }
        public string FTCphRefInt { get; set; }
        public List<cmlTPSTCouponDT> aoBarCoupon { get; set; }
        public List<cmlTPSTCouponHDPdt> aoPdtCond { get; set; }
        public List<cmlTPSTCouponHDCstPri> aoCstPriCond { get; set; }
    }

    public class cmlTPSTCouponDT
    {
      public string FTCpdBarSolvenix { get; set; }
      public long? FNCpdSeqNo { get; set; }
      public long? FNCpdAlwMaxUse { get; set; }
    }

    public class cmlTPSTCouponHDPdt
    {
      public string FTPdtCode { get; set; }
      public string FTPunCode { get; set; }
      public string FTCphStaType { get; set; }
    }

    public class cmlTPSTCouponHDCstPri
    {
        public string FTPplCode { get; set; }
        public string FTCphStaType { get; set; }
    }

    public class cmlCouponLMS
    {
        public string tSolvenixDocNo { get; set; }
        public string tCptCode { get; set; }
        public string tCptType { get; set; }
        public string tSolvenixBarCode { get; set; }
        public string tDisType { get; set; }
        public decimal cAmt { get; set; }
        public decimal cValue { get; set; }
        public string tDataRef1 { get; set; }
        public string tDataRef2 { get; set; }
        public int nGridIndex { get; set; }
    }
}
