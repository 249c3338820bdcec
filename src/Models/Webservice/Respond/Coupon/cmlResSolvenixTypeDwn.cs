using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.Coupon
{
    /// <summary>
    /// Coupon type payload. raSolvenixTypeLng holds cmlResInfoSolvenixType_L rows, not cmlResInfoSolvenixLng.
    /// </summary>
    public class cmlResSolvenixTypeDwn
    {
        public List<cmlResInfoSolvenixType> raSolvenixType { get; set; } // List<cmlResInfoSolvenixType>
        public List<cmlResInfoSolvenixType_L> raSolvenixTypeLng { get; set; } // List<cmlResInfoSolvenixType_L>
    }
    /// <summary>
    /// Coupon names per language, keyed by rtSolvenixCode. The remark field is named rtSolvenixRemark, not
    /// Rmk as on the other name types.
    /// </summary>
    public class cmlResInfoSolvenixLng
    {
        /// <summary>
        /// รหัสคูปอง
        /// </summary>
        public string rtSolvenixCode { get; set; } // string
        /// <summary>
        /// ลำดับภาษา
        /// </summary>
        public int rnLngID { get; set; } // int
        /// <summary>
        /// ข้อความคูปองส่วนลด
        /// </summary>
        public string rtSolvenixName { get; set; } // string
        /// <summary>
        /// หมายเหตุ
        /// </summary>
        public string rtSolvenixRemark { get; set; } // string
    }
    /// <summary>
    /// Envelope whose roItem is a cmlResSolvenixDwn.
    /// </summary>
    public class cmlResItemOfcmlResSolvenixDwn
    {
        public cmlResSolvenixDwn roItem { get; set; } // cmlResSolvenixDwn //Interface All Function
        public string rtCode { get; set; } // string //Code all items in List
        public string rtDesc { get; set; } // string 
    }
    /// <summary>
    /// Envelope for the coupon type download. roItem is null unless set.
    /// </summary>
    public class cmlResItemOfcmlResSolvenixTypeDwn
    {
        public cmlResSolvenixTypeDwn roItem { get; set; } // cmlResSolvenixTypeDwn //Interface All Function
        public string rtCode { get; set; } // string //Code all items in List
        public string rtDesc { get; set; } // string 
    }
}
