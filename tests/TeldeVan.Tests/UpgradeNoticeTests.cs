using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using TeldeVan.Class;
using TeldeVan.Control;
using TeldeVan.Forms;
using TeldeVan.Models.RabbitMQ;
using TeldeVan.Popup.All;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// wHome's Upgrade and the notices head office holds, at a branch and POS of
    /// their own: T31 (the branch of the notices of stubs/BackOffice/data/notices.json)
    /// </summary>
    public class UpgradeNoticeTests : IDisposable
    {
        private const string tC_Bch = "T31", tC_Pos = "T31";
        private readonly string tC_UpgQueue = "PS_QPos" + tC_Bch + tC_Pos;
        private readonly string tC_UpdFile = Path.Combine(Environment.CurrentDirectory, "AdaUpgrade", "T31DOC1.json");

        public void Dispose()
        {
            cTestUI.C_DELxLogin();
            wHome.W_DISxNoti();
            File.Delete(tC_UpdFile);
            cTestMQ.C_DELxQueue(tC_UpgQueue);
        }

        private static uNotiButton C_GETuBell(wHome poHome)
        {
            return poHome.Controls.OfType<Label>().SelectMany(olaTitle => olaTitle.Controls.OfType<uNotiButton>()).Single();
        }

        /// <summary>
        /// Upgrade on home with an update waiting: Confirm sends the upgrade task once and the dialog
        /// closes onto home; Cancel closes it and sends nothing
        /// </summary>
        [Fact]
        public void Upgrade_FromHome_ConfirmPublishesOnceCancelNothing()
        {
            wHome oHome = cTestUI.C_PRCoLogin(tC_Bch, tC_Pos);
            cTestMQ.C_DELxQueue(tC_UpgQueue);
            // the update of head office in the upgrade folder, as the upgrade message leaves it
            Directory.CreateDirectory(Path.GetDirectoryName(tC_UpdFile));
            File.WriteAllText(tC_UpdFile, JsonConvert.SerializeObject(new cmlMsgPosSrvUpdate
            {
                aDataDocHD = new cmlMsgDataDocHD { rtCode = "1", raItems = new cmlMsgDataItemHD { FTXdhDocNo = "T31DOC1", FTXdhDepName = "Release 3.1", FTXdhStaForce = "0" } },
                aDataDocDT = new cmlMsgDataDocDT { rtCode = "1", raItems = new List<cmlMsgDataItemDT> { new cmlMsgDataItemDT { FTXdhDocNo = "T31DOC1", FTAppCode = "TeldeVan.exe", FTAppVersion = "3.1.0" } } }
            }));
            // Upgrade clicked, then the dialog's button each time it shows (a dialog still open after two is closed)
            Func<string, int> C_PRCnUpgrade = ptButton =>
            {
                int nClick = 0;
                using (Timer oTimer = new Timer { Interval = 300 })
                {
                    oTimer.Tick += (s, e) =>
                    {
                        wAutoUpgrade oUpg = Application.OpenForms.OfType<wAutoUpgrade>().FirstOrDefault(oForm => oForm.Visible);
                        if (oUpg == null) return;
                        if (nClick++ < 2) ((Button)oUpg.Controls.Find(ptButton, true).Single()).PerformClick();
                        else oUpg.Close();
                    };
                    oTimer.Start();
                    oHome.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(ocmMenu => ocmMenu.Text == "Upgrade").PerformClick();
                }
                return nClick;
            };

            Assert.Equal(1, C_PRCnUpgrade("ocmAccept"));
            Assert.Empty(Application.OpenForms.OfType<wAutoUpgrade>());
            Assert.True(oHome.Visible);
            Assert.Contains("\"009\"", cTestMQ.C_GETtMessage(tC_UpgQueue));
            Assert.Null(cTestMQ.C_GETtMessage(tC_UpgQueue, 1000));

            Assert.Equal(1, C_PRCnUpgrade("ocmBack"));
            Assert.True(oHome.Visible);
            Assert.Null(cTestMQ.C_GETtMessage(tC_UpgQueue, 1000));
        }

        /// <summary>
        /// The two notices the back office holds for T31 come to a fresh login (the bell at 2), one
        /// read leaves 1, and after the program is closed the next login still shows 1: the back
        /// office sends a user each notice once (as from its start: services.sh starts it afresh)
        /// </summary>
        [Fact]
        public void Notices_HeldByBackOffice_ComeOnceToTheLogin()
        {
            new cDatabase().C_SETnDataQueryPrm("DELETE FROM TCNTUsrNotiAct WHERE FTUsrCode = @ptUsr DELETE FROM TCNTUsrNoti WHERE FTUsrCode = @ptUsr", new { ptUsr = cTestUI.tC_UsrCode });
            // a program of its own: what an earlier home subscribed is closed
            wHome.W_DISxNoti();
            wHome oHome = cTestUI.C_PRCoLogin(tC_Bch, tC_Pos);
            uNotiButton uBell = C_GETuBell(oHome);
            Assert.True(cTestMQ.C_WAITbFor(() => uBell.nCount == 2, 15000), "bell " + uBell.nCount);

            // one read from the bell's list (its message closed)
            typeof(PictureBox).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(uBell.opbNotifyButton, new object[] { EventArgs.Empty });
            uNotiItem uItem = oHome.Controls.OfType<uNotiPanel>().Single().opnContainer.Controls.OfType<uNotiItem>().First();
            using (Timer oClose = new Timer { Interval = 200 })
            {
                oClose.Tick += (s, e) => { foreach (wNotify oShown in Application.OpenForms.OfType<wNotify>().ToList()) oShown.Close(); };
                oClose.Start();
                uItem.C_PRCxReadNoti();
            }
            Assert.True(cTestMQ.C_WAITbFor(() => uBell.nCount == 1), "bell " + uBell.nCount);

            // the program closed, the same user logs in again
            cTestUI.C_DELxLogin();
            wHome.W_DISxNoti();
            uBell = C_GETuBell(cTestUI.C_PRCoLogin(tC_Bch, tC_Pos));
            Assert.False(cTestMQ.C_WAITbFor(() => uBell.nCount != 1, 3000), "bell " + uBell.nCount);
        }
    }
}
