using System.Collections.Generic;

namespace TeldeVan.Models.RabbitMQ
{
    /// <summary>
    /// Notification Model
    /// </summary>
    public class cmlNotification
    {
        /// <summary>
        /// หมายเลขเครื่อง POS
        /// </summary>
        public string ptPOSCode { get; set; }
        /// <summary>
        /// รายการ Notification
        /// </summary>
        public List<cmlNotiDetail> aoDetail { get; set; }

        /// <summary>
        /// Creates the list up front, so code can call aoDetail.Add without a null check.
        /// </summary>
        public cmlNotification()
        {
            // During deserialisation, a payload without aoDetail leaves this empty list in place
            // instead of null.
            this.aoDetail = new List<cmlNotiDetail>();
        }
    }

    /// <summary>
    /// RabbitMQ Response Data Model
    /// </summary>
    public class cmlResData
    {
        /// <summary>
        /// 800	Success, 900	Error
        /// </summary>
        public string rtCode { get; set; }
        /// <summary>
        /// รายละเอียด
        /// </summary>
        public string rtDesc { get; set; }
    }

    /// <summary>
    /// RabbitMQ Response Txn Sale
    /// </summary>
    class cmlResTxnSale
    {
    }
}
