using System;
using System.Collections.Generic;

namespace TeldeVan.Models.RabbitMQ
{
    /// <summary>
    /// RabbitMQ Response Model
    /// </summary>
    public class cmlResBase
    {
        /// <summary>
        /// 800	Success, 900	Error
        /// </summary>
        public string rtCode { get; set; }
        /// <summary>
        /// รายละเอียด
        /// </summary>
        public string rtDesc { get; set; }
        /// <summary>
        /// ข้อมูล
        /// </summary>
        public string rtData { get; set; }
    }

    /// <summary>
    /// RabbitMQ Response Main Result of Topup
    /// </summary>
    public class cmlResCrdTopUp
    {
        /// <summary>
        /// 800	Success, 900	Error
        /// </summary>
        public string rtCode { get; set; }
        /// <summary>
        /// รายละเอียด
        /// </summary>
        public string rtDesc { get; set; }
        /// <summary>
        /// Array ของ Response Data
        /// </summary>
        public string rtData { get; set; }
    }

    /// <summary>
    /// RabbitMQ Response Model list of topup result
    /// </summary>
    public class cmlResListTopup
    {
        /// <summary>
        /// รายการ Response Topup
        /// </summary>
        public List<cmlResDataTopup> raItem { get; set; }
    }

    /// <summary>
    /// RabbitMQ Response Model Topup Result
    /// </summary>
    public class cmlResDataTopup
    {
        /// <summary>
        /// รหัสบัตรสมาชิก
        /// </summary>
        public string rtCrdCode { get; set; }
        /// <summary>
        /// สถานะ เช่น 9=Void  เป็นต้น
        /// </summary>
        public string rtStaPrc { get; set; }
    }

    /// <summary>
    /// RabbitMQ Response Model list of Pay result
    /// </summary>
    public class cmlResListPay
    {
        /// <summary>
        /// รายการ Response Pay
        /// </summary>
        public List<cmlResPayTxn> raItem { get; set; }
    }

    /// <summary>
    /// RabbitMQ Response Data of Pay Result
    /// </summary>
    public class cmlResPayTxn
    {
        /// <summary>
        /// รหัสบัตรสมาชิก
        /// </summary>
        public string rtCrdCode { get; set; }

        /// <summary>
        /// สถานะ เช่น 9=Void  เป็นต้น
        /// </summary>
        public string rtStaPrc { get; set; }

        /// <summary>
        /// เลขที่รายการจ่าย
        /// </summary>
        public string rtTxnID { get; set; }
    }

    /// <summary>
    /// RabbitMQ Response Model list of void Pay result
    /// </summary>
    public class cmlResListVoidPayTxn
    {
        /// <summary>
        /// รายการ Response Void payment request
        /// </summary>
        public List<cmlResVoidPayTxn> raItem { get; set; }
    }

    /// <summary>
    /// RabbitMQ Response Data of Void Pay Result
    /// </summary>
    public class cmlResVoidPayTxn
    {
        /// <summary>
        /// รหัสบัตรสมาชิก
        /// </summary>
        public string rtCrdCode { get; set; }

        /// <summary>
        /// สถานะ เช่น 9=Void  เป็นต้น
        /// </summary>
        public string rtStaPrc { get; set; }

        /// <summary>
        /// เลขที่รายการจ่าย
        /// </summary>
        public string rtTxnID { get; set; }
    }
}
