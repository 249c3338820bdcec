using System;
using System.Text;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;

namespace TeldeVan.Class
{
    /// <summary>
    /// Consumer side of cRabbitMQ: listens on one queue for the answer of a back-office process
    /// (wallet, coupon, product upload). Each message is put into cVB.tVB_MsgResponse and
    /// oEv_Jump is raised.
    /// </summary>
    public partial class cRabbitMQ
    {
        /// <summary>Raised for each message received (the body is in cVB.tVB_MsgResponse).</summary>
        public event EventHandler oEv_Jump;

        private IConnection oC_Conn;
        private IModel oC_Model;
        private string tC_Queue;
        private volatile bool bC_Closed;

        /// <summary>
        /// Start consuming a queue on the MQ of cVB.oVB_RabbitMQConfig (the branch MQ when none is set).
        /// </summary>
        /// <param name="ptQueue">queue name</param>
        /// <param name="ptExchange">exchange to bind the queue to ("" = default exchange)</param>
        /// <param name="pbQDurable">queue is durable</param>
        public cRabbitMQ(string ptQueue, string ptExchange, bool pbQDurable)
        {
            try
            {
                tC_Queue = ptQueue;
                cVB.cmlRabbitMQConnSetting oSet = cVB.oVB_RabbitMQConfig;
                bool bCfg = oSet != null && !string.IsNullOrEmpty(oSet.tHostName);
                ConnectionFactory oFactory = new ConnectionFactory
                {
                    HostName = bCfg ? oSet.tHostName : cVB.tVB_BCHMQHost,
                    UserName = bCfg ? oSet.tUserName : cVB.tVB_BCHMQUsr,
                    Password = bCfg ? oSet.tPassword : cVB.tVB_BCHMQPwd,
                    VirtualHost = bCfg ? oSet.tVirtual : cVB.tVB_BCHMQVirtual,
                    Port = bCfg && !string.IsNullOrEmpty(oSet.tHostPort) ? Convert.ToInt32(oSet.tHostPort) : 5672
                };
                oC_Conn = oFactory.CreateConnection();
                oC_Model = oC_Conn.CreateModel();
                oC_Model.QueueDeclare(queue: ptQueue, durable: pbQDurable, exclusive: false, autoDelete: false, arguments: null);
                if (!string.IsNullOrEmpty(ptExchange))
                {
                    oC_Model.QueueBind(ptQueue, ptExchange, ptQueue);
                }
                EventingBasicConsumer oConsumer = new EventingBasicConsumer(oC_Model);
                oConsumer.Received += (oSender, oArgs) =>
                {
                    if (bC_Closed) return;
                    cVB.tVB_MsgResponse = Encoding.UTF8.GetString(oArgs.Body.ToArray());
                    oEv_Jump?.Invoke(this, EventArgs.Empty);
                };
                oC_Model.BasicConsume(queue: ptQueue, autoAck: true, consumer: oConsumer);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRabbitMQ", "cRabbitMQ(" + ptQueue + ") : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Stop consuming and close the connection.
        /// </summary>
        public void C_DISxDisConnect()
        {
            // Callers disconnect from inside oEv_Jump; RabbitMQ.Client 6 blocks when a channel is
            // closed on its own consumer thread, so the close runs on another thread.
            bC_Closed = true;
            IModel oModel = oC_Model;
            IConnection oConn = oC_Conn;
            oC_Model = null;
            oC_Conn = null;
            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    if (oModel != null && oModel.IsOpen) oModel.Close();
                    if (oConn != null && oConn.IsOpen) oConn.Close();
                }
                catch (Exception oEx)
                {
                    new cLog().C_WRTxLog("cRabbitMQ", "C_DISxDisConnect(" + tC_Queue + ") : " + oEx.Message, true);
                }
            });
        }
    }
}
