/*
 * Keeps a client's notifications in step with a central server through RabbitMQ and mirrors them
 * into local SQL tables. Creating an instance starts a background thread that reads broker
 * settings from the database, opens a connection and consumes a queue. Each delivery on the
 * per-user queue is written into the notification tables, then acknowledged or returned, and the
 * oEv_Jump event is raised for every delivery. Static helpers publish JSON requests to a central
 * queue, clear a user's stored notifications and mark one as read locally. User, POS, language and
 * command-timeout values come from the shared cVB state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Net.Security;
using System.Reflection;
using System.Text;
using System.Resources;
using System.Security.Authentication;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using Newtonsoft.Json;
using TeldeVan.Models.Noti;

namespace TeldeVan.Class
{
    /// <summary>
    /// An instance owns one subscribing connection and channel, kept in its fields until
    /// C_DISxDisConnect closes them; the static members open their own short-lived connections per
    /// call and leave these fields alone.
    /// </summary>
    public class cRabbitMQNoti
    {
        //Queue
        public const string tC_Queue_CN_ReqToNoti = "CN_ReqToNoti";          //แจ้งไปฝั่งส่วนกลางว่าเครื่องลูกขอทำรายการไรบ้าง เช่น ขอ Noti ใหม่ๆ 
        public const string tC_Queue_CN_GetToNoti = "CN_GetToNoti";          //ส่วนกล่างส่งข้อความ Noti มาตอบ set to ShopPOS
        public const string tC_Queue_CN_ReadToNoti = "CN_ReadToNoti";        //Noti ที่อ่านแว้ว set from ShopPOS
        /// <summary>
        /// Queue this instance consumes; the delivery handler compares it with the default per-user
        /// name to decide whether to store messages.
        /// </summary>
        public string tW_ptQueueName { get; set; }
        /// <summary>
        /// Passed as autoDelete when the queue is declared, so the broker drops the queue once its
        /// last consumer goes away.
        /// </summary>
        public bool bC_AutoDelQueue { get; set; }


        private System.Resources.ResourceManager oC_Resource;
        private EventingBasicConsumer oC_Even_consumer;
        private ConnectionFactory oC_SubFactory;
        private IConnection oC_Connection;
        private IModel oC_Channel;
        /// <summary>
        /// Written by C_INSxNoti and read by the delivery handler straight after that call; it
        /// holds the outcome of the last message only, so the two must run in that order.
        /// </summary>
        private bool bC_InsFailed;
        public string ctMsg_Pos;
        public string ctMsg_Pdt;
        public string ctMsg_Qty;
        public string ctMsg_Row;
        public string ctMsg_Col;

        /// <summary>
        /// Raised after every delivery, on the thread that hands out messages rather than the
        /// thread that created this object.
        /// </summary>
        public event EventHandler oEv_Jump;
        #region "SUB"
        /// <summary>
        /// Builds the per-user queue name from the current user and POS codes, e.g. user "U01" and
        /// POS "P02" give "CN_GetToNoti_U01_P02", with no exchange and auto-delete on.
        /// </summary>
        public cRabbitMQNoti() : this($"{tC_Queue_CN_GetToNoti}_{cVB.tVB_UsrCode}_{cVB.tVB_PosCode}", null, true)
        {

        }

        /// <summary>
        /// Returns before the subscription exists: the broker work runs on a new thread, so the
        /// connection fields stay null until C_SUBxRabbitMQ gets that far.
        /// </summary>
        public cRabbitMQNoti(string ptQueueName, string ptExchangeName, bool pbAutoDelQueue = false)
        {
            try
            {
                // Set before the thread starts because C_SUBxRabbitMQ reads it when declaring the
                // queue.
                this.bC_AutoDelQueue = pbAutoDelQueue;
                W_SETxText();
                this.tW_ptQueueName = ptQueueName;
                // Exceptions raised on this thread are caught inside C_SUBxRabbitMQ; the catch
                // below sees only errors from setting up and starting the thread.
                System.Threading.Thread oSubThread = new System.Threading.Thread(() => C_SUBxRabbitMQ(C_GETxConsumerReceived, ptQueueName, ptExchangeName));
                oSubThread.Start();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRabbitMQ", "cRabbitMQ : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// แปลงค่าให้ใช้ใน SQL ได้อย่างปลอดภัย
        /// </summary>
        /// <param name="poValue">ค่า</param>
        /// <returns>ข้อความที่ escape แล้ว</returns>
        private static string C_GETtSqlText(object poValue)
        {
            // Doubles each single quote so a value can sit inside a quoted SQL literal, e.g.
            // O'Neil becomes O''Neil; the ?. passes a null result through instead of throwing.
            return Convert.ToString(poValue)?.Replace("'", "''");
        }

        /// <summary>
        /// Function: ล้าง Noti เก่าออก
        /// </summary>
        public static void C_PRCxClearOldNoti()
        {
            StringBuilder oSql;
            try
            {
                oSql = new StringBuilder();
                // Action rows go first, then the notification rows in the second statement. The
                // LEFT JOIN filters nothing, so every action row whose user code matches is
                // deleted.
                oSql.AppendLine("DELETE UNA");
                oSql.AppendLine("FROM TCNTUsrNotiAct UNA");
                oSql.AppendLine("LEFT JOIN TCNTUsrNoti UNO");
                oSql.AppendLine("ON UNA.FTUsrCode = UNO.FTUsrCode");
                oSql.AppendLine("AND UNA.FNNotID = UNO.FNNotID");
                // ISNULL turns a null user code into an empty string, so when the current user
                // code is empty, rows with no user code are removed as well.
                oSql.AppendLine("WHERE ISNULL(UNA.FTUsrCode,'')='" + C_GETtSqlText(cVB.tVB_UsrCode) + "' ");
                new cDatabase().C_SETxDataQuery(oSql.ToString(),cVB.nVB_CmdTimeout);
                // Reuses the builder for the second statement; without Clear the first DELETE
                // would be sent again ahead of the second.
                oSql.Clear();

                oSql.AppendLine("DELETE FROM TCNTUsrNoti");
                oSql.AppendLine("WHERE ISNULL(FTUsrCode,'')='" + C_GETtSqlText(cVB.tVB_UsrCode) + "'");
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(MethodInfo.GetCurrentMethod(), oEx.Message, true);
            }
        }
        /// <summary>
        /// Loads the resource set for the current language and keeps five message strings in public
        /// fields; it runs in the constructor before the subscription thread starts.
        /// </summary>
        private void W_SETxText()
        {
            try
            {
                // Language 1 selects the Thai resource set; every other value, 0 included, falls
                // back to English.
                if (cVB.nVB_Language == 1)
                {
                    //ภาษาไทย
                    oC_Resource = new System.Resources.ResourceManager(typeof(TeldeVan.Resources_String.Global.resGlobal_TH));
                }
                else
                {
                    //ภาษาอื่นๆ
                    oC_Resource = new System.Resources.ResourceManager(typeof(TeldeVan.Resources_String.Global.resGlobal_EN));
                }
                // ResourceManager.GetString returns null for a missing key, so any of these fields
                // can end up null.
                ctMsg_Pos = oC_Resource.GetString("tMsg_Pos");
                ctMsg_Pdt = oC_Resource.GetString("tMsg_Pdt");
                ctMsg_Qty = oC_Resource.GetString("tMsg_Qty");
                ctMsg_Row = oC_Resource.GetString("tMsg_Row");
                ctMsg_Col = oC_Resource.GetString("tMsg_Col");
            }
            catch (Exception Ex)
            {
                new cLog().C_WRTxLog("cRabbitMQ", "W_consumer_Received : " + Ex.Message, true);
            }
        }

        /// <summary>
        /// One row of broker connection settings, filled by column name from the query below; the
        /// port stays a string and is converted with Convert.ToInt32 when a factory is set up.
        /// </summary>
        public class cmlRabbitMQConfig
        {
            public string FTUrlAddress { get; set; }

            public string FTUrlPort { get; set; }

            public string FTUolVhost { get; set; }

            public string FTUolUser { get; set; }

            public string FTUolPassword { get; set; }

        }

        /// <summary>
        /// ดึงข้อมูล Config สำหรับ Rabbit MQ noti
        /// </summary>
        /// <returns>รายละเอียด Config</returns>
        public static cmlRabbitMQConfig C_GEToNotiRabbitMQConfig()
        {
            // Returned unchanged if the query throws; its fields are all null, so both callers
            // stop at their empty-value checks.
            cmlRabbitMQConfig oRet = new cmlRabbitMQConfig();

            try
            {
                StringBuilder oSql = new StringBuilder();

                // TOP 1 without ORDER BY takes one matching row when several qualify, so which one
                // is not fixed.
                oSql.AppendLine("SELECT TOP 1");
                oSql.AppendLine("UOJ.FTUrlAddress,");
                oSql.AppendLine("UOJ.FTUrlPort,");
                oSql.AppendLine("UOL.FTUolVhost,");
                oSql.AppendLine("UOL.FTUolUser,");
                oSql.AppendLine("UOL.FTUolPassword");
                oSql.AppendLine("FROM TCNTUrlObject UOJ WITH(NOLOCK)");
                oSql.AppendLine("INNER JOIN TCNTUrlObjectLogin UOL WITH(NOLOCK)");
                oSql.AppendLine("ON UOJ.FTUrlRefID = UOL.FTUrlRefID");
                oSql.AppendLine("AND UOJ.FTUrlAddress = UOL.FTUrlAddress");
                // The filters pick the record referenced as CENTER for TCNMComp with URL key NOTI,
                // URL type 16 and login key MQAI.
                oSql.AppendLine("AND UOJ.FNUrlType = 16");
                oSql.AppendLine("WHERE UOJ.FTUrlKey = 'NOTI'");
                oSql.AppendLine("AND UOJ.FTUrlTable = 'TCNMComp'");
                oSql.AppendLine("AND UOJ.FTUrlRefID = 'CENTER'");
                oSql.AppendLine("AND UOL.FTUolKey = 'MQAI'");

                cDatabase oDatabase = new cDatabase();

                oRet = oDatabase.C_GEToDataQuery<cmlRabbitMQConfig>(oSql.ToString());


            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(MethodInfo.GetCurrentMethod(), oEx.Message, true);
            }

            return oRet;
        }

        /// <summary>
        /// The handler parameter hides the private method of the same name; the constructor passes
        /// that method, so deliveries reach it through this argument.
        /// </summary>
        public void C_SUBxRabbitMQ(EventHandler<BasicDeliverEventArgs> C_GETxConsumerReceived, string ptQueueName, string ptExchangeName)
        {
            try
            {
                string tQueueName = ptQueueName;
                string tExchange = ptExchangeName;
                cmlRabbitMQConfig poRabbitMQConfig = C_GEToNotiRabbitMQConfig();

                // Any empty setting ends the method quietly, with no connection and no log entry,
                // so this instance receives no messages.
                if (string.IsNullOrEmpty(poRabbitMQConfig.FTUrlAddress))
                {
                    return;
                }

                if (string.IsNullOrEmpty(poRabbitMQConfig.FTUrlPort))
                {
                    return;
                }

                if (string.IsNullOrEmpty(poRabbitMQConfig.FTUolVhost))
                {
                    return;
                }

                if (string.IsNullOrEmpty(poRabbitMQConfig.FTUolUser))
                {
                    return;
                }

                if (string.IsNullOrEmpty(poRabbitMQConfig.FTUolPassword))
                {
                    return;
                }

                oC_SubFactory = new ConnectionFactory();
                oC_SubFactory.HostName = poRabbitMQConfig.FTUrlAddress;
                // Convert.ToInt32 throws FormatException for a non-numeric port such as "abc"; the
                // catch below logs it and no subscription is opened.
                oC_SubFactory.Port = Convert.ToInt32(poRabbitMQConfig.FTUrlPort);
                oC_SubFactory.UserName = poRabbitMQConfig.FTUolUser;
                oC_SubFactory.Password = poRabbitMQConfig.FTUolPassword;
                oC_SubFactory.VirtualHost = poRabbitMQConfig.FTUolVhost;                //Port

                if (!string.IsNullOrEmpty(poRabbitMQConfig.FTUrlPort))
                {
                    oC_SubFactory.Port = Convert.ToInt32(poRabbitMQConfig.FTUrlPort);
                }
                else
                {
                    oC_SubFactory.Port = 5672;
                }

                //Ssl
                if (oC_SubFactory.Port == 5671)
                {
                    oC_SubFactory.Ssl = new SslOption();
                    oC_SubFactory.Ssl.Enabled = true;
                    oC_SubFactory.Ssl.AcceptablePolicyErrors = SslPolicyErrors.None;
                    oC_SubFactory.Ssl.Version = SslProtocols.Tls12;
                }
                else
                {
                    oC_SubFactory.Ssl = new SslOption();
                    oC_SubFactory.Ssl.Enabled = false;
                }

                // Kept in fields so C_DISxDisConnect can close them and the handler can
                // acknowledge on the same channel.
                oC_Connection = oC_SubFactory.CreateConnection();
                oC_Channel = oC_Connection.CreateModel();

                // The durable and autoDelete values must match any existing queue of the same
                // name, or the broker refuses the declaration and the exception is logged below.
                oC_Channel.QueueDeclare(queue: tQueueName, durable: true, exclusive: false, autoDelete: this.bC_AutoDelQueue, arguments: null);

                if (!string.IsNullOrEmpty(tExchange))
                {
                    // A fanout exchange copies each message to every bound queue and ignores
                    // routing keys, which is why the binding key is empty.
                    oC_Channel.ExchangeDeclare(tExchange, "fanout", false, false, null);
                    oC_Channel.QueueBind(tQueueName, tExchange, "");
                }

                oC_Even_consumer = new EventingBasicConsumer(oC_Channel);
                // Subscribed before BasicConsume so no early delivery is missed.
                oC_Even_consumer.Received += C_GETxConsumerReceived;
                // With autoAck off the broker holds each message as unacknowledged until BasicAck
                // or BasicNack is sent on this channel.
                oC_Channel.BasicConsume(queue: tQueueName, autoAck: false, consumer: oC_Even_consumer);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(MethodInfo.GetCurrentMethod(), oEx.Message, true);
            }
        }

        /// <summary>
        /// เมื่ออ่านจาก Queue
        /// </summary>
        /// <param name="sender">ส่ง</param>
        /// <param name="e">Event</param>
        private void C_GETxConsumerReceived(object sender, RabbitMQ.Client.Events.BasicDeliverEventArgs e)
        {
            try
            {
                // Decoded as UTF-8, the same encoding C_PRCxPubQueue uses when sending.
                string tEventMessage = Encoding.UTF8.GetString(e.Body.ToArray());
                // Messages are stored and acknowledged only when the queue is the per-user
                // default. C_INSxNoti logs its own errors, and a message it failed to store is
                // put back on the queue once, so the broker delivers it again at once (the queue
                // is auto-deleted with the subscription, so an unacknowledged one would be lost).
                if (tW_ptQueueName == $"{tC_Queue_CN_GetToNoti}_{cVB.tVB_UsrCode}_{cVB.tVB_PosCode}")
                {
                    C_INSxNoti(tEventMessage);
                    if (!bC_InsFailed)
                    {
                        oC_Channel.BasicAck(deliveryTag: e.DeliveryTag, multiple: false);
                    }
                    else
                    {
                        // Traced: a first failed delivery has Redelivered false, so requeue is
                        // true; when the same message fails again it arrives with Redelivered true
                        // and is discarded.
                        oC_Channel.BasicNack(deliveryTag: e.DeliveryTag, multiple: false, requeue: !e.Redelivered);
                    }
                }
                // Runs for every delivery, whether stored or not and whether acknowledged or
                // returned.
                C_PRCxONJump();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(MethodInfo.GetCurrentMethod(), oEx.Message, true);
            }
        }

        /// <summary>
        /// Public, so code outside the delivery handler can raise oEv_Jump the same way.
        /// </summary>
        public void C_PRCxONJump()
        {
            try
            {
                // Copying the delegate first means a handler removed on another thread between the
                // check and the call cannot leave a null to invoke.
                EventHandler oEven = this.oEv_Jump;
                if (oEven != null)
                {
                    oEven(this, EventArgs.Empty);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(MethodInfo.GetCurrentMethod(), oEx.Message, true);
            }
        }

        /// <summary>
        /// Ends the subscription opened by C_SUBxRabbitMQ; after it, no more deliveries reach the
        /// handler.
        /// </summary>
        public void C_DISxDisConnect()
        {
            try
            {
                // The ?. covers a subscribe thread that has not yet opened, or never opened, the
                // channel; the channel closes before its connection.
                oC_Channel?.Close();
                oC_Connection?.Close();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(MethodInfo.GetCurrentMethod(), oEx.Message, true);
            }
        }
        #endregion

        #region "PUB"

        /// <summary>
        /// Function: ส่ง Queue
        /// </summary>
        /// <param name="ptMsg">ข้อความ ส่งเป็น JSON เสมอ</param>
        /// <param name="ptQueue">รายละเอียด Queue</param>
        /// <param name="pbQDurable">จะให้ Queue เป็น Durable หรือ ไม่</param>
        /// <returns>สถานะการส่ง Queue : true/false</returns>
        public static bool C_PRCxPubQueue(string ptMsg, string ptQueue, bool pbQDurable = false)
        {
            try
            {
                // Settings are read from the database again on every publish.
                cmlRabbitMQConfig poRabbitMQConfig = C_GEToNotiRabbitMQConfig();

                if (string.IsNullOrEmpty(poRabbitMQConfig.FTUrlAddress) || string.IsNullOrEmpty(poRabbitMQConfig.FTUrlPort) || string.IsNullOrEmpty(poRabbitMQConfig.FTUolUser) || string.IsNullOrEmpty(poRabbitMQConfig.FTUolPassword) || string.IsNullOrEmpty(poRabbitMQConfig.FTUolVhost))
                {
                    return false;
                }

                // Writes into the shared cVB factory, so each call overwrites the settings seen by
                // any other code using that factory.
                cVB.oVB_MQFactory.HostName = poRabbitMQConfig.FTUrlAddress;
                cVB.oVB_MQFactory.Port = Convert.ToInt32(poRabbitMQConfig.FTUrlPort);
                cVB.oVB_MQFactory.UserName = poRabbitMQConfig.FTUolUser;
                cVB.oVB_MQFactory.Password = poRabbitMQConfig.FTUolPassword;
                cVB.oVB_MQFactory.VirtualHost = poRabbitMQConfig.FTUolVhost;                //Port

                if (!string.IsNullOrEmpty(poRabbitMQConfig.FTUrlPort))
                {
                    cVB.oVB_MQFactory.Port = Convert.ToInt32(poRabbitMQConfig.FTUrlPort);
                }
                else
                {
                    cVB.oVB_MQFactory.Port = 5672;
                }


                //Ssl
                if (cVB.oVB_MQFactory.Port == 5671)
                {
                    cVB.oVB_MQFactory.Ssl = new SslOption();
                    cVB.oVB_MQFactory.Ssl.Enabled = true;
                    cVB.oVB_MQFactory.Ssl.AcceptablePolicyErrors = SslPolicyErrors.None;
                    cVB.oVB_MQFactory.Ssl.Version = SslProtocols.Tls12;
                }
                else
                {
                    cVB.oVB_MQFactory.Ssl = new SslOption();
                    cVB.oVB_MQFactory.Ssl.Enabled = false;
                }
                // A connection and channel are opened and disposed for each message, so every
                // publish pays for a full connect.
                using (var connection = cVB.oVB_MQFactory.CreateConnection()) //Open Connection
                using (var channel = connection.CreateModel())
                {
                    // Declaring first makes sure the queue exists before publishing; a durability
                    // that differs from an existing queue makes the broker reject it and the
                    // method return false.
                    channel.QueueDeclare(queue: ptQueue,
                                         durable: pbQDurable,
                                         exclusive: false,
                                         autoDelete: false,
                                         arguments: null);

                    // The empty exchange name is the default exchange, which routes by queue name,
                    // so routingKey must equal ptQueue. Null properties send the message without
                    // the persistent flag.
                    channel.BasicPublish(exchange: "",
                                         routingKey: ptQueue,
                                         basicProperties: null,
                                         body: Encoding.UTF8.GetBytes(ptMsg));

                }
                // true means the broker calls returned without error; it is not a confirmation
                // that the message was queued.
                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(MethodInfo.GetCurrentMethod(), oEx.Message, true);
                return false;
            }
        }

        /// <summary>
        /// Gathers the user's last-notification time and report codes, then publishes them as JSON
        /// to CN_ReqToNoti on a durable queue.
        /// </summary>
        public static bool C_PRCxReqToNoti()
        {
            cDatabase oDatabase;

            try
            {
                #region "ข้อมูลถูกนำไปทำงาน Query"
                oDatabase = new cDatabase();

                StringBuilder oSql;
                oSql = new StringBuilder();
                oSql.AppendLine("SELECT TOP 1 ");
                // A null FDUsrLastNoti becomes 1999-01-01 in SQL; if the user row is missing, the
                // 1900-01-01 default below is kept instead.
                oSql.AppendLine("ISNULL(U.FDUsrLastNoti, '1999-01-01' ) AS FDUsrLastNoti ");
                oSql.AppendLine("FROM TCNMUser U WITH(NOLOCK) ");
                oSql.AppendLine("WHERE U.FTUsrCode = '" + C_GETtSqlText(cVB.tVB_UsrCode) + "' ");
                DataTable oDT = oDatabase.C_GEToDataQuery(oSql.ToString());
                DateTime dUsrLastNoti = new DateTime(1900, 1, 1);
                int nLngID = cVB.nVB_Language;
                if (oDT != null && oDT.Rows.Count > 0)
                {
                    // Field<DateTime> throws if the column cannot be read as DateTime; the catch
                    // then logs and returns false.
                    dUsrLastNoti = oDT.Rows[0].Field<DateTime>("FDUsrLastNoti");
                }

                oSql.Clear();

                // Report codes of active entries whose role is one of the current user's roles;
                // they are sent as paNotCode.
                oSql.AppendLine("SELECT FTRptCode");
                oSql.AppendLine("FROM TCNSRptSpc NOTI WITH(NOLOCK)");
                oSql.AppendLine("WHERE EXISTS(SELECT FTRolCode FROM TCNMUsrActRole WITH(NOLOCK) WHERE FTUsrCode = '" + C_GETtSqlText(cVB.tVB_UsrCode) + "' AND FTRolCode = NOTI.FTRolCode)");
                oSql.AppendLine("AND NOTI.FTRptStaActive = '1'");

                List<string> poRpt = oDatabase.C_GETaDataQuery<string>(oSql.ToString(), cVB.nVB_CmdTimeout);

                // ptBchCode wraps the branch code in single quotes, e.g. "00001" becomes
                // "'00001'"; the en-US culture keeps the date Gregorian whatever the machine
                // culture is, and the language ID is sent as a string.
                return cRabbitMQNoti.C_PRCxPubQueue(JsonConvert.SerializeObject(
                new cmlReqNoti
                {
                    ptUsrCode = cVB.tVB_UsrCode,
                    ptAgnCode = cVB.tVB_AgnCode,
                    ptBchCode = $"'{cVB.tVB_UsrBchCode}'",
                    ptPosCode = cVB.tVB_PosCode,
                    paNotCode = poRpt.ToArray(),
                    pdUsrLastNoti = dUsrLastNoti.ToString("yyyy-MM-dd HH:mm:ss", new System.Globalization.CultureInfo("en-US")),
                    pnLngID = $"{nLngID}",
                    ptUser = cVB.tVB_UsrCode
                }), tC_Queue_CN_ReqToNoti, true);
                #endregion
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(MethodInfo.GetCurrentMethod(), oEx.Message, true);
                return false;
            }
        }

        /// <summary>
        /// Marks a notification as read on this machine only, through C_PRCxUpdateLocalReadStatus.
        /// </summary>
        public static bool C_PRCxReadToNoti(String ptNotiID)
        {

            try
            {
                #region "ข้อมูล"
                cmlReadNoti oReadNoti = new cmlReadNoti();

                oReadNoti.oaTCNTNotiRead = new cmlTCNTNotiRead();
                oReadNoti.oaTCNTNotiRead.FTUsrCode = cVB.tVB_UsrCode;
                oReadNoti.oaTCNTNotiRead.FNNotID = ptNotiID ?? "";
                oReadNoti.oaTCNTNotiRead.FDNotRead = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", new System.Globalization.CultureInfo("en-US"));
                oReadNoti.ptUser = cVB.tVB_UsrCode;

                // That method logs its own errors, so a failed update still lets this method
                // return true.
                C_PRCxUpdateLocalReadStatus(ptNotiID);

                return true;

                #endregion
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(MethodInfo.GetCurrentMethod(), oEx.Message, true);
                return false;
            }
        }

        /// <summary>
        /// Update สถานการณ์อ่าน Noti ที่ Local
        /// </summary>
        /// <param name="ptNotiID">ID ของ Noti</param>
        public static void C_PRCxUpdateLocalReadStatus(string ptNotiID)
        {
            try
            {
                StringBuilder oSql;

                oSql = new StringBuilder();

                oSql.AppendLine("UPDATE TCNTMsgNews SET");
                oSql.AppendLine("FTMsnStaRead = '1'");
                // Sets the read flag to '1' on the message-news row with this ID; an ID with no
                // row changes nothing.
                oSql.AppendLine("WHERE FNMsnId='" + C_GETtSqlText(ptNotiID) + "'");
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(MethodInfo.GetCurrentMethod(), oEx.Message, true);
            }
        }
        #endregion


        #region "Insert Noti"
        /// <summary>
        /// Writes one received message into TCNTUsrNoti and TCNTUsrNotiAct for the current user,
        /// recording failures in bC_InsFailed rather than stopping at the first one.
        /// </summary>
        public void C_INSxNoti(string ptSubMessage)
        {
            cDatabase oDatabase;
            StringBuilder oSql = new StringBuilder();
            // Reset here so a failure from an earlier message does not carry over.
            bC_InsFailed = false;
            try
            {
                oDatabase = new cDatabase();
                // A body of literal JSON null gives null, so nothing is written, the flag stays
                // false and the message is acknowledged.
                cmlResNoti oRes = JsonConvert.DeserializeObject<cmlResNoti>(ptSubMessage);

                if (oRes != null)
                {
                    // A null oReqNoti list throws here and the catch marks the message failed.
                    foreach (cmlGetNoti oItem in oRes.oReqNoti)
                    {
                        oSql.Clear();
                        // Delete then insert for the same user and notification ID acts as an
                        // upsert, so a redelivered message replaces rows instead of duplicating
                        // them.
                        oSql.AppendLine("DELETE TCNTUsrNoti ");
                        oSql.AppendLine("WHERE FTUsrCode = '" + C_GETtSqlText(cVB.tVB_UsrCode) + "' AND FNNotID = '" + C_GETtSqlText(oItem.FTNotID) + "' ");
                        oSql.AppendLine("INSERT INTO TCNTUsrNoti(");
                        oSql.AppendLine("FTUsrCode");
                        oSql.AppendLine(", FNNotID");
                        oSql.AppendLine(", FTNotCode");
                        oSql.AppendLine(", FTNotTypeName");
                        oSql.AppendLine(", FNNotUrlType");
                        oSql.AppendLine(", FTNotUrlRef");
                        oSql.AppendLine(", FTAgnCode");
                        oSql.AppendLine(", FTNotBchRef");
                        oSql.AppendLine(", FTNotDocRef");
                        oSql.AppendLine(", FDNotDate");
                        oSql.AppendLine(", FTNotDesc1");
                        oSql.AppendLine(", FTNotDesc2");
                        oSql.AppendLine(", FTNotUrlRef2");
                        oSql.AppendLine(", FTStaRead");
                        oSql.AppendLine(") ");
                        oSql.AppendLine("VALUES(");
                        oSql.AppendLine("'" + C_GETtSqlText(cVB.tVB_UsrCode) + "'");
                        oSql.AppendLine(", '" + C_GETtSqlText(oItem.FTNotID) + "'");
                        oSql.AppendLine(", '" + C_GETtSqlText(oItem.FTNotCode) + "'");
                        oSql.AppendLine(", '" + C_GETtSqlText(oItem.FTNotTypeName) + "'");
                        // Every value, numbers and dates included, is sent as a quoted string for
                        // the database to convert.
                        oSql.AppendLine(", '" + C_GETtSqlText(oItem.FNNotUrlType) + "'");
                        // The POS-specific URL field fills the general URL column; FTNotUrlRef2Pos
                        // fills FTNotUrlRef2 the same way.
                        oSql.AppendLine(", '" + C_GETtSqlText(oItem.FTNotUrlRefPos) + "'");
                        oSql.AppendLine(", '" + C_GETtSqlText(oItem.FTAgnCode) + "'");
                        oSql.AppendLine(", '" + C_GETtSqlText(oItem.FTNotBchRef) + "'");
                        oSql.AppendLine(", '" + C_GETtSqlText(oItem.FTNotDocRef) + "'");
                        oSql.AppendLine(", '" + C_GETtSqlText(oItem.FDNotDate) + "'");
                        oSql.AppendLine(", '" + C_GETtSqlText(oItem.FTNotDesc1) + "'");
                        oSql.AppendLine(", '" + C_GETtSqlText(oItem.FTNotDesc2) + "'");
                        oSql.AppendLine(", '" + C_GETtSqlText(oItem.FTNotUrlRef2Pos) + "'");
                        oSql.AppendLine(", '" + C_GETtSqlText(oItem.FTStaRead) + "')");
                        // A failed statement only sets the flag; the loop goes on, so the other
                        // notifications in the message are still written.
                        if (!oDatabase.C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout)) bC_InsFailed = true;

                        // Actions are keyed by user, notification ID and insert date, so one row
                        // per insert date is kept.
                        foreach (cmlNotiAction oAction in oItem.oNotiAction)
                        {
                            oSql.Clear();
                            oSql.AppendLine("DELETE TCNTUsrNotiAct ");
                            oSql.AppendLine("WHERE FTUsrCode = '" + C_GETtSqlText(cVB.tVB_UsrCode) + "' AND FNNotID = '" + C_GETtSqlText(oItem.FTNotID) + "' ");
                            oSql.AppendLine("    AND FDNoaDateIns = '" + C_GETtSqlText(oAction.FDNoaDateInsert) + "' ");
                            oSql.AppendLine("INSERT INTO TCNTUsrNotiAct(");
                            oSql.AppendLine("FTUsrCode");
                            oSql.AppendLine(",FNNotID");
                            oSql.AppendLine(",FDNoaDateIns");
                            oSql.AppendLine(",FTNoaDesc)");
                            oSql.AppendLine("VALUES(");
                            oSql.AppendLine("'" + C_GETtSqlText(cVB.tVB_UsrCode) + "'");
                            oSql.AppendLine(", '" + C_GETtSqlText(oItem.FTNotID) + "'");
                            oSql.AppendLine(", '" + C_GETtSqlText(oAction.FDNoaDateInsert) + "'");
                            oSql.AppendLine(", '" + C_GETtSqlText(oAction.FTNoaDesc) + "'");
                            oSql.AppendLine(") ");
                            // Same rule as above: a failure marks the message but the remaining
                            // actions are still written.
                            if (!oDatabase.C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout)) bC_InsFailed = true;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                new cLog().C_WRTxLog(MethodInfo.GetCurrentMethod(), Ex.Message, true);
                // Any exception, invalid JSON for example, marks the whole message failed even if
                // some rows were already written.
                bC_InsFailed = true;
            }
        }

    }
    #endregion

}
