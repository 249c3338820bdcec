using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Forms;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// The start : settings, database, licence check, register / activate, home screen
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void Start_WithoutValidLicence_OpensRegister()
        {
            using (Form oForm = Program.C_GEToStartForm())
            {
                Assert.IsType<wRegister>(oForm);
            }
            Assert.Equal(System.Data.ConnectionState.Open, cVB.oVB_ConnDB.State);
            Assert.False(cVB.bVB_LicensePos);
        }

        [Theory]
        [InlineData("")]
        [InlineData("not-a-licence")]
        public void Licence_EmptyOrUndecryptable_IsRefused(string ptLicence)
        {
            Assert.False(cRG.RG_PRCbCheckLicense(cVB.tVB_UUID ?? "UUID", ptLicence));
            Assert.True(cRG.RG_CHKbLicExpire(ptLicence));
        }

        [Fact]
        public void Activate_LicenceServerRefuses_ShowsRefusalAndStoresNoLicence()
        {
            Program.C_GEToStartForm().Dispose();
            cVB.tVB_CstKey = "";
            using (wRegister oForm = new wRegister("2"))
            {
                ((TextBox)C_GEToControl(oForm, "otbRefCode")).Text = "CST-DEMO-0001";
                C_GEToControl(oForm, "otbBchAct").Text = "Branch 00001";
                cVB.tVB_BchCode = "00001";
                MethodInfo oClick = typeof(wRegister).GetMethod("ocmActivate_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                var atMsg = cTestUI.C_RUNaCloseMsg(() => oClick.Invoke(oForm, new object[] { null, EventArgs.Empty }));
                Assert.Single(atMsg);
                Assert.Equal("Activate failed", atMsg[0]);
            }
            Assert.False(cVB.bVB_LicensePos);
            Assert.Equal(0, new cDatabase().C_GEToDataQuery<int>("SELECT COUNT(*) FROM TSysSetting WHERE FTSysCode = 'tCN_LicensePos'"));
        }

        [Fact]
        public void Home_EachButtonOpensItsScreenAndCloses()
        {
            Program.C_GEToStartForm().Dispose();
            int nMenu = new wHome().Controls.OfType<FlowLayoutPanel>().Single().Controls.Count;
            Assert.True(nMenu >= 10);
            for (int nIdx = 0; nIdx < nMenu; nIdx++)
            {
                wHome oHome = new wHome();
                oHome.Show();
                Button ocmMenu = (Button)oHome.Controls.OfType<FlowLayoutPanel>().Single().Controls[nIdx];
                // the withholding-tax list closes itself when there is no document (SmallScreenTests)
                if (ocmMenu.Text == "Withholding Tax List") { oHome.Dispose(); continue; }
                Form[] aoBefore = Application.OpenForms.Cast<Form>().ToArray();
                cTestUI.C_RUNaCloseMsg(() => ocmMenu.PerformClick());
                Form[] aoNew = Application.OpenForms.Cast<Form>().Except(aoBefore).ToArray();
                Assert.True(aoNew.Length > 0, ocmMenu.Text);
                Assert.True(oHome.IsDisposed, ocmMenu.Text);
                foreach (Form oForm in aoNew) oForm.Dispose();
            }
        }

        private static System.Windows.Forms.Control C_GEToControl(Form poForm, string ptName)
        {
            return poForm.Controls.Find(ptName, true).Single();
        }
    }
}
