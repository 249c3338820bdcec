using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Forms;
using TeldeVan.Popup.wLogin;

namespace TeldeVan.Tests
{
    /// <summary>
    /// The program's connection and the message boxes of the screens in the tests
    /// </summary>
    internal static class cTestUI
    {
        static cTestUI()
        {
            // as Program.Main does at its end: the notification subscription of wHome would keep the runner alive
            AppDomain.CurrentDomain.DomainUnload += (s, e) => wHome.W_DISxNoti();
            AppDomain.CurrentDomain.ProcessExit += (s, e) => wHome.W_DISxNoti();
        }

        /// <summary>
        /// The program's connection (settings of the config file), opened once
        /// </summary>
        internal static void C_OPNxDB()
        {
            if (cVB.oVB_ConnDB == null || cVB.oVB_ConnDB.State != ConnectionState.Open)
            {
                Program.C_GETxConfig();
                cVB.oVB_ConnDB = new SqlConnection(cVB.tVB_ConStr);
                cVB.oVB_ConnDB.Open();
            }
        }

        /// <summary>
        /// This POS as an activation stores it (TSysSetting: branch, POS, agency; never a licence)
        /// and a user of the master data who logs in
        /// </summary>
        internal const string tC_Bch = "00001", tC_Pos = "T17", tC_Agn = "00001";
        // the login that the back office serves in its user set (stubs/BackOffice/data/master/User.json)
        internal const string tC_UsrCode = "00001", tC_UsrLogin = "admin", tC_UsrPwd = "1234";

        /// <summary>
        /// Begins behind the licence check: the stored settings of an activation and a user, the
        /// program's own start (it ends at wRegister: the licence stays refused), then the login;
        /// returns the home screen that the login shows
        /// </summary>
        internal static wHome C_PRCoLogin(string ptBch = tC_Bch, string ptPos = tC_Pos)
        {
            C_OPNxDB();
            cDatabase oDB = new cDatabase();
            foreach (var oSet in new[] { new { tCode = "tPS_Branch", tValue = ptBch }, new { tCode = "tPS_PosNo", tValue = ptPos }, new { tCode = "tCN_AgnCode", tValue = tC_Agn } })
            {
                oDB.C_SETnDataQueryPrm("DELETE FROM TSysSetting WHERE FTSysCode = @tCode INSERT INTO TSysSetting (FTSysCode, FTSysApp, FTSysKey, FTSysSeq, FTSysStaUsrValue, FDCreateOn, FTCreateBy) VALUES (@tCode, 'TeldeVan', 'wSetting', '1', @tValue, GETDATE(), 'Test')", oSet);
            }
            Program.C_GEToStartForm().Dispose();
            // a fresh database: the master data that the login reads comes down first, as wHome's
            // "Download master" runs it (wProgress(1, true))
            if (oDB.C_GEToDataQueryPrm<int>("SELECT COUNT(*) FROM TCNMUsrLogin WHERE FTUsrLogin = @tLogin", new { tLogin = tC_UsrLogin }) == 0)
            {
                using (wProgress oProgress = new wProgress(1, true)) oProgress.ShowDialog();
            }
            wLogin oLogin = new wLogin();
            oLogin.Show();
            oLogin.Controls.Find("otbUsrLogin", true)[0].Text = tC_UsrLogin;
            oLogin.Controls.Find("otbUsrPwd", true)[0].Text = tC_UsrPwd;
            C_RUNaCloseMsg(() => ((Button)oLogin.Controls.Find("ocmLogin", true)[0]).PerformClick());
            return Application.OpenForms.OfType<wHome>().Single();
        }

        /// <summary>
        /// The stored settings of C_PRCoLogin out again (the other tests set their own POS)
        /// </summary>
        internal static void C_DELxLogin()
        {
            foreach (wHome oHome in Application.OpenForms.OfType<wHome>().ToList()) oHome.Dispose();
            new cDatabase().C_SETnDataQueryPrm("DELETE FROM TSysSetting WHERE FTSysCode IN ('tPS_Branch', 'tPS_PosNo', 'tCN_AgnCode')", null);
        }

        /// <summary>
        /// The text of a log of what the back-office stand-in received (its data/uploads/ptName, a
        /// JSON list); an empty list before it received any.
        /// </summary>
        internal static string C_GETtUploadLog(string ptName)
        {
            string tFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "BackOffice", "data", "uploads", ptName);
            return System.IO.File.Exists(tFile) ? System.IO.File.ReadAllText(tFile) : "[]";
        }

        /// <summary>
        /// Runs an action; any message box it opens is closed, and the texts of the message
        /// boxes shown meanwhile are returned (cSP logs each one as "SP_SHWoMsg : text")
        /// </summary>
        internal static List<string> C_RUNaCloseMsg(Action poAction)
        {
            string tLog = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", DateTime.Now.ToString("yyyyMMdd") + ".txt");
            long nStart = System.IO.File.Exists(tLog) ? new System.IO.FileInfo(tLog).Length : 0;
            Timer oTimer = new Timer { Interval = 200 };
            oTimer.Tick += (s, e) =>
            {
                foreach (Form oForm in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (oForm.GetType().Name.IndexOf("MessageBox", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        oForm.Close();
                    }
                }
            };
            oTimer.Start();
            try
            {
                poAction();
            }
            finally
            {
                oTimer.Stop();
                oTimer.Dispose();
            }
            List<string> atMsg = new List<string>();
            if (!System.IO.File.Exists(tLog)) return atMsg;
            using (System.IO.FileStream oStream = new System.IO.FileStream(tLog, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
            {
                oStream.Seek(nStart, System.IO.SeekOrigin.Begin);
                string tNew = new System.IO.StreamReader(oStream).ReadToEnd();
                foreach (string tLine in tNew.Split('\n'))
                {
                    int nAt = tLine.IndexOf("cSP : SP_SHWoMsg : ", StringComparison.Ordinal);
                    if (nAt >= 0) atMsg.Add(tLine.Substring(nAt + 19).TrimEnd('\r'));
                }
            }
            return atMsg;
        }

    }
}
