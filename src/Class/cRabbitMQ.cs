using System;
using System.Text;
using RabbitMQ.Client;

namespace TeldeVan.Class
{
    /// <summary>
    /// Publishes messages to the head office or branch RabbitMQ (settings cVB.tVB_HQMQ* and
    /// cVB.tVB_BCHMQ*): process logs to head office, tasks for TeldeVanTool to the branch.
    /// </summary>
    public partial class cRabbitMQ
    {
        /// <summary>
        /// Function: ส่ง Log ไปยัง Queue ส่วนกลาง (HQ)
        /// </summary>
        /// <param name="ptMsg">ข้อความ JSON</param>
        /// <param name="ptQueue">ชื่อ Queue</param>
        /// <param name="pbQDurable">Queue เป็น Durable หรือไม่</param>
        /// <returns>สถานะการส่ง : true/false</returns>
        public static bool C_PRCbPubLogQueue(string ptMsg, string ptQueue, bool pbQDurable = false)
        {
            return C_PRCbPub(false, ptMsg, ptQueue, pbQDurable);
        }

        /// <summary>
        /// Function: ส่งงานไปยัง Queue ของ TeldeVanTool (สาขา)
        /// </summary>
        /// <param name="ptMsg">ข้อความ JSON</param>
        /// <param name="ptQueue">ชื่อ Queue</param>
        /// <param name="pbQDurable">Queue เป็น Durable หรือไม่</param>
        /// <returns>สถานะการส่ง : true/false</returns>
        public static bool C_PRCbPubPosToolQueue(string ptMsg, string ptQueue, bool pbQDurable = false)
        {
            return C_PRCbPub(true, ptMsg, ptQueue, pbQDurable);
        }

        /// <summary>
        /// Function: ส่ง Queue
        /// </summary>
        /// <param name="pbStaBch">true = MQ สาขา, false = MQ ส่วนกลาง</param>
        /// <param name="ptMsg">ข้อความ JSON</param>
        /// <param name="ptQueue">ชื่อ Queue</param>
        /// <param name="pbQDurable">Queue เป็น Durable หรือไม่</param>
        public static void C_PRCxPub2Queue(bool pbStaBch, string ptMsg, string ptQueue, bool pbQDurable = false)
        {
            C_PRCbPub(pbStaBch, ptMsg, ptQueue, pbQDurable);
        }

        /// <summary>
        /// Publish one message to a queue through the default exchange
        /// </summary>
        /// <param name="pbStaBch">true = branch MQ, false = head office MQ</param>
        /// <returns>true = sent</returns>
        private static bool C_PRCbPub(bool pbStaBch, string ptMsg, string ptQueue, bool pbQDurable)
        {
            try
            {
                string tHost = pbStaBch ? cVB.tVB_BCHMQHost : cVB.tVB_HQMQHost;
                string tUsr = pbStaBch ? cVB.tVB_BCHMQUsr : cVB.tVB_HQMQUsr;
                string tPwd = pbStaBch ? cVB.tVB_BCHMQPwd : cVB.tVB_HQMQPwd;
                string tVirtual = pbStaBch ? cVB.tVB_BCHMQVirtual : cVB.tVB_HQMQVirtual;

                // All four queue settings must be present, or nothing is published.
                if (string.IsNullOrEmpty(tHost) || string.IsNullOrEmpty(tUsr) || string.IsNullOrEmpty(tPwd) || string.IsNullOrEmpty(tVirtual))
                {
                    new cLog().C_WRTxLog("cRabbitMQ", "C_PRCbPub : MQ setting not found (" + (pbStaBch ? "BCH" : "HQ") + ")", true);
                    return false;
                }

                ConnectionFactory oFactory = new ConnectionFactory
                {
                    HostName = tHost,
                    UserName = tUsr,
                    Password = tPwd,
                    VirtualHost = tVirtual,
                    Port = 5672
                };

                using (IConnection oConn = oFactory.CreateConnection())
                using (IModel oModel = oConn.CreateModel())
                {
                    oModel.QueueDeclare(queue: ptQueue, durable: pbQDurable, exclusive: false, autoDelete: false, arguments: null);
                    IBasicProperties oProp = oModel.CreateBasicProperties();
                    oProp.Persistent = pbQDurable;
                    oModel.BasicPublish(exchange: "", routingKey: ptQueue, basicProperties: oProp, body: Encoding.UTF8.GetBytes(ptMsg ?? ""));
                }
                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRabbitMQ", "C_PRCbPub : " + oEx.Message, true);
                return false;
            }
        }
    }
}
