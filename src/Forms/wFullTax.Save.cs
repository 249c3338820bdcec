/*
 * Holds the save-side logic of the full tax form. It looks up country names, defaults the branch
 * code for a head-office juristic customer, and swaps the save button image. It also checks for
 * and deletes an earlier logged copy of a tax document, saves the tax address, and links
 * abbreviated receipts to the document. It looks up and shows full tax references and removes
 * abbreviated rows. Methods share oW_Tax (the current document number and its reference list), cVB
 * session values (branch, shift, language, timeout) and tW_CountryCode, which W_GETxCountry sets
 * and ocmSave_Click saves. A header with FTXshStaLog = '1' marks a saved document. SQL text is
 * built by concatenation, with each text value passed through W_PRCtSqlText first. Errors are
 * written to cLog and not rethrown, so callers only see a default result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using TeldeVan.Class;
using TeldeVan.Models.Database;
using C1.Win.C1FlexGrid;

namespace TeldeVan.Forms
{
    public partial class wFullTax : Form
    {
        #region Function

        /// <summary>
        /// Escapes a text value for use inside a SQL string literal
        /// </summary>
        /// <param name="ptValue">Text value</param>
        /// <returns>Escaped text</returns>
        private static String W_PRCtSqlText(String ptValue)
        {
            // A null value becomes an empty string, and each single quote is doubled so the value
            // stays inside its quoted literal; for example O'Neil becomes O''Neil.
            return (ptValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Returns the country code and its name joined by a colon, for example "TH:Thailand", and
        /// shows the same text in otbCountryCode. It returns an empty string if the query throws.
        /// </summary>
        private String W_GETxCountry(string ptCountryCode)
        {
            cDatabase oDatabse = null;
            StringBuilder oSbSql = null;

            String tCountry;

            try
            {
                oDatabse = new cDatabase();
                oSbSql = new StringBuilder();

                oSbSql.Clear();
                // The name comes from the row for cVB.nVB_Language. ISNULL falls back to a
                // subquery filtered on cVB.nVB_LanguageLocal only when that name is null.
                oSbSql.AppendLine($"SELECT TOP 1 ISNULL(Cty_L.FTCtyName, (SELECT TOP 1 FTCtyName FROM TCNMCountry_L WITH(NOLOCK) WHERE Cty.FTCtyCode2 = '{W_PRCtSqlText(ptCountryCode)}' AND FNLngID = {cVB.nVB_LanguageLocal})) FTCtyName");
                oSbSql.AppendLine("FROM TCNMCountry Cty WITH(NOLOCK) ");
                oSbSql.AppendLine("LEFT JOIN TCNMCountry_L Cty_L WITH(NOLOCK) ON Cty.FTCtyCode = Cty_L.FTCtyCode");
                // The filter on Cty_L.FNLngID in the WHERE clause drops countries with no row for
                // the current language, even though the join is a LEFT JOIN.
                oSbSql.AppendLine($"WHERE Cty.FTCtyCode2 = '{W_PRCtSqlText(ptCountryCode)}' AND Cty_L.FNLngID = {cVB.nVB_Language}");

                // The code and colon are prefixed to whatever C_GEToDataQuery returns, so the code
                // appears even if the name part is empty.
                string ptDataType = ptCountryCode + ":" + oDatabse.C_GEToDataQuery<string>(oSbSql.ToString());
                tCountry = ptDataType;

                otbCountryCode.Text = ptDataType;

                // Stored only after the query succeeds; ocmSave_Click later writes this value to
                // FTAddCountry.
                tW_CountryCode = ptCountryCode;
            }
            catch (Exception oEx)
            {
                // On failure the text box and tW_CountryCode keep their previous values.
                tCountry = "";
                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " " + oEx.Message, true);
            }
            finally
            {
                oDatabse = null;
                oSbSql = null;
            }
            return tCountry;
        }

        private void ocbStaHQ_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Both combo boxes must show the resource texts for head office and juristic
                // person. If either has no selected item, ToString throws and the catch below logs
                // it, leaving the branch code unchanged.
                if (ocbStaHQ.SelectedItem.ToString() == oW_Resource.GetString("tHQ").ToString() &&
                    ocbBsnType.SelectedItem.ToString() == oW_Resource.GetString("tJuristic"))
                {
                    // Head-office juristic customers get branch code 00000. Any other combination
                    // clears the box so a branch code can be typed in.
                    otbBchCode.Text = "00000";
                }
                else
                {
                    otbBchCode.Text = "";
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " " + oEx.Message, true);
            }
        }

        private void ocmSave_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                // The white icon marks the enabled button and the dark icon the disabled one; this
                // handler runs on every change to Enabled.
                if (ocmSave.Enabled == true)
                {
                    ocmSave.BackgroundImage = Properties.Resources.saveW_24;
                }
                else
                {
                    ocmSave.BackgroundImage = Properties.Resources.saveB_24;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Verifies log
        /// </summary>
        /// <param name="ptDocNo">Document number</param>
        /// <returns>true/false</returns>
        private Boolean W_PRCbCheckLog(String ptDocNo)
        {
            cDatabase oDatabase = null;
            StringBuilder oSbSql = null;

            try
            {
                oDatabase = new cDatabase();
                oSbSql = new StringBuilder();

                // These start and end entries are written only when cVB.bVB_AlwPrnLog is set.
                // Errors in the catch blocks are always logged.
                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + "Start Check Log.", cVB.bVB_AlwPrnLog);
                oSbSql.Clear();
                // Matches only a header for this document in the current branch whose log flag is
                // '1'. A header that exists without that flag counts as not logged.
                oSbSql.AppendLine("SELECT ISNULL(FTXshStaLog, '') AS FTXshStaLog FROM TPSTTaxHD WITH(NOLOCK) WHERE FTXshDocNo = '" + W_PRCtSqlText(ptDocNo) + "' AND FTBchCode = '" + W_PRCtSqlText(cVB.tVB_BchCode) + "' AND FTXshStaLog = '1'");
                String ptLog = oDatabase.C_GEToDataQuery<String>(oSbSql.ToString());
                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + "End Check Log.", cVB.bVB_AlwPrnLog);

                // No matching row, or an empty result, gives false. A query error also gives
                // false, so the caller then skips the clear step.
                if (String.IsNullOrEmpty(ptLog))
                {
                    return false;
                }
                else
                {
                    return true;
                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " " + oEx.Message, true);
                return false;
            }
            finally
            {
                oDatabase = null;
                oSbSql = null;
            }
        }

        /// <summary>
        /// Verifies that the abbreviated document is referenced by a logged tax document
        /// </summary>
        /// <param name="ptDocNoABB">Abbreviated document number</param>
        /// <returns>true/false</returns>
        private Boolean W_PRCbCheckRefABB(String ptDocNoABB)
        {
            cDatabase oDatabase = null;
            StringBuilder oSbSql = null;

            try
            {
                oDatabase = new cDatabase();
                oSbSql = new StringBuilder();

                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + "Start Check Ref ABB.", cVB.bVB_AlwPrnLog);
                oSbSql.Clear();
                // The reference row ties a tax header (REF.FTXshDocNo) to the receipt number in
                // REF.FTXshRefDocNo. The join brings in that tax header so its log flag can be
                // tested.
                oSbSql.AppendLine("SELECT ISNULL(HD.FTXshStaLog, '') AS FTXshStaLog FROM TPSTTaxHDDocRef REF WITH(NOLOCK)");
                oSbSql.AppendLine("INNER JOIN TPSTTaxHD HD WITH(NOLOCK) ON HD.FTXshDocNo = REF.FTXshDocNo AND HD.FTBchCode = REF.FTBchCode");
                oSbSql.AppendLine("WHERE REF.FTBchCode = '" + W_PRCtSqlText(cVB.tVB_BchCode) + "' AND REF.FTXshRefDocNo = '" + W_PRCtSqlText(ptDocNoABB) + "' AND REF.FTXshRefType = '1' AND REF.FTXshRefKey = 'ABB' AND HD.FTXshStaLog = '1'");
                String ptLog = oDatabase.C_GEToDataQuery<String>(oSbSql.ToString());
                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + "End Check Ref ABB.", cVB.bVB_AlwPrnLog);

                // This is true only when the receipt has an ABB reference of type '1' in this
                // branch whose own tax header has log flag '1'.
                if (String.IsNullOrEmpty(ptLog))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " " + oEx.Message, true);
                return false;
            }
            finally
            {
                oDatabase = null;
                oSbSql = null;
            }
        }

        /// <summary>
        /// Clear log
        /// </summary>
        /// <param name="ptDocNo">Document number</param>
        private void W_PRCxClearLog(String ptDocNo)
        {
            // Deletes every saved row of one tax document in the current branch from the nine
            // TPSTTax tables, so a later save can write it fresh.
            cDatabase oDatabase = null;
            StringBuilder oSbSql = null;
            try
            {
                oDatabase = new cDatabase();
                oSbSql = new StringBuilder();

                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + "Start Clear Log.", cVB.bVB_AlwPrnLog);
                oSbSql.Clear();
                // All nine DELETE statements go to the database in one batch and one call, using
                // the shared command timeout.
                oSbSql.AppendLine("DELETE TPSTTaxHD WITH(ROWLOCK) WHERE FTXshDocNo = '" + W_PRCtSqlText(ptDocNo) + "' AND FTBchCode = '" + W_PRCtSqlText(cVB.tVB_BchCode) + "'");
                oSbSql.AppendLine("DELETE TPSTTaxHDCst WITH(ROWLOCK) WHERE FTXshDocNo = '" + W_PRCtSqlText(ptDocNo) + "' AND FTBchCode = '" + W_PRCtSqlText(cVB.tVB_BchCode) + "'");
                oSbSql.AppendLine("DELETE TPSTTaxHDDis WITH(ROWLOCK) WHERE FTXshDocNo = '" + W_PRCtSqlText(ptDocNo) + "' AND FTBchCode = '" + W_PRCtSqlText(cVB.tVB_BchCode) + "'");
                oSbSql.AppendLine("DELETE TPSTTaxHDDocRef WITH(ROWLOCK) WHERE FTXshDocNo = '" + W_PRCtSqlText(ptDocNo) + "' AND FTBchCode = '" + W_PRCtSqlText(cVB.tVB_BchCode) + "'");
                oSbSql.AppendLine("DELETE TPSTTaxHDAddress WITH(ROWLOCK) WHERE FTXshDocNo = '" + W_PRCtSqlText(ptDocNo) + "' AND FTBchCode = '" + W_PRCtSqlText(cVB.tVB_BchCode) + "'");
                oSbSql.AppendLine("DELETE TPSTTaxDT WITH(ROWLOCK) WHERE FTXshDocNo = '" + W_PRCtSqlText(ptDocNo) + "' AND FTBchCode = '" + W_PRCtSqlText(cVB.tVB_BchCode) + "'");
                oSbSql.AppendLine("DELETE TPSTTaxDTDis WITH(ROWLOCK) WHERE FTXshDocNo = '" + W_PRCtSqlText(ptDocNo) + "' AND FTBchCode = '" + W_PRCtSqlText(cVB.tVB_BchCode) + "'");
                oSbSql.AppendLine("DELETE TPSTTaxDTSN WITH(ROWLOCK) WHERE FTXshDocNo = '" + W_PRCtSqlText(ptDocNo) + "' AND FTBchCode = '" + W_PRCtSqlText(cVB.tVB_BchCode) + "'");
                oSbSql.AppendLine("DELETE TPSTTaxRC WITH(ROWLOCK) WHERE FTXshDocNo = '" + W_PRCtSqlText(ptDocNo) + "' AND FTBchCode = '" + W_PRCtSqlText(cVB.tVB_BchCode) + "'");
                oDatabase.C_SETxDataQuery(oSbSql.ToString(), cVB.nVB_CmdTimeout);
                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + "End Clear Log.", cVB.bVB_AlwPrnLog);

            }
            catch (Exception oEx)
            {
                // The error is logged and not returned, so ocmSave_Click carries on with the save
                // even when this delete fails.
                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " " + oEx.Message, true);
            }
            finally
            {
                oDatabase = null;
                oSbSql = null;
            }
        }

        /// <summary>
        /// Saves the tax address and the full tax document
        /// </summary>
        private void ocmSave_Click(object sender, System.EventArgs e)
        {
            cDatabase oDatabase = null;
            StringBuilder oSbSql = null;
            try
            {
                oDatabase = new cDatabase();
                oSbSql = new StringBuilder();

                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + "Start Log.", cVB.bVB_AlwPrnLog);
                oSbSql.Clear();
                // Looks for any other document in the same branch and shift that already has log
                // flag '1'. If one exists, the save is refused with the pending-document message
                // and nothing is written.
                oSbSql.AppendLine("SELECT ISNULL(FTXshStaLog, '') AS FTXshStaLog FROM TPSTTaxHD WITH(NOLOCK) WHERE FTXshDocNo != '" + W_PRCtSqlText(oW_Tax.tC_TaxDocNo) + "' AND FTBchCode = '" + W_PRCtSqlText(cVB.tVB_BchCode) + "' AND FTShfCode = '" + W_PRCtSqlText(cVB.tVB_ShfCode) + "' AND FTXshStaLog = '1'");
                if (!String.IsNullOrEmpty(oDatabase.C_GEToDataQuery<String>(oSbSql.ToString())))
                {
                    oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgPendingDoc"), 3, null);
                    return;
                }

                // A document saved earlier is removed first, so saving it again replaces its rows
                // rather than adding to them.
                if (W_PRCbCheckLog(oW_Tax.tC_TaxDocNo))
                {
                    W_PRCxClearLog(oW_Tax.tC_TaxDocNo);
                }

                // The address is built from the form. FTAddVersion records which of the two
                // address layouts follows, taken from cVB.nVB_AddressTypeCst.
                cmlTCNMTaxAddress oTaxAddress = new cmlTCNMTaxAddress();
                oTaxAddress.FTAddTaxNo = cExtensionMethods.SP_PRCtParseString(otbCstTaxID.Text);
                oTaxAddress.FNLngID = cVB.nVB_Language;
                oTaxAddress.FTCstCode = cExtensionMethods.SP_PRCtParseString(otbCstName.Tag);
                oTaxAddress.FTAddName = cExtensionMethods.SP_PRCtParseString(otbCstTaxName.Text);

                // Layout 1 stores the address in separate parts, and only the parts whose text box
                // is filled in. Sub-district, district and province take the code stored in the
                // box's Tag; the other parts take the typed text.
                if (cVB.nVB_AddressTypeCst == 1)
                {
                    oTaxAddress.FTAddVersion = cVB.nVB_AddressTypeCst.ToString();

                    if (!String.IsNullOrEmpty(otbAddV1No.Text))
                    {
                        oTaxAddress.FTAddV1No = cExtensionMethods.SP_PRCtParseString(otbAddV1No.Text);
                    }

                    if (!String.IsNullOrEmpty(otbAddV1Village.Text))
                    {
                        oTaxAddress.FTAddV1Village = cExtensionMethods.SP_PRCtParseString(otbAddV1Village.Text);
                    }

                    if (!String.IsNullOrEmpty(otbAddV1Soi.Text))
                    {
                        oTaxAddress.FTAddV1Soi = cExtensionMethods.SP_PRCtParseString(otbAddV1Soi.Text);
                    }

                    if (!String.IsNullOrEmpty(otbAddV1Road.Text))
                    {
                        oTaxAddress.FTAddV1Road = cExtensionMethods.SP_PRCtParseString(otbAddV1Road.Text);
                    }

                    if (!String.IsNullOrEmpty(otbAddV1SubDist.Text))
                    {
                        oTaxAddress.FTAddV1SubDist = cExtensionMethods.SP_PRCtParseString(otbAddV1SubDist.Tag);
                    }

                    if (!String.IsNullOrEmpty(otbAddV1DstCode.Text))
                    {
                        oTaxAddress.FTAddV1DstCode = cExtensionMethods.SP_PRCtParseString(otbAddV1DstCode.Tag);
                    }

                    if (!String.IsNullOrEmpty(otbAddV1PvnCode.Text))
                    {
                        oTaxAddress.FTAddV1PvnCode = cExtensionMethods.SP_PRCtParseString(otbAddV1PvnCode.Tag);
                    }

                    if (!String.IsNullOrEmpty(otbAddV1PostCode.Text))
                    {
                        oTaxAddress.FTAddV1PostCode = cExtensionMethods.SP_PRCtParseString(otbAddV1PostCode.Text);
                    }
                }
                else
                {
                    // Any other layout stores the address as two free-text lines.
                    oTaxAddress.FTAddVersion = cVB.nVB_AddressTypeCst.ToString();
                    oTaxAddress.FTAddV2Desc1 = cExtensionMethods.SP_PRCtParseString(otbCstAddr.Text);
                    oTaxAddress.FTAddV2Desc2 = cExtensionMethods.SP_PRCtParseString(otbCstAddr2.Text);
                }

                // The combo index is shifted to a 1-based code: the first item gives "1", the
                // second "2". No selection (index -1) gives "0".
                oTaxAddress.FTAddStaBusiness = (ocbBsnType.SelectedIndex + 1).ToString();
                oTaxAddress.FTAddStaHQ = (ocbStaHQ.SelectedIndex + 1).ToString();
                oTaxAddress.FTAddStaBchCode = cExtensionMethods.SP_PRCtParseString(otbBchCode.Text);
                oTaxAddress.FTAddTel = cExtensionMethods.SP_PRCtParseString(otbCstTel.Text);
                oTaxAddress.FTAddFax = cExtensionMethods.SP_PRCtParseString(otbCstFax.Text);
                oTaxAddress.FTLastUpdBy = cVB.tVB_UsrCode;
                oTaxAddress.FTCreateBy = cVB.tVB_UsrCode;
                oTaxAddress.FTAddPostCode = cExtensionMethods.SP_PRCtParseString(otbPostalCode.Text);
                oTaxAddress.FTAddEmail = cExtensionMethods.SP_PRCtParseString(otbEmail.Text);
                oTaxAddress.FTAddCountry = cExtensionMethods.SP_PRCtParseString(tW_CountryCode);

                // The session customer values are filled from the form only when they are still
                // empty; values already set are kept.
                if (String.IsNullOrEmpty(cVB.tVB_CstCardID)) cVB.tVB_CstCardID = otbCstTaxID.Text;
                if (String.IsNullOrEmpty(cVB.tVB_CstTel)) cVB.tVB_CstTel = otbCstTel.Text;
                if (String.IsNullOrEmpty(cVB.tVB_CstName)) cVB.tVB_CstName = otbCstName.Text;

                // The address is saved before the header move. A failure here shows the
                // unsuccessful message and stops before any tax header is touched.
                if (!oW_Tax.C_PRCbSaveTaxAddress(oTaxAddress))
                {
                    oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMstSaveUnSuccess"), 2);
                    return;
                }

                // Calls cTax.C_PRCbMoveDataTaxTable with the table names TSTaxHD and TPSTTaxHD for
                // this document. If it returns false, the save stops and the receipt links below
                // are not written.
                if (!cTax.C_PRCbMoveDataTaxTable("TSTaxHD", "TPSTTaxHD", oW_Tax.tC_TaxDocNo))
                {
                    oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMstSaveUnSuccess"), 2);
                    return;
                }


                //บันทึกเอกสารย่อ
                for (int i = ogdDataABB.Rows.Fixed; i < ogdDataABB.Rows.Count; i++)
                {
                    // Column 1 of each data row holds the abbreviated document number. A null cell
                    // throws, and the catch ends the whole save at that row.
                    string ptDocABB = ogdDataABB.GetData(i, 1).ToString();

                    oSbSql.Clear();
                    oSbSql.AppendLine("UPDATE TPSTTaxHD WITH(ROWLOCK) SET");
                    oSbSql.AppendLine(" FTXshGndText = '" + W_PRCtSqlText(otbGrandTxt.Text) + "'");
                    oSbSql.AppendLine(",FTXshDocVatFull = '" + W_PRCtSqlText(oW_Tax.tC_TaxDocNo) + "'");
                    oSbSql.AppendLine(",FTXshRefExt = '" + W_PRCtSqlText(ptDocABB) + "'");
                    oSbSql.AppendLine(",FDXshRefExtDate = GETDATE()");
                    oSbSql.AppendLine(",FTXshStaDoc = '2'");
                    oSbSql.AppendLine(",FTXshStaApv = '2'");
                    // This flag is what W_PRCbCheckLog and the pending-document check at the start
                    // of this handler look for.
                    oSbSql.AppendLine(",FTXshStaLog = '1'");
                    // The WHERE clause uses the full tax document number, so every pass updates
                    // the same header. FTXshRefExt ends up holding the last grid row's receipt
                    // number. With no data rows no update runs, and log flag '1' is not set.
                    oSbSql.AppendLine("WHERE FTXshDocNo = '" + W_PRCtSqlText(oW_Tax.tC_TaxDocNo) + "' AND FTBchCode = '" + W_PRCtSqlText(cVB.tVB_BchCode) + "'");

                    oDatabase.C_SETxDataQuery(oSbSql.ToString(), cVB.nVB_CmdTimeout);
                }

                oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMstSaveSuccess"), 1);

                // After a successful save, the receipt list and customer can no longer be changed;
                // printing is enabled and focus moves to the approve button.
                ogdDataABB.Cols["otbColABBDel"].Visible = false;

                ocmAddABB.Enabled = false;
                ocbDocType.Enabled = false;
                ocmPrint.Enabled = true;
                ocmSchCst.Enabled = false;
                ocmApprove.Focus();

                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + "Success Log.", cVB.bVB_AlwPrnLog);

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name + " " + oEx.Message, true);
            }
            finally
            {
                oDatabase = null;
                oSbSql = null;
            }
        }

        /// <summary>
        /// Gets the full tax document that references a document
        /// </summary>
        /// <param name="ptDocNo">Referenced document number</param>
        /// <returns>Doc no</returns>
        private String W_PRCbCheckDocRefFullTax(String ptDocNo)
        {
            // Returns the document number of the FULLTAX reference that points at ptDocNo, or an
            // empty string when there is none or the query fails.
            String tDocNoFullTax = "";
            cDatabase oDatabse = new cDatabase();
            StringBuilder oSbSql = new StringBuilder();

            try
            {
                oSbSql.Clear();
                oSbSql.AppendLine("DECLARE @tRefKey VARCHAR(50)");
                // This lookup is not filtered by branch. If more than one reference row matches,
                // SQL Server raises an error on the SET, and the catch returns the empty default.
                oSbSql.AppendLine("SET @tRefKey = (SELECT FTXshDocNo FROM TPSTTaxHDDocRef WITH(NOLOCK) WHERE FTXshRefDocNo = '" + W_PRCtSqlText(ptDocNo) + "' AND FTXshRefKey = 'FULLTAX')");
                // ISNULL turns a missing reference into an empty string rather than a null.
                oSbSql.AppendLine("SELECT ISNULL(@tRefKey, '') AS FTXshDocNo");
                tDocNoFullTax = oDatabse.C_GEToDataQuery<string>(oSbSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wFullTax", "W_PRCbCheckDocRefFullTax : " + oEx.Message, true);
            }
            finally
            {
                oDatabse = null;
                oSbSql = null;
            }
            return tDocNoFullTax;
        }

        /// <summary>
        /// Grid data
        /// </summary>
        /// <param name="ptDocNo">Document number</param>
        /// <param name="ptRefDocNo">Reference document number</param>
        private void W_PRCxSetDataGridFullTax(String ptDocNo, String ptRefDocNo)
        {
            // Despite its name, this variable holds the grand total read as text, not a document
            // number.
            String tDocNoFullTax = "";
            cDatabase oDatabse = new cDatabase();
            StringBuilder oSbSql = new StringBuilder();

            try
            {
                oSbSql.Clear();
                oSbSql.AppendLine("DECLARE @tGrand VARCHAR(50)");
                oSbSql.AppendLine("SET @tGrand = (");
                oSbSql.AppendLine("  SELECT HD.FCXshGrand  FROM TPSTTaxHD HD WITH(NOLOCK)");
                oSbSql.AppendLine("  INNER JOIN  TPSTTaxHDDocRef REF WITH(NOLOCK) ON HD.FTXshDocNo = REF.FTXshRefDocNo");
                // The header is matched as the referenced document (HD.FTXshDocNo joined to
                // REF.FTXshRefDocNo) of a FULLTAX reference in the current branch and agency.
                oSbSql.AppendLine("  WHERE HD.FTXshDocNo = '" + W_PRCtSqlText(ptDocNo) + "' and REF.FTBchCode = '" + W_PRCtSqlText(cVB.tVB_BchCode) + "' and REF.FTXshRefKey = 'FULLTAX'");
                oSbSql.AppendLine("  AND HD.FTAgnCode = '" + W_PRCtSqlText(cVB.tVB_AgnCode) + "'");
                oSbSql.AppendLine("  )");
                // When nothing matches, the total is '0', so Convert.ToDecimal below still gets a
                // number.
                oSbSql.AppendLine("SELECT ISNULL(@tGrand, '0') AS FCXshGrand");
                tDocNoFullTax = oDatabse.C_GEToDataQuery<string>(oSbSql.ToString());

                // Cutting the row count back to the fixed rows clears earlier data, so the grid
                // always ends with exactly one data row.
                ogdDataFullTax.Rows.Count = ogdDataFullTax.Rows.Fixed;
                ogdDataFullTax.Rows.Add();

                ogdDataFullTax.SetData(ogdDataFullTax.Rows.Count - 1, "otbColTaxDocNo", ptRefDocNo);
                // The amount is formatted with cVB.nVB_DecShow decimals by oW_SP.SP_SETtDecShwSve,
                // using mode 1.
                ogdDataFullTax.SetData(ogdDataFullTax.Rows.Count - 1, "otbColTaxAmout", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(tDocNoFullTax), cVB.nVB_DecShow));

                W_SETxColGrid(ogdDataFullTax);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wFullTax", "W_PRCbCheckDocRefFullTax : " + oEx.Message, true);
            }
            finally
            {
                oDatabse = null;
                oSbSql = null;
            }
        }

        /// <summary>
        /// Verifies duplicate doc no grid
        /// </summary>
        /// <param name="ptDocNo">Document number</param>
        /// <returns>true/false</returns>
        private Boolean W_CHKbDocNoGridFullTax(String ptDocNo)
        {
            Boolean bStatus = false;
            try
            {
                // The scan starts at row 0, so fixed header rows are compared too. It keeps going
                // after a match; any matching row gives true.
                for (int i = 0; i < ogdDataFullTax.Rows.Count; i++)
                {
                    if (ogdDataFullTax.GetData(i, "otbColTaxDocNo").ToString() == ptDocNo)
                    {
                        bStatus = true;
                    }
                }
            }
            catch (Exception oEx)
            {
                // If a cell is null, ToString throws and the scan stops there; the result found so
                // far is returned.
                new cLog().C_WRTxLog("wFullTax", "W_CHKxDocNoGridFullTax : " + oEx.Message, true);
            }
            return bStatus;
        }

        /// <summary>
        /// Clears data
        /// </summary>
        private void W_PRCxClearData()
        {
            try
            {
                // Row 0 is never touched. Each removal moves the next row into index i and the
                // loop steps back, so every row after row 0 is processed. For three rows: row 1 is
                // removed twice in turn, and the loop ends when one row is left.
                for (int i = 0; i < ogdDataABB.Rows.Count; i++)
                {
                    // Each row is deleted from the database, its reference is removed from
                    // oW_Tax.aoC_TaxHDDocRef, and the row is dropped from the grid. The totals and
                    // screens are then rebuilt, once per row removed.
                    if (i >= 1)
                    {
                        // ลบจาก DB
                        oW_Tax.C_PRCbDeleteABBforTax(ogdDataABB.GetData(i, "otbColABBBchCode").ToString(), ogdDataABB.GetData(i, "otbColABBDocNo").ToString());

                        // ลบจาก List ความ ref
                        cmlTPSTTaxHDDocRef oTaxHDDocRef = oW_Tax.aoC_TaxHDDocRef
                                                            .Where(oR => oR.FTXshRefDocNo == ogdDataABB.GetData(i, "otbColABBDocNo").ToString())
                                                            .FirstOrDefault();

                        // Only the first reference with this receipt number is removed from the
                        // list; a receipt with no reference in the list is skipped.
                        if (oTaxHDDocRef != null)
                        {
                            oW_Tax.aoC_TaxHDDocRef.Remove(oTaxHDDocRef);
                        }

                        // ลบ GridList ในหน้าจอ
                        ogdDataABB.Rows.Remove(i);

                        // รวมเงินใหม่จากใบกำกับ และ ใบลดหนี้ ใหม่
                        oW_Tax.C_PRCbSummaryABBtoTax();

                        // Reload Temp_Product grid , Grid ในหน้าจอ ใหม่
                        oW_Tax.C_PRCbLoadTaxTemp();

                        // โหลดหัวเอกสาร ใหม่
                        W_DATxLoadSaleHD();

                        // For document type 5 the customer header is not reloaded.
                        if (oW_Tax.nC_DocType != 5)
                        {
                            // โหลดหัวเอกสาร ลูกค้า ใหม่
                            W_DATxLoadSaleHDCst();
                        }

                        // โหลดรายแสดงเอกสาร ใหม่
                        W_DATxLoadSaleDT("");

                        // สรุปยอดใหม่ใน หน้าจอ
                        W_DATxLoadSaleSummary();

                        // ลบข้อมูล fulltax grid
                        if (i < ogdDataFullTax.Rows.Count)
                        {
                            // The full tax grid row at the same index is removed too, but only
                            // while that grid still has a row at that index.
                            ogdDataFullTax.Rows.Remove(i);
                        }

                        // The next row has moved up into index i.
                        i--;
                    }

                }
            }
            catch (Exception oEx)
            {
                // An exception stops the loop; rows already removed stay removed, and the
                // remaining rows stay in the grid.
                new cLog().C_WRTxLog("wFullTax", "W_PRCxClearData : " + oEx.Message, true);
            }
        }

        #endregion Function

        protected override void Dispose(bool disposing)
        {
            // The components container holds the form's designer-created components. It is
            // disposed only on an explicit Dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
