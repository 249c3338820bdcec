using System;
using System.Collections.Generic;

namespace TeldeVan.Models.Webservice.Respond.SaleOrder
{
    /// <summary>
    /// Answer of /SaleOrder/OrdersByList (also of OrdersReserve and OrdersCancel): "001" with the
    /// orders, "800" no data.
    /// </summary>
    public class cmlResOrdersByList
    {
        public string rtCode { get; set; }
        public string rtDesc { get; set; }
        public List<cmlDataOrdersByList> raItems { get; set; }
    }

    /// <summary>
    /// One sale order of the list.
    /// </summary>
    public class cmlDataOrdersByList
    {
        /// <summary>
        /// เลขที่เอกสาร
        /// </summary>
        public string rtDocNo { get; set; }
        /// <summary>
        /// วันที่เอกสาร
        /// </summary>
        public DateTime rdDocDate { get; set; }
        /// <summary>
        /// ยอดรวม
        /// </summary>
        public decimal? rcGrand { get; set; }
        /// <summary>
        /// ผู้บันทึก
        /// </summary>
        public string rtUsrKey { get; set; }
        /// <summary>
        /// ผู้อนุมัติ
        /// </summary>
        public string rtUsrApv { get; set; }
        /// <summary>
        /// 1 เงินสด 2 เงินเชื่อ
        /// </summary>
        public string rtCshOrCrd { get; set; }
    }
}
