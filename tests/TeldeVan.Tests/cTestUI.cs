using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using TeldeVan.Class;

namespace TeldeVan.Tests
{
    /// <summary>
    /// The program's connection and the message boxes of the screens in the tests
    /// </summary>
    internal static class cTestUI
    {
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
