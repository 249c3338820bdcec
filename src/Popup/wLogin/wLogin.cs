using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Forms;

namespace TeldeVan.Popup.wLogin
{
    /// <summary>
    /// Login of a user of the master data (TCNMUsrLogin, the password as the download holds it),
    /// after the licence check: sets the user, the sale date and the shift of this session, asks
    /// for the master download of the login, then shows wHome.
    /// </summary>
    public class wLogin : Form
    {
        private TextBox otbUsrLogin;
        private TextBox otbUsrPwd;
        private Button ocmLogin;
        private cSP oW_SP;

        public wLogin()
        {
            W_SETxText();
            this.Text = "TeldeVan";
            this.Name = "wLogin";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 220);
            Label olaTitle = new Label { Text = "TeldeVan  " + cVB.tVB_BchCode + " / " + cVB.tVB_PosCode, Dock = DockStyle.Top, Height = 48, ForeColor = Color.White, BackColor = cVB.oVB_ColDark, Font = new Font(this.Font.FontFamily, 14f), TextAlign = ContentAlignment.MiddleLeft };
            Label olaUsrLogin = new Label { Text = cVB.oVB_GBResource.GetString("tUsername"), Location = new Point(20, 70), AutoSize = true };
            otbUsrLogin = new TextBox { Name = "otbUsrLogin", Location = new Point(120, 66), Width = 210 };
            Label olaUsrPwd = new Label { Text = cVB.oVB_GBResource.GetString("tPassword"), Location = new Point(20, 110), AutoSize = true };
            otbUsrPwd = new TextBox { Name = "otbUsrPwd", Location = new Point(120, 106), Width = 210, UseSystemPasswordChar = true };
            ocmLogin = new Button { Name = "ocmLogin", Text = "OK", Location = new Point(210, 160), Size = new Size(120, 40), BackColor = cVB.oVB_ColNormal, ForeColor = Color.White, FlatStyle = FlatStyle.Flat };
            ocmLogin.Click += ocmLogin_Click;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { olaTitle, olaUsrLogin, otbUsrLogin, olaUsrPwd, otbUsrPwd, ocmLogin });
            this.AcceptButton = ocmLogin;
        }

        /// <summary>
        /// Texts of the language of the program (the login is the first screen behind the licence)
        /// </summary>
        private void W_SETxText()
        {
            try
            {
                switch (cVB.nVB_Language)
                {
                    case 1: cVB.oVB_GBResource = new System.Resources.ResourceManager(typeof(Resources_String.Global.resGlobal_TH)); break;
                    case 4: cVB.oVB_GBResource = new System.Resources.ResourceManager(typeof(Resources_String.Global.resGlobal_LAO)); break;
                    case 5: cVB.oVB_GBResource = new System.Resources.ResourceManager(typeof(Resources_String.Global.resGlobal_VN)); break;
                    case 6: cVB.oVB_GBResource = new System.Resources.ResourceManager(typeof(Resources_String.Global.resGlobal_KHM)); break;
                    default: cVB.oVB_GBResource = new System.Resources.ResourceManager(typeof(Resources_String.Global.resGlobal_EN)); break;
                }
                cSP.SP_GETxMsgResource();
                oW_SP = new cSP();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wLogin", "W_SETxText : " + oEx.Message, true);
            }
        }

        private void ocmLogin_Click(object sender, EventArgs e)
        {
            try
            {
                if (!W_CHKbLogin(otbUsrLogin.Text.Trim(), otbUsrPwd.Text))
                {
                    oW_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgInputUsrPwd"), 3);
                    otbUsrPwd.Text = "";
                    return;
                }
                // request manual download หลัง Login
                new cSyncData().C_SYNxLoginReqDwnMaster();
                new wHome().Show();
                this.Close();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wLogin", "ocmLogin_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// The active login of the name with this password: the user, its name, the branch and its name, today as
        /// the sale date and a shift of this login (the code of the documents and of their change-log rows)
        /// </summary>
        /// <returns>true = logged in</returns>
        private bool W_CHKbLogin(string ptUsrLogin, string ptUsrPwd)
        {
            string tUsrCode = new cDatabase().C_GEToDataQueryPrm<string>(
                "SELECT TOP 1 FTUsrCode FROM TCNMUsrLogin WITH(NOLOCK) WHERE FTUsrLogin = @ptUsrLogin AND FTUsrLoginPwd = @ptUsrPwd AND ISNULL(FTUsrStaActive,'') = '1'",
                new { ptUsrLogin, ptUsrPwd }, cVB.nVB_CmdTimeout);
            if (string.IsNullOrEmpty(tUsrCode)) return false;

            cVB.tVB_UsrCode = tUsrCode;
            cVB.tVB_UsrName = "";
            cVB.tVB_UsrName = new cUser().C_GETtUsername();
            cVB.tVB_UsrBchCode = cVB.tVB_BchCode;
            cVB.tVB_BchName = new cDatabase().C_GEToDataQueryPrm<string>("SELECT TOP 1 FTBchName FROM TCNMBranch_L WITH(NOLOCK) WHERE FTBchCode = @ptBchCode AND FNLngID = @pnLngID",
                new { ptBchCode = cVB.tVB_BchCode, pnLngID = cVB.nVB_Language }, cVB.nVB_CmdTimeout);
            cVB.tVB_SaleDate = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            cVB.tVB_ShfCode = "S" + cVB.tVB_PosCode + DateTime.Now.ToString("yyMMddHHmmss", CultureInfo.InvariantCulture);
            new cLog().C_WRTxLog("wLogin", "W_CHKbLogin : " + tUsrCode + " shift " + cVB.tVB_ShfCode, cVB.bVB_AlwPrnLog);
            return true;
        }
    }
}
