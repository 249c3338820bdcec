using System;
using System.Diagnostics;
using System.Text;
using System.Threading;
using RabbitMQ.Client;
using TeldeVan.Class;

namespace TeldeVan.Tests
{
    /// <summary>
    /// The local RabbitMQ (guest on 127.0.0.1, virtual host "/") and the database, for the
    /// tests of the classes that publish or subscribe
    /// </summary>
    internal static class cTestMQ
    {
        internal const string tC_Host = "127.0.0.1";
        internal const string tC_Usr = "guest";
        internal const string tC_Pwd = "guest";
        internal const string tC_VHost = "/";

        /// <summary>
        /// Head office and branch queues of cRabbitMQ both at the local server
        /// </summary>
        internal static void C_SETxHQAndBranch()
        {
            cVB.tVB_HQMQHost = tC_Host;
            cVB.tVB_HQMQUsr = tC_Usr;
            cVB.tVB_HQMQPwd = tC_Pwd;
            cVB.tVB_HQMQVirtual = tC_VHost;
            cVB.tVB_BCHMQHost = tC_Host;
            cVB.tVB_BCHMQUsr = tC_Usr;
            cVB.tVB_BCHMQPwd = tC_Pwd;
            cVB.tVB_BCHMQVirtual = tC_VHost;
        }

        private static IConnection C_GEToConn()
        {
            return new ConnectionFactory { HostName = tC_Host, UserName = tC_Usr, Password = tC_Pwd, VirtualHost = tC_VHost }.CreateConnection();
        }

        /// <summary>
        /// Next message of a queue (taken off it), null when none comes within the wait
        /// </summary>
        internal static string C_GETtMessage(string ptQueue, int pnWaitMs = 3000)
        {
            using (IConnection oConn = C_GEToConn())
            using (IModel oModel = oConn.CreateModel())
            {
                Stopwatch oWatch = Stopwatch.StartNew();
                do
                {
                    try
                    {
                        BasicGetResult oRes = oModel.BasicGet(ptQueue, true);
                        if (oRes != null) return Encoding.UTF8.GetString(oRes.Body.ToArray());
                    }
                    catch (RabbitMQ.Client.Exceptions.OperationInterruptedException)
                    {
                        // queue not declared yet: the channel is closed, try again on a new one
                        Thread.Sleep(100);
                        return oWatch.ElapsedMilliseconds < pnWaitMs ? C_GETtMessage(ptQueue, pnWaitMs - (int)oWatch.ElapsedMilliseconds) : null;
                    }
                    Thread.Sleep(100);
                } while (oWatch.ElapsedMilliseconds < pnWaitMs);
                return null;
            }
        }

        /// <summary>
        /// Queue removed with its messages (nothing when it does not exist)
        /// </summary>
        internal static void C_DELxQueue(string ptQueue)
        {
            using (IConnection oConn = C_GEToConn())
            using (IModel oModel = oConn.CreateModel())
            {
                oModel.QueueDelete(ptQueue, false, false);
            }
        }

        /// <summary>
        /// Waits until a condition holds, pumping the UI messages meanwhile
        /// </summary>
        internal static bool C_WAITbFor(Func<bool> poCond, int pnWaitMs = 5000)
        {
            Stopwatch oWatch = Stopwatch.StartNew();
            while (oWatch.ElapsedMilliseconds < pnWaitMs)
            {
                if (poCond()) return true;
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(50);
            }
            return poCond();
        }
    }
}
