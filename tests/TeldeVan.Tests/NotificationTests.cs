/*
 * Runs the notification flow end to end against a live broker and database. The constructor logs
 * in, points the company's NOTI URL and MQAI login at the test broker, and empties this user's
 * stored notices and queue. Dispose disconnects every subscription and removes the login and queue
 * again. Each test builds a form with a bell through C_GEToHome, publishes a notice from
 * C_GETtNotice, waits through cTestMQ.C_WAITbFor for the bell or the stored rows, and reads the
 * rows back through C_GEToStored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using TeldeVan.Class;
using TeldeVan.Control;
using TeldeVan.Models.Noti;
using TeldeVan.Popup.All;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// Notifications over RabbitMQ: messages of the user's queue are stored, counted on
    /// the bell and listed; reading marks them read; old ones are cleared
    /// </summary>
    public class NotificationTests : IDisposable
    {
        private const string tC_Usr = cTestUI.tC_UsrCode;
        private const string tC_Pos = cTestUI.tC_Pos;
        /// <summary>
        /// The queue name is the notification prefix joined with the user code and POS by
        /// underscores; the other-queue test builds its name the same way with 'T17OTH' as the user
        /// part.
        /// </summary>
        private readonly string tC_Queue = cRabbitMQNoti.tC_Queue_CN_GetToNoti + "_" + tC_Usr + "_" + tC_Pos;
        /// <summary>
        /// The ID is a fixed base plus the current ticks modulo 100000000, computed anew for each
        /// test instance, so IDs from different runs seldom collide.
        /// </summary>
        private readonly long nC_ID = 1700000000L + DateTime.Now.Ticks % 100000000L;
        /// <summary>
        /// Every subscription opened through C_GEToHome is kept here so that Dispose can disconnect
        /// all of them, even after a failed assertion.
        /// </summary>
        private readonly List<cRabbitMQNoti> aoC_Sub = new List<cRabbitMQNoti>();

        public NotificationTests()
        {
            cTestUI.C_PRCoLogin();
            cDatabase oDB = new cDatabase();
            // The notification server of the company: the local RabbitMQ
            oDB.C_SETnDataQueryPrm("DELETE FROM TCNTUrlObject WHERE FTUrlRefID = 'CENTER' AND FTUrlKey = 'NOTI'", null);
            // Rows are deleted before they are inserted, so running the constructor before every
            // test never leaves duplicate URL or login rows.
            oDB.C_SETnDataQueryPrm("DELETE FROM TCNTUrlObjectLogin WHERE FTUrlRefID = 'CENTER' AND FTUolKey = 'MQAI'", null);
            oDB.C_SETnDataQueryPrm("INSERT INTO TCNTUrlObject (FTUrlRefID, FNUrlSeq, FNUrlType, FTUrlTable, FTUrlKey, FTUrlAddress, FTUrlPort) VALUES ('CENTER', 1, 16, 'TCNMComp', 'NOTI', @ptHost, '5672')", new { ptHost = cTestMQ.tC_Host });
            oDB.C_SETnDataQueryPrm("INSERT INTO TCNTUrlObjectLogin (FTUrlRefID, FTUrlAddress, FTUolKey, FTUolVhost, FTUolUser, FTUolPassword, FTUolStaActive) VALUES ('CENTER', @ptHost, 'MQAI', @ptVHost, @ptUsr, @ptPwd, '1')",
                new { ptHost = cTestMQ.tC_Host, ptVHost = cTestMQ.tC_VHost, ptUsr = cTestMQ.tC_Usr, ptPwd = cTestMQ.tC_Pwd });
            // Actions are deleted before the notices they belong to, for this user and for
            // 'T17OTH', which the last two tests write, so each test starts with nothing stored.
            oDB.C_SETnDataQueryPrm("DELETE FROM TCNTUsrNotiAct WHERE FTUsrCode IN (@ptUsr, 'T17OTH')", new { ptUsr = tC_Usr });
            oDB.C_SETnDataQueryPrm("DELETE FROM TCNTUsrNoti WHERE FTUsrCode IN (@ptUsr, 'T17OTH')", new { ptUsr = tC_Usr });
            // Deleting the queue keeps messages left from an earlier run from being delivered
            // during this test.
            cTestMQ.C_DELxQueue(tC_Queue);
        }

        public void Dispose()
        {
            // Subscriptions are closed first, and then the login and this user's queue are
            // removed; the other-queue test deletes its own queue itself.
            foreach (cRabbitMQNoti oSub in aoC_Sub) oSub.C_DISxDisConnect();
            cTestUI.C_DELxLogin();
            cTestMQ.C_DELxQueue(tC_Queue);
        }

        #region Helpers

        /// <summary>
        /// A notice of head office as the program receives it on its queue
        /// </summary>
        private string C_GETtNotice(long pnID, string ptDesc)
        {
            // Only the ID and the first description vary between notices; each notice has one
            // action, and the read flag is left empty.
            return JsonConvert.SerializeObject(new cmlResNoti
            {
                oReqNoti = new List<cmlGetNoti>
                {
                    new cmlGetNoti
                    {
                        FTNotID = pnID.ToString(),
                        FTNotCode = "00001",
                        FTNotTypeName = "Stock",
                        FNNotUrlType = "3",
                        FTAgnCode = "00001",
                        FTNotBchRef = "00001",
                        FTNotDocRef = "DOC1",
                        FDNotDate = "2024-06-01 10:00:00",
                        FTNotDesc1 = ptDesc,
                        FTStaRead = "",
                        oNotiAction = new List<cmlNotiAction> { new cmlNotiAction { FDNoaDateInsert = "2024-06-01 10:00:00", FTNoaDesc = "Sent by HQ" } }
                    }
                }
            });
        }

        /// <summary>
        /// The bell on a form with its notifications and a subscription to a queue, wired as the
        /// home screen wires them (a delivery refreshes the count on the form's thread)
        /// </summary>
        private Form C_GEToHome(string ptQueue, out uNotiButton puBell, out cNotification poNoti, out cRabbitMQNoti poSub)
        {
            // The form is shown before anything is wired so that it has a window handle, which the
            // BeginInvoke below needs.
            Form oForm = new Form();
            uNotiButton uBell = new uNotiButton { Dock = DockStyle.Right };
            oForm.Controls.Add(uBell);
            oForm.Show();
            cNotification oNoti = new cNotification(uBell);
            cRabbitMQNoti oSub = new cRabbitMQNoti(ptQueue, null, false);
            // The subscription is recorded at once, so Dispose disconnects it even if the test
            // fails later.
            aoC_Sub.Add(oSub);
            // BeginInvoke queues the recount on the form's thread whatever thread raises oEv_Jump,
            // so the count changes only when that thread processes messages; tests may add their
            // own handlers after this one.
            oSub.oEv_Jump += (s, e) => oForm.BeginInvoke((MethodInvoker)(() => oNoti.C_GETxCountNotify()));
            puBell = uBell;
            poNoti = oNoti;
            poSub = oSub;
            return oForm;
        }

        private static DataTable C_GEToStored(long pnID)
        {
            // Returns the stored rows for the ID across all users, so a test sees both this user's
            // row and any 'T17OTH' row; an empty table means nothing was stored.
            return new cDatabase().C_GEToDataTablePrm("SELECT FTUsrCode, FTNotDesc1, FTStaRead FROM TCNTUsrNoti WHERE FNNotID = @pnID", new { pnID });
        }

        #endregion

        /// <summary>
        /// A notice published to the user's queue is received, stored for the user and
        /// counted on the bell
        /// </summary>
        [Fact]
        public void Notice_PublishedToUserQueue_IsStoredAndCounted()
        {
            using (Form oForm = C_GEToHome(tC_Queue, out uNotiButton uBell, out cNotification oNoti, out cRabbitMQNoti oSub))
            {
                // The count is read before publishing and compared as a difference, so notices
                // already counted do not affect the result.
                int nBefore = uBell.nCount;
                Assert.True(cRabbitMQNoti.C_PRCxPubQueue(C_GETtNotice(nC_ID, "Stock count due"), tC_Queue, true));

                // The bell count is awaited first, so the stored row is read only after the
                // delivery has gone through the handler.
                Assert.True(cTestMQ.C_WAITbFor(() => uBell.nCount == nBefore + 1));
                DataTable oRows = C_GEToStored(nC_ID);
                // If nothing was stored, Rows[0] throws, and the test fails that way.
                Assert.Equal(tC_Usr, oRows.Rows[0]["FTUsrCode"]);
                Assert.Equal("Stock count due", oRows.Rows[0]["FTNotDesc1"]);
            }
        }

        /// <summary>
        /// The notice read from the bell's list is shown, marked read and no longer counted
        /// </summary>
        [Fact]
        public void Notice_ReadFromBellList_IsShownMarkedReadUncounted()
        {
            using (Form oForm = C_GEToHome(tC_Queue, out uNotiButton uBell, out cNotification oNoti, out cRabbitMQNoti oSub))
            {
                int nBefore = uBell.nCount;
                Assert.True(cRabbitMQNoti.C_PRCxPubQueue(C_GETtNotice(nC_ID, "Price list changed"), tC_Queue, true));
                Assert.True(cTestMQ.C_WAITbFor(() => uBell.nCount == nBefore + 1));

                // the bell opens the list, newest first
                typeof(PictureBox).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(uBell.opbNotifyButton, new object[] { EventArgs.Empty });
                // PictureBox.OnClick is protected, so the line above calls it by reflection to act
                // as a click on the bell; the list it opens must be exactly one uNotiPanel added
                // directly to the form.
                uNotiPanel uPanel = oForm.Controls.OfType<uNotiPanel>().Single();
                // Single fails unless exactly one item in the list carries this notice's ID.
                uNotiItem uItem = uPanel.opnContainer.Controls.OfType<uNotiItem>().Single(oItem => oItem.oC_NotiModel.FTNotID == nC_ID.ToString());
                Assert.Equal("Price list changed", uItem.oC_NotiModel.FTNotDesc1);

                // A WinForms timer ticking every 200 ms records the title of each open wNotify and
                // closes it, so the read call can run without anyone closing the window.
                List<string> atShown = new List<string>();
                Timer oClose = new Timer { Interval = 200 };
                oClose.Tick += (s, e) =>
                {
                    // ToList takes a copy first, because closing a form changes
                    // Application.OpenForms while the loop runs.
                    foreach (wNotify oShown in Application.OpenForms.OfType<wNotify>().ToList())
                    {
                        atShown.Add(oShown.Text);
                        oShown.Close();
                    }
                };
                oClose.Start();
                try
                {
                    uItem.C_PRCxReadNoti();
                }
                finally
                {
                    // The timer is stopped in finally so it cannot close windows later, even if
                    // reading throws.
                    oClose.Stop();
                    oClose.Dispose();
                }

                Assert.Single(atShown);
                // The read flag is polled until it becomes '1' rather than checked only once.
                Assert.True(cTestMQ.C_WAITbFor(() => "1".Equals(C_GEToStored(nC_ID).Rows[0]["FTStaRead"])));
                // The count is recounted here directly, and it must be back to its value before
                // publishing, since the read notice no longer counts.
                oNoti.C_GETxCountNotify();
                Assert.Equal(nBefore, uBell.nCount);
            }
        }

        /// <summary>
        /// After "View more" the notice read from the rebuilt list is shown too
        /// </summary>
        [Fact]
        public void Notice_ReadAfterViewMore_IsShown()
        {
            using (Form oForm = C_GEToHome(tC_Queue, out uNotiButton uBell, out cNotification oNoti, out cRabbitMQNoti oSub))
            {
                int nBefore = uBell.nCount;
                Assert.True(cRabbitMQNoti.C_PRCxPubQueue(C_GETtNotice(nC_ID, "Promotion starts"), tC_Queue, true));
                Assert.True(cTestMQ.C_WAITbFor(() => uBell.nCount == nBefore + 1));

                typeof(PictureBox).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(uBell.opbNotifyButton, new object[] { EventArgs.Empty });
                uNotiPanel uPanel = oForm.Controls.OfType<uNotiPanel>().Single();
                // Control.OnClick is protected as well; it is called on olaViewMore, and the item
                // is looked up only afterwards so that it comes from the rebuilt list.
                typeof(System.Windows.Forms.Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(uPanel.olaViewMore, new object[] { EventArgs.Empty });
                uNotiItem uItem = uPanel.opnContainer.Controls.OfType<uNotiItem>().Single(oItem => oItem.oC_NotiModel.FTNotID == nC_ID.ToString());

                // Windows are caught the same way as in the bell-list test; this test checks that
                // the rebuilt item still opens exactly one window.
                List<string> atShown = new List<string>();
                Timer oClose = new Timer { Interval = 200 };
                oClose.Tick += (s, e) =>
                {
                    foreach (wNotify oShown in Application.OpenForms.OfType<wNotify>().ToList())
                    {
                        atShown.Add(oShown.Text);
                        oShown.Close();
                    }
                };
                oClose.Start();
                try
                {
                    uItem.C_PRCxReadNoti();
                }
                finally
                {
                    oClose.Stop();
                    oClose.Dispose();
                }

                Assert.Single(atShown);
            }
        }

        /// <summary>
        /// A notice sent again under the same ID replaces the stored one
        /// </summary>
        [Fact]
        public void Notice_SentAgain_ReplacesStoredOne()
        {
            using (Form oForm = C_GEToHome(tC_Queue, out uNotiButton uBell, out cNotification oNoti, out cRabbitMQNoti oSub))
            {
                Assert.True(cRabbitMQNoti.C_PRCxPubQueue(C_GETtNotice(nC_ID, "First text"), tC_Queue, true));
                // Both messages are published under the same ID before the test waits for either.
                Assert.True(cRabbitMQNoti.C_PRCxPubQueue(C_GETtNotice(nC_ID, "Second text"), tC_Queue, true));

                // The test waits until the second text is stored, then requires one notice row and
                // one action row for the ID, so the second message replaced the first rather than
                // being added.
                Assert.True(cTestMQ.C_WAITbFor(() => C_GEToStored(nC_ID).Rows.Cast<DataRow>().Any(oRow => "Second text".Equals(oRow["FTNotDesc1"]))));
                Assert.Single(C_GEToStored(nC_ID).Rows);
                Assert.Equal(1, new cDatabase().C_GEToDataQueryPrm<int>("SELECT COUNT(*) FROM TCNTUsrNotiAct WHERE FNNotID = @pnID", new { pnID = nC_ID }));
            }
        }

        /// <summary>
        /// A queue that is not this user's own: its message is announced but not stored
        /// </summary>
        [Fact]
        public void Notice_OnOtherQueue_IsNotStored()
        {
            // This name has the same shape as the user's queue but carries 'T17OTH', which is not
            // the logged-in user; the queue is deleted both before the test and in finally.
            string tOther = cRabbitMQNoti.tC_Queue_CN_GetToNoti + "_T17OTH_" + tC_Pos;
            cTestMQ.C_DELxQueue(tOther);
            try
            {
                using (Form oForm = C_GEToHome(tOther, out uNotiButton uBell, out cNotification oNoti, out cRabbitMQNoti oSub))
                {
                    bool bJump = false;
                    // This handler is added after the one from C_GEToHome and only records that
                    // the message was received.
                    oSub.oEv_Jump += (s, e) => bJump = true;
                    Assert.True(cRabbitMQNoti.C_PRCxPubQueue(C_GETtNotice(nC_ID, "Not mine"), tOther, true));

                    Assert.True(cTestMQ.C_WAITbFor(() => bJump));
                    // Once the message has been received, no row may exist for the ID under any
                    // user.
                    Assert.Empty(C_GEToStored(nC_ID).Rows);
                }
            }
            finally
            {
                cTestMQ.C_DELxQueue(tOther);
            }
        }

        /// <summary>
        /// Clearing old notices removes the user's notices and their actions, not another user's
        /// </summary>
        [Fact]
        public void ClearOldNoti_RemovesOnlyUsersNotices()
        {
            cDatabase oDB = new cDatabase();
            // Both users get a notice and an action with the same ID and a fixed date well in the
            // past.
            oDB.C_SETnDataQueryPrm("INSERT INTO TCNTUsrNoti (FTUsrCode, FNNotID, FTNotDesc1, FDNotDate) VALUES (@ptUsr, @pnID, 'Old', @pdDate), ('T17OTH', @pnID, 'Other', @pdDate)", new { ptUsr = tC_Usr, pnID = nC_ID, pdDate = new DateTime(2020, 1, 1) });
            oDB.C_SETnDataQueryPrm("INSERT INTO TCNTUsrNotiAct (FTUsrCode, FNNotID, FDNoaDateIns, FTNoaDesc) VALUES (@ptUsr, @pnID, @pdDate, 'a'), ('T17OTH', @pnID, @pdDate, 'b')", new { ptUsr = tC_Usr, pnID = nC_ID, pdDate = new DateTime(2020, 1, 1) });

            // The clear takes no arguments, so it decides inside which rows to remove; the asserts
            // require that only tC_Usr's rows are gone.
            cRabbitMQNoti.C_PRCxClearOldNoti();

            Assert.Equal(new[] { "T17OTH" }, C_GEToStored(nC_ID).Rows.Cast<DataRow>().Select(oRow => (string)oRow["FTUsrCode"]).ToArray());
            Assert.Equal(new[] { "T17OTH" }, oDB.C_GETaDataQueryPrm<string>("SELECT FTUsrCode FROM TCNTUsrNotiAct WHERE FNNotID = @pnID", new { pnID = nC_ID }).ToArray());
            // The other user's rows are removed here, actions first as in the constructor.
            oDB.C_SETnDataQueryPrm("DELETE FROM TCNTUsrNotiAct WHERE FTUsrCode = 'T17OTH'", null);
            oDB.C_SETnDataQueryPrm("DELETE FROM TCNTUsrNoti WHERE FTUsrCode = 'T17OTH'", null);
        }
    }
}
