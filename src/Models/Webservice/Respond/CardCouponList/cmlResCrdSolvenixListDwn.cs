using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.CardCouponList
{
    /// <summary>
    /// Card coupon list payload: list rows and names per language, matched through rtCclCode.
    /// Either list may be null.
    /// </summary>
    public class cmlResCrdSolvenixListDwn
    {
        public List<cmlResInfoCrdSolvenixList> raCrdSolvenixList { get; set; } // List<cmlResInfoCrdSolvenixList>
        public List<cmlResInfoCrdSolvenixListLng> raCrdSolvenixListLng { get; set; } // List<cmlResInfoCrdSolvenixListLng>
    }
    /// <summary>
    /// rtCclPrnCond is plain text and is not parsed here. rnLngID reads 0 when absent.
    /// </summary>
    public class cmlResInfoCrdSolvenixListLng
    {
        /// <summary>
        /// รหัสรายการเครดิต
        /// </summary>
        public string rtCclCode { get; set; } // string
        /// <summary>
        /// ลำดับภาษา
        /// </summary>
        public int rnLngID { get; set; } // int
        /// <summary>
        /// ชื่อรายการเครดิต
        /// </summary>
        public string rtCclName { get; set; } // string
        /// <summary>
        /// เงื่อนไขการเพิ่ม
        /// </summary>
        public string rtCclPrnCond { get; set; } // string
    }
    /// <summary>
    /// Envelope for the card coupon list download. roItem is null unless set.
    /// </summary>
    public class cmlResItemOfcmlResCrdSolvenixListDwn
    {
        public cmlResCrdSolvenixListDwn roItem { get; set; } // cmlResCrdSolvenixListDwn //Interface All Function
        public string rtCode { get; set; } // string //Code all items in List
        public string rtDesc { get; set; } // string 
    }
}
