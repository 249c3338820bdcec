/*
 * Part of the wFullTax form. It holds lookup helpers that each build a T-SQL batch, run it through
 * cDatabase.C_GEToDataQuery<string> and return one string: a receive-type name, product name, user
 * name, company phone or image value. The three name lookups first try the language in
 * cVB.nVB_Language and fall back to cVB.nVB_LanguageLocal. Each helper logs any exception through
 * cLog and then returns its still-empty result instead of throwing. The form also reports OK
 * whenever it closes, and it lets the user pick a country from a search popup.
 */
using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using TeldeVan.Class;

namespace TeldeVan.Forms
{
    public partial class wFullTax : Form
    {
        #region "Function"
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted T-SQL literal. For
        /// example, O'Neil becomes O''Neil. Null becomes an empty string, so the query compares
        /// against '' instead of failing while the text is being built.
        /// </summary>
        private static string W_GETtSqlText(string ptValue)
        {
            return ptValue == null ? "" : ptValue.Replace("'", "''");
        }

        private string W_PRCtGetRcvName(string ptRcvCode)
        {
            string tRcvName = "";
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql = new StringBuilder();
            try
            {
                oSql.Clear();
                // VARCHAR(50) silently truncates a longer name held in the variable, while the
                // ELSE branch returns the column unshortened.
                oSql.AppendLine("DECLARE @tRcvName VARCHAR(50)");
                // If no row matches, the subquery yields NULL. Under default ANSI_NULLS, NULL !=
                // '' is not true, so control falls to the ELSE branch. A row whose name is NULL
                // becomes '-' through ISNULL and does not trigger the fallback. A row whose name
                // is '' does trigger it.
                oSql.AppendLine("SET @tRcvName = (SELECT TOP 1 ISNULL(FTRcvName, '-') FROM TFNMRcv_L WITH(NOLOCK) WHERE FTRcvCode = '" + W_GETtSqlText(ptRcvCode) + "' AND FNLngID = " + TeldeVan.Class.cVB.nVB_Language + ")");
                oSql.AppendLine("IF @tRcvName != ''");
                oSql.AppendLine("BEGIN");
                oSql.AppendLine("    SELECT @tRcvName AS FTRcvName");
                oSql.AppendLine("END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("BEGIN");
                // The fallback uses the local language ID. Either branch returns at most one row
                // named FTRcvName.
                oSql.AppendLine("    SELECT TOP 1 ISNULL(FTRcvName, '-') AS FTRcvName FROM TFNMRcv_L WITH(NOLOCK) WHERE FTRcvCode = '" + W_GETtSqlText(ptRcvCode) + "' AND FNLngID = " + TeldeVan.Class.cVB.nVB_LanguageLocal + "");
                oSql.AppendLine("END");
                tRcvName = oDatabase.C_GEToDataQuery<string>(oSql.ToString());
            }
            catch (Exception oEx)
            {
                // The exception is swallowed after logging, so a failed lookup gives the caller an
                // empty string.
                new cLog().C_WRTxLog("wFullTax", "W_PRCtGetRcvName : " + oEx.Message, true);
            }
            finally
            {
                oDatabase = null;
                oSql = null;
            }
            return tRcvName;
        }

        private string W_PRCtGetPdtName(string ptPdtCode)
        {
            string tPdtName = "";
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql = new StringBuilder();
            try
            {
                oSql.Clear();
                oSql.AppendLine("DECLARE @tPdtName VARCHAR(100)");
                // Same two-language pattern as the receive-name lookup, against TCNMPdt_L with a
                // 100-character variable.
                oSql.AppendLine("SET @tPdtName = (SELECT TOP 1 ISNULL(FTPdtName, '-') FROM TCNMPdt_L WITH(NOLOCK) WHERE FTPdtCode = '" + W_GETtSqlText(ptPdtCode) + "' AND FNLngID = " + TeldeVan.Class.cVB.nVB_Language + ")");
                oSql.AppendLine("IF @tPdtName != ''");
                oSql.AppendLine("BEGIN");
                oSql.AppendLine("    SELECT @tPdtName AS FTPdtName");
                oSql.AppendLine("END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("BEGIN");
                oSql.AppendLine("    SELECT TOP 1 ISNULL(FTPdtName, '-') AS FTPdtName FROM TCNMPdt_L WITH(NOLOCK) WHERE FTPdtCode = '" + W_GETtSqlText(ptPdtCode) + "' AND FNLngID = " + TeldeVan.Class.cVB.nVB_LanguageLocal + "");
                oSql.AppendLine("END");
                tPdtName = oDatabase.C_GEToDataQuery<string>(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wFullTax", "W_PRCtGetPdtName : " + oEx.Message, true);
            }
            finally
            {
                oDatabase = null;
                oSql = null;
            }
            return tPdtName;
        }

        private string W_PRCtGetUsrName(string ptUsrCode)
        {
            string tUsrName = "";
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql = new StringBuilder();
            try
            {
                oSql.Clear();
                oSql.AppendLine("DECLARE @tUsrName VARCHAR(100)");
                // Same two-language pattern, against TCNMUser_L.
                oSql.AppendLine("SET @tUsrName = (SELECT TOP 1 ISNULL(FTUsrName, '-') FROM TCNMUser_L WITH(NOLOCK) WHERE FTUsrCode = '" + W_GETtSqlText(ptUsrCode) + "' AND FNLngID = " + TeldeVan.Class.cVB.nVB_Language + ")");
                oSql.AppendLine("IF @tUsrName != ''");
                oSql.AppendLine("BEGIN");
                oSql.AppendLine("    SELECT @tUsrName AS FTUsrName");
                oSql.AppendLine("END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("BEGIN");
                oSql.AppendLine("    SELECT TOP 1 ISNULL(FTUsrName, '-') AS FTUsrName FROM TCNMUser_L WITH(NOLOCK) WHERE FTUsrCode = '" + W_GETtSqlText(ptUsrCode) + "' AND FNLngID = " + TeldeVan.Class.cVB.nVB_LanguageLocal + "");
                oSql.AppendLine("END");
                tUsrName = oDatabase.C_GEToDataQuery<string>(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wFullTax", "W_PRCtGetUsrName : " + oEx.Message, true);
            }
            finally
            {
                oDatabase = null;
                oSql = null;
            }
            return tUsrName;
        }

        private string W_PRCtGetCompanyTel(string ptBchCode)
        {
            string tCmpTel = "";
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql = new StringBuilder();
            try
            {
                oSql.Clear();
                // This lookup has no language fallback and no TOP 1. A NULL phone comes back as
                // '-', while a branch with no company row yields no row at all.
                oSql.AppendLine("SELECT ISNULL(FTCmpTel, '-') FROM TCNMComp WITH(NOLOCK) WHERE FTBchCode = '" + W_GETtSqlText(ptBchCode) + "'");
                tCmpTel = oDatabase.C_GEToDataQuery<string>(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wFullTax", "W_PRCtGetCompanyTel : " + oEx.Message, true);
            }
            finally
            {
                oDatabase = null;
                oSql = null;
            }
            return tCmpTel;
        }

        private string W_PRCtGetCompanyImgPath(string ptSmgCode)
        {
            string tCmpTel = "";
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql = new StringBuilder();
            try
            {
                oSql.Clear();
                // Only the entry with sequence 1 for the given reference ID is read. A NULL
                // FTImgObj becomes '' rather than '-', so callers can test for an empty string.
                oSql.AppendLine("SELECT ISNULL(FTImgObj, '') FROM TCNMImgObj WITH(NOLOCK) WHERE FTImgRefID = '" + W_GETtSqlText(ptSmgCode) + "' AND FNImgSeq = 1");
                tCmpTel = oDatabase.C_GEToDataQuery<string>(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wFullTax", "W_PRCtGetCompanyImgPath : " + oEx.Message, true);
            }
            finally
            {
                oDatabase = null;
                oSql = null;
            }
            return tCmpTel;
        }
        #endregion

        #region Control Event 
        private void wFullTax_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Setting DialogResult while closing means a caller of ShowDialog sees OK however the
            // form was closed, including through the window's close button.
            DialogResult = DialogResult.OK;
        }

        #endregion Control Event 

        #region OtherControl Event 

        private void ocmSchCountry_Click(object sender, EventArgs e)
        {
            TeldeVan.Popup.All.wSearch2Column oSearchPopup;
            try
            {
                // ShowDialog blocks until the popup closes. The popup's own DialogResult then
                // tells whether a row was chosen.
                oSearchPopup = new Popup.All.wSearch2Column("TCNMCountry", "");
                oSearchPopup.ShowDialog();
                if (oSearchPopup.DialogResult == DialogResult.OK)
                {
                    // The textbox shows code and name joined by a colon; for example, code 01 and
                    // name Alpha give "01:Alpha". The bare code is kept separately in
                    // tW_CountryCode, so it need not be parsed back out of the display text.
                    otbCountryCode.Text = oSearchPopup.oW_DataSearch.tCode + ":" + oSearchPopup.oW_DataSearch.tName;
                    /* Set CountryCode*/
                    tW_CountryCode = oSearchPopup.oW_DataSearch.tCode;
                }
            }
            catch (Exception oEx)
            {
                // The log entry carries the runtime class name and this method's name, taken
                // through reflection.
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " " + oEx.Message, true);
            }
            finally
            {
                oSearchPopup = null;
            }
        }
        #endregion

    }
}
