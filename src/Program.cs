using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Management;
using System.Text;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Forms;
using TeldeVan.Popup.wLogin;

namespace TeldeVan
{
    /// <summary>
    /// Start of the program : settings, database, stored settings, licence check
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new cAppContext(C_GEToStartForm()));
            // the subscription of the notifications keeps the process alive
            wHome.W_DISxNoti();
        }

        /// <summary>
        /// Runs until the last open form is closed : the screens go back with new wHome().Show() and close themselves
        /// </summary>
        private class cAppContext : ApplicationContext
        {
            private Timer oC_Timer;

            public cAppContext(Form poForm)
            {
                poForm.Show();
                oC_Timer = new Timer { Interval = 500 };
                oC_Timer.Tick += (s, e) => { if (Application.OpenForms.Count == 0) ExitThread(); };
                oC_Timer.Start();
            }
        }

        /// <summary>
        /// Load settings and choose the first screen : the login (then wHome) with a valid licence, else wRegister
        /// </summary>
        public static Form C_GEToStartForm()
        {
            C_GETxConfig();
            try
            {
                // opened before it is shared: the threads of the program (subscription, uploads) take
                // cVB.oVB_ConnDB as it is, and one still connecting can't be opened again
                SqlConnection oConn = new SqlConnection(cVB.tVB_ConStr);
                oConn.Open();
                cVB.oVB_ConnDB = oConn;
                // stored settings, POS, company, config and slip messages, as after a master download
                new cSetting().C_GETxCfgSetting();
                new cPos();
                new cCompany().C_GETxCompany();
                new cConfig().C_GETxConfig();
                cSlipMsg.C_GETxSlipMsg();
                C_PRCxCreateTblSalPos();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("Program", "C_GEToStartForm : " + oEx.Message, true);
            }
            if (C_CHKbLicense())
            {
                return new wLogin();
            }
            return new wRegister(string.IsNullOrEmpty(cVB.tVB_CstKey) ? "1" : "2");
        }

        /// <summary>
        /// Working tables of the bill of this POS (TSHD, TSHDCst, TSHDDoc + POS code), created when missing
        /// as copies of the columns of TPSTSalHD, TPSTSalHDCst, TPSTSalHDDocRef
        /// </summary>
        private static void C_PRCxCreateTblSalPos()
        {
            StringBuilder oSql = new StringBuilder();
            if (string.IsNullOrEmpty(cVB.tVB_PosCode)) return;
            oSql.AppendLine("IF OBJECT_ID('" + cSale.tC_TblSalHD + "', 'U') IS NULL SELECT TOP 0 * INTO " + cSale.tC_TblSalHD + " FROM [dbo].[TPSTSalHD] WITH(NOLOCK)");
            oSql.AppendLine("IF OBJECT_ID('" + cSale.tC_TblSalHDCst + "', 'U') IS NULL SELECT TOP 0 * INTO " + cSale.tC_TblSalHDCst + " FROM [dbo].[TPSTSalHDCst] WITH(NOLOCK)");
            oSql.AppendLine("IF OBJECT_ID('" + cSale.tC_TblSalHDDocRef + "', 'U') IS NULL SELECT TOP 0 * INTO " + cSale.tC_TblSalHDDocRef + " FROM [dbo].[TPSTSalHDDocRef] WITH(NOLOCK)");
            new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
        }

        /// <summary>
        /// Settings of the config file (connection string, service URLs)
        /// </summary>
        public static void C_GETxConfig()
        {
            cVB.tVB_ConStr = ConfigurationManager.ConnectionStrings["TeldeVan"]?.ConnectionString;
            cVB.tVB_API2PSMaster = ConfigurationManager.AppSettings["API2PSMaster"];
            cVB.tVB_API2PSSale = ConfigurationManager.AppSettings["API2PSSale"];
            cVB.tVB_API2ARDoc = ConfigurationManager.AppSettings["API2ARDoc"];
            cVB.tVB_ApiSVDoc = ConfigurationManager.AppSettings["ApiSVDoc"];
            cVB.tVB_API2PSHook = ConfigurationManager.AppSettings["API2PSHook"];
            cVB.tVB_API2FNWallet = ConfigurationManager.AppSettings["API2FNWallet"];
            cVB.tVB_API2FNWalletHQ = ConfigurationManager.AppSettings["API2FNWalletHQ"];
            cVB.tVB_URLCNMaster = ConfigurationManager.AppSettings["URLCNMaster"];
            cVB.tVB_ETaxUrl = ConfigurationManager.AppSettings["ETaxUrl"];
            cVB.tVB_URLCNPrinonia = ConfigurationManager.AppSettings["URLCNPrinonia"];
            cVB.tVB_URLCNAda = ConfigurationManager.AppSettings["URLCNAda"];
            cVB.tVB_APIHeader = ConfigurationManager.AppSettings["APIHeader"] ?? cVB.tVB_APIHeader;
            cVB.tVB_AgnKeyAPI = ConfigurationManager.AppSettings["AgnKeyAPI"];
            cVB.tVB_ModeURL = ConfigurationManager.AppSettings["ModeURL"] ?? "Production";
            //RabbitMQ of the head office, the branch and the master data
            cVB.tVB_HQMQHost = ConfigurationManager.AppSettings["HQMQHost"];
            cVB.tVB_HQMQUsr = ConfigurationManager.AppSettings["HQMQUsr"];
            cVB.tVB_HQMQPwd = ConfigurationManager.AppSettings["HQMQPwd"];
            cVB.tVB_HQMQVirtual = ConfigurationManager.AppSettings["HQMQVirtual"];
            cVB.tVB_BCHMQHost = ConfigurationManager.AppSettings["BCHMQHost"];
            cVB.tVB_BCHMQUsr = ConfigurationManager.AppSettings["BCHMQUsr"];
            cVB.tVB_BCHMQPwd = ConfigurationManager.AppSettings["BCHMQPwd"];
            cVB.tVB_BCHMQVirtual = ConfigurationManager.AppSettings["BCHMQVirtual"];
            cVB.tVB_MasterMQHost = ConfigurationManager.AppSettings["MasterMQHost"];
            cVB.tVB_MasterMQUsr = ConfigurationManager.AppSettings["MasterMQUsr"];
            cVB.tVB_MasterMQPwd = ConfigurationManager.AppSettings["MasterMQPwd"];
            cVB.tVB_MasterMQVirtual = ConfigurationManager.AppSettings["MasterMQVirtual"];
            int.TryParse(ConfigurationManager.AppSettings["Language"], out cVB.nVB_Language);
            cVB.tVB_UUID = C_GETtUUID();
        }

        /// <summary>
        /// Settings stored in TSysSetting (customer key, agency, branch, POS, licence)
        /// </summary>
        public static void C_GETxStoredSetting()
        {
            DataTable oDbTbl = new cDatabase().C_GEToDataQuery("SELECT FTSysCode, FTSysStaUsrValue FROM TSysSetting WITH(NOLOCK)");
            foreach (DataRow oRow in oDbTbl.Rows)
            {
                string tValue = Convert.ToString(oRow["FTSysStaUsrValue"]);
                switch (Convert.ToString(oRow["FTSysCode"]))
                {
                    case "tCN_CstKey": cVB.tVB_CstKey = tValue; break;
                    case "tCN_AgnCode": cVB.tVB_AgnCode = tValue; break;
                    case "tPS_Branch": cVB.tVB_BchCode = tValue; break;
                    case "tPS_PosNo": cVB.tVB_PosCode = tValue; break;
                    case "tCN_LicExpire": cVB.tVB_LicExpire = tValue; break;
                    case "tCN_LicensePos": tC_LicensePos = tValue; break;
                }
            }
        }

        private static string tC_LicensePos;

        /// <summary>
        /// Licence of this device (cRG checks) : the stored licence must decrypt to the UUID and not be expired
        /// </summary>
        public static bool C_CHKbLicense()
        {
            cVB.bVB_LicensePos = !string.IsNullOrEmpty(tC_LicensePos) && cRG.RG_PRCbCheckLicense(cVB.tVB_UUID, tC_LicensePos);
            cVB.bVB_LicExpire = cRG.RG_CHKbLicExpire(cVB.tVB_LicExpire);
            return cVB.bVB_LicensePos && !cVB.bVB_LicExpire;
        }

        /// <summary>
        /// UUID of this machine (WMI, else the machine id of the system)
        /// </summary>
        private static string C_GETtUUID()
        {
            try
            {
                using (ManagementObjectSearcher oSearch = new ManagementObjectSearcher("SELECT UUID FROM Win32_ComputerSystemProduct"))
                {
                    foreach (ManagementObject oItem in oSearch.Get())
                    {
                        return Convert.ToString(oItem["UUID"]);
                    }
                }
            }
            catch { }
            if (File.Exists("/etc/machine-id")) return File.ReadAllText("/etc/machine-id").Trim().ToUpper();
            return Environment.MachineName;
        }
    }
}
