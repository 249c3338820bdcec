/*
 * Loads, clears and looks up the tax-invoice customer details on the wFullTax form, and also
 * handles downloading attachments and checking reference documents. W_DATxLoadTaxAddress first
 * resets the address controls. It then fills them either from the address held on
 * oW_Tax.oC_TaxHDAddr or from a master lookup through oW_Tax.C_GETaTaxAddress, and turns province,
 * district and sub-district codes into localized names with the three lookup methods.
 * W_SETxGenNewDoc wipes the form, the shared cVB customer fields and the grids before a new
 * document of the selected type starts. SQL is built by string concatenation, with string
 * arguments passed through W_SQLtEscape, and the methods that touch controls or the database log
 * exceptions instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Models.Database;
using C1.Win.C1FlexGrid;
using System.Net;
using TeldeVan.Models.Other;

namespace TeldeVan.Forms
{
    public partial class wFullTax : Form
    {
        /// <summary>
        /// Fills the tax-invoice customer section for a customer code and an optional tax number.
        /// Every control is cleared first, so an empty ptCstCode or a lookup with no rows leaves
        /// the section blank. Data comes from the document's own address (oW_Tax.oC_TaxHDAddr) when
        /// that address carries a tax number, and otherwise from the master address list, of which
        /// only the first row is used. An exception is logged and can leave the form partly filled.
        /// </summary>
        private void W_DATxLoadTaxAddress(string ptCstCode, string ptTaxNo)
        {
            List<cmlTCNMTaxAddress> aoTCNMTaxAddress;
            List<cmlSearch> aoXWPVN = new List<cmlSearch>();
            List<cmlSearch> aoXWDST = new List<cmlSearch>();
            List<cmlSearch> aoXWSUD = new List<cmlSearch>();

            try
            {
                aoTCNMTaxAddress = new List<cmlTCNMTaxAddress>();

                // These indices are the defaults when no address is found; the loaded values below
                // map "1" to index 0 and anything else to index 1.
                ocbBsnType.SelectedIndex = 1;
                ocbStaHQ.SelectedIndex = 0;
                otbBchCode.Text = "";
                otbCstTel.Text = "";
                otbCstFax.Text = "";
                otbCstAddr.Text = "";
                otbCstAddr2.Text = "";
                otbCstTaxID.Text = "";
                otbCstTaxID.Tag = "";
                otbCstTaxName.Text = "";
                otbAddV1No.Text = "";
                otbAddV1Village.Text = "";
                otbAddV1Soi.Text = "";
                otbAddV1Road.Text = "";
                otbAddV1PvnCode.Tag = "";
                otbAddV1PvnCode.Text = "";
                otbAddV1DstCode.Tag = "";
                otbAddV1DstCode.Text = "";
                otbAddV1SubDist.Tag = "";
                otbAddV1SubDist.Text = "";
                otbAddV1PostCode.Text = "";
                // otbCountryCode is not reset here; only the document-address branch below writes
                // it, so on the other paths it keeps whatever it showed before.
                otbPostalCode.Text = "";
                otbEmail.Text = "";

                // With no customer code the method stops right after clearing, leaving the tax ID
                // and its Tag empty.
                if (string.IsNullOrEmpty(ptCstCode))
                {
                    return;
                }

                // The Tag holds the customer code while the Text shows the tax number; the Text is
                // replaced if an address is found, and the Tag is replaced by cVB.tVB_CstCode at
                // the end.
                otbCstTaxID.Text = ptTaxNo;
                otbCstTaxID.Tag = ptCstCode;

                // An address already attached to the document takes precedence when it has a tax
                // number; a null header address, or one with an empty FTAddTaxNo, falls back to
                // the master lookup.
                if (oW_Tax.oC_TaxHDAddr == null || string.IsNullOrEmpty(oW_Tax.oC_TaxHDAddr.FTAddTaxNo))
                {
                    // The lookup key is the tax number when one is given, else the customer code;
                    // for example ptCstCode "C001" with ptTaxNo "" queries by "C001". The second
                    // argument 1 is the same in both calls.
                    if (string.IsNullOrEmpty(ptTaxNo))
                    {
                        aoTCNMTaxAddress = oW_Tax.C_GETaTaxAddress(ptCstCode, 1);
                    }
                    else
                    {
                        aoTCNMTaxAddress = oW_Tax.C_GETaTaxAddress(ptTaxNo, 1);
                    }

                    // No master address found: return with the cleared fields and skip the final
                    // Tag assignment, so the Tag stays ptCstCode.
                    if (aoTCNMTaxAddress == null || aoTCNMTaxAddress.Count == 0)
                    {
                        return;
                    }

                    otbCstTaxName.Text = aoTCNMTaxAddress[0].FTAddName.SP_PRCtParseString("");
                    otbCstTaxID.Text = aoTCNMTaxAddress[0].FTAddTaxNo.SP_PRCtParseString("");
                    // FTAddStaBusiness "1" selects item 0, and any other value, including null,
                    // selects item 1; FTAddStaHQ follows the same rule on the next line.
                    ocbBsnType.SelectedIndex = (aoTCNMTaxAddress[0].FTAddStaBusiness == "1") ? 0 : 1;
                    ocbStaHQ.SelectedIndex = (aoTCNMTaxAddress[0].FTAddStaHQ == "1") ? 0 : 1;
                    otbBchCode.Text = aoTCNMTaxAddress[0].FTAddStaBchCode.SP_PRCtParseString("");
                    otbCstTel.Text = aoTCNMTaxAddress[0].FTAddTel.SP_PRCtParseString("");
                    otbCstFax.Text = aoTCNMTaxAddress[0].FTAddFax.SP_PRCtParseString("");

                    // cVB.nVB_AddressTypeCst chooses the layout: 1 fills the structured fields
                    // (number, village, soi, road, area codes, post code), and any other value
                    // fills only the two free-text lines.
                    if (cVB.nVB_AddressTypeCst == 1)
                    {
                        otbAddV1No.Text = aoTCNMTaxAddress[0].FTAddV1No.SP_PRCtParseString("");
                        otbAddV1Village.Text = aoTCNMTaxAddress[0].FTAddV1Village.SP_PRCtParseString("");
                        otbAddV1Soi.Text = aoTCNMTaxAddress[0].FTAddV1Soi.SP_PRCtParseString("");
                        otbAddV1Road.Text = aoTCNMTaxAddress[0].FTAddV1Road.SP_PRCtParseString("");
                        // The area code is resolved through its lookup method: the Tag keeps the
                        // code returned by the query and the Text shows the localized name, while
                        // an empty result clears both.
                        if (aoTCNMTaxAddress[0].FTAddV1PvnCode.SP_PRCtParseString("") != null
                            || aoTCNMTaxAddress[0].FTAddV1PvnCode.SP_PRCtParseString("") != "")
                        {
                            aoXWPVN = W_GETaProvince(aoTCNMTaxAddress[0].FTAddV1PvnCode.SP_PRCtParseString(""));
                            if (aoXWPVN != null && aoXWPVN.Count > 0)
                            {
                                otbAddV1PvnCode.Tag = aoXWPVN[0].tCode.SP_PRCtParseString("");
                                otbAddV1PvnCode.Text = aoXWPVN[0].tName.SP_PRCtParseString("");
                            }
                            else
                            {
                                otbAddV1PvnCode.Tag = "";
                                otbAddV1PvnCode.Text = "";
                            }
                        }
                        // District code is resolved the same way, through W_GETaDistrict.
                        if (aoTCNMTaxAddress[0].FTAddV1DstCode.SP_PRCtParseString("") != null
                            || aoTCNMTaxAddress[0].FTAddV1DstCode.SP_PRCtParseString("") != "")
                        {
                            aoXWDST = W_GETaDistrict(aoTCNMTaxAddress[0].FTAddV1DstCode.SP_PRCtParseString(""));
                            if (aoXWDST != null && aoXWDST.Count > 0)
                            {
                                otbAddV1DstCode.Tag = aoXWDST[0].tCode.SP_PRCtParseString("");
                                otbAddV1DstCode.Text = aoXWDST[0].tName.SP_PRCtParseString("");
                            }
                            else
                            {
                                otbAddV1DstCode.Tag = "";
                                otbAddV1DstCode.Text = "";
                            }
                        }
                        // Sub-district code is resolved the same way, through W_GETaSubDistrict.
                        if (aoTCNMTaxAddress[0].FTAddV1SubDist.SP_PRCtParseString("") != null
                            || aoTCNMTaxAddress[0].FTAddV1SubDist.SP_PRCtParseString("") != "")
                        {
                            aoXWSUD = W_GETaSubDistrict(aoTCNMTaxAddress[0].FTAddV1SubDist.SP_PRCtParseString(""));
                            if (aoXWSUD != null && aoXWSUD.Count > 0)
                            {
                                otbAddV1SubDist.Tag = aoXWSUD[0].tCode.SP_PRCtParseString("");
                                otbAddV1SubDist.Text = aoXWSUD[0].tName.SP_PRCtParseString("");
                            }
                            else
                            {
                                otbAddV1SubDist.Tag = "";
                                otbAddV1SubDist.Text = "";
                            }
                        }
                        otbAddV1PostCode.Text = aoTCNMTaxAddress[0].FTAddV1PostCode.SP_PRCtParseString("");
                    }
                    else
                    {
                        otbCstAddr.Text = aoTCNMTaxAddress[0].FTAddV2Desc1.SP_PRCtParseString("");
                        otbCstAddr2.Text = aoTCNMTaxAddress[0].FTAddV2Desc2.SP_PRCtParseString("");
                    }
                }
                else
                {
                    // Document-address path: besides the common fields it also fills postal code,
                    // e-mail and country, which the master path does not set.
                    var oTaxHDAddr = oW_Tax.oC_TaxHDAddr;

                    otbCstTaxName.Text = oTaxHDAddr.FTAddName.SP_PRCtParseString("");
                    otbCstTaxID.Text = oTaxHDAddr.FTAddTaxNo.SP_PRCtParseString("");
                    ocbBsnType.SelectedIndex = (oTaxHDAddr.FTAddStaBusiness == "1") ? 0 : 1;
                    ocbStaHQ.SelectedIndex = (oTaxHDAddr.FTAddStaHQ == "1") ? 0 : 1;
                    otbBchCode.Text = oTaxHDAddr.FTAddStaBchCode.SP_PRCtParseString("");
                    otbCstTel.Text = oTaxHDAddr.FTAddTel.SP_PRCtParseString("");
                    otbCstFax.Text = oTaxHDAddr.FTAddFax.SP_PRCtParseString("");
                    otbPostalCode.Text = oTaxHDAddr.FTAddPostCode.SP_PRCtParseString("");
                    otbEmail.Text = oTaxHDAddr.FTAddEmail.SP_PRCtParseString("");
                    // The stored country value is passed through W_GETxCountry and its result is
                    // shown, not the raw value.
                    otbCountryCode.Text = W_GETxCountry(oTaxHDAddr.FTAddCountry.SP_PRCtParseString(""));

                    if (cVB.nVB_AddressTypeCst == 1)
                    {
                        otbAddV1No.Text = oTaxHDAddr.FTAddV1No.SP_PRCtParseString("");
                        otbAddV1Village.Text = oTaxHDAddr.FTAddV1Village.SP_PRCtParseString("");
                        otbAddV1Soi.Text = oTaxHDAddr.FTAddV1Soi.SP_PRCtParseString("");
                        otbAddV1Road.Text = oTaxHDAddr.FTAddV1Road.SP_PRCtParseString("");
                        if (oTaxHDAddr.FTAddV1PvnCode.SP_PRCtParseString("") != null
                            || oTaxHDAddr.FTAddV1PvnCode.SP_PRCtParseString("") != "")
                        {
                            aoXWPVN = W_GETaProvince(oTaxHDAddr.FTAddV1PvnCode.SP_PRCtParseString(""));
                            if (aoXWPVN != null && aoXWPVN.Count > 0)
                            {
                                otbAddV1PvnCode.Tag = aoXWPVN[0].tCode.SP_PRCtParseString("");
                                otbAddV1PvnCode.Text = aoXWPVN[0].tName.SP_PRCtParseString("");
                            }
                            else
                            {
                                otbAddV1PvnCode.Tag = "";
                                otbAddV1PvnCode.Text = "";
                            }
                        }
                        if (oTaxHDAddr.FTAddV1DstCode.SP_PRCtParseString("") != null
                            || oTaxHDAddr.FTAddV1DstCode.SP_PRCtParseString("") != "")
                        {
                            aoXWDST = W_GETaDistrict(oTaxHDAddr.FTAddV1DstCode.SP_PRCtParseString(""));
                            if (aoXWDST != null && aoXWDST.Count > 0)
                            {
                                otbAddV1DstCode.Tag = aoXWDST[0].tCode.SP_PRCtParseString("");
                                otbAddV1DstCode.Text = aoXWDST[0].tName.SP_PRCtParseString("");
                            }
                            else
                            {
                                otbAddV1DstCode.Tag = "";
                                otbAddV1DstCode.Text = "";
                            }
                        }
                        if (oTaxHDAddr.FTAddV1SubDist.SP_PRCtParseString("") != null
                            || oTaxHDAddr.FTAddV1SubDist.SP_PRCtParseString("") != "")
                        {
                            aoXWSUD = W_GETaSubDistrict(oTaxHDAddr.FTAddV1SubDist.SP_PRCtParseString(""));
                            if (aoXWSUD != null && aoXWSUD.Count > 0)
                            {
                                otbAddV1SubDist.Tag = aoXWSUD[0].tCode.SP_PRCtParseString("");
                                otbAddV1SubDist.Text = aoXWSUD[0].tName.SP_PRCtParseString("");
                            }
                            else
                            {
                                otbAddV1SubDist.Tag = "";
                                otbAddV1SubDist.Text = "";
                            }
                        }
                        otbAddV1PostCode.Text = oTaxHDAddr.FTAddV1PostCode.SP_PRCtParseString("");
                    }
                    else
                    {
                        // A null description short-circuits the whole ?. chain, so
                        // SP_PRCtParseString is not called and Text receives null.
                        otbCstAddr.Text = oTaxHDAddr.FTAddV2Desc1?.Trim().SP_PRCtParseString("");
                        otbCstAddr2.Text = oTaxHDAddr.FTAddV2Desc2?.Trim().SP_PRCtParseString("");
                    }
                }

                // Reached only when an address was loaded; the Tag ends up holding the shared
                // customer code from cVB, not ptCstCode.
                otbCstTaxID.Tag = cVB.tVB_CstCode;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "W_DATxLoadSaleHDCst " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal; for
        /// example O'Neil becomes O''Neil. A null input returns null, which concatenation or
        /// interpolation turns into the empty literal ''.
        /// </summary>
        private static string W_SQLtEscape(string ptValue)
        {
            return ptValue?.Replace("'", "''");
        }

        // ดึง File Object 
        private List<cmlTCNMFleObj> W_GETaFileObj(string ptDocNo)
        {
            // Returns the file-object rows whose FTFleRefID1 matches tax document ptDocNo in the
            // current branch (cVB.tVB_BchCode). Because of the inner join, files without a
            // matching header row are not returned. On error it logs and returns an empty list.
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSQL = new StringBuilder();
            List<cmlTCNMFleObj> aoDataList = new List<cmlTCNMFleObj>();
            try
            {
                oSQL.Clear();
                oSQL.AppendLine("SELECT FLE.FNFleID, FLE.FTFleRefTable, FLE.FTFleRefID1, FLE.FTFleRefID2, FLE.FNFleSeq ");
                oSQL.AppendLine(", FLE.FTFleType, FLE.FTFleObj, FLE.FTFleName, FLE.FDLastUpdOn, FLE.FTLastUpdBy ");
                oSQL.AppendLine(", FLE.FDCreateOn, FLE.FTCreateBy ");
                oSQL.AppendLine("FROM TCNMFleObj FLE WITH(NOLOCK) ");
                oSQL.AppendLine("INNER JOIN TPSTTaxHD HD  WITH(NOLOCK) ON FLE.FTFleRefID1 = HD.FTXshDocNo ");
                oSQL.AppendLine(" WHERE HD.FTBchCode = '" + W_SQLtEscape(cVB.tVB_BchCode) + "' AND HD.FTXshDocNo = '" + W_SQLtEscape(ptDocNo) + "' ");

                return oDatabase.C_GETaDataQuery<cmlTCNMFleObj>(oSQL.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "W_GETaFileObj" + oEx.Message, true);
            }

            return new List<cmlTCNMFleObj>();
        }

        /// <summary>
        /// Resets the form for a new document. It clears the customer text and Tags, empties the
        /// shared cVB customer fields, removes all data rows from the four grids and reinitialises
        /// oW_Tax for the selected document type.
        /// </summary>
        private void W_SETxGenNewDoc()
        {
            try
            {
                otbDocNo.Text = "";
                otbCstName.Text = "";
                otbCstTaxName.Text = "";
                otbCstTaxID.Text = "";
                otbBchCode.Text = "";
                otbCstTel.Text = "";
                otbCstFax.Text = "";
                otbRemark.Text = "";
                otbAddV1DstCode.Text = "";
                otbAddV1No.Text = "";
                otbAddV1PostCode.Text = "";
                otbAddV1PvnCode.Text = "";
                otbAddV1Road.Text = "";
                otbAddV1Soi.Text = "";
                otbAddV1SubDist.Text = "";
                otbAddV1Village.Text = "";
                otbCstAddr.Text = "";
                otbCstAddr2.Text = "";

                otbDocNo.Tag = "";
                otbCstName.Tag = "";
                otbCstTaxName.Tag = "";
                otbCstTaxID.Tag = "";
                otbBchCode.Tag = "";
                otbCstTel.Tag = "";
                otbCstFax.Tag = "";
                otbRemark.Tag = "";
                otbAddV1DstCode.Tag = "";
                otbAddV1No.Tag = "";
                otbAddV1PostCode.Tag = "";
                otbAddV1PvnCode.Tag = "";
                otbAddV1Road.Tag = "";
                otbAddV1Soi.Tag = "";
                otbAddV1SubDist.Tag = "";
                otbAddV1Village.Tag = "";
                otbCstAddr.Tag = "";
                otbCstAddr2.Tag = "";

                // cVB.tVB_CstCode is what W_DATxLoadTaxAddress writes into the tax ID Tag, so
                // after this reset a later load sets that Tag to an empty string.
                cVB.tVB_CstCardID = "";
                cVB.tVB_CstName = "";
                cVB.tVB_CstCode = "";
                cVB.tVB_CstLevCode = "";

                // Setting Rows.Count to Rows.Fixed keeps only the fixed header rows; for example,
                // a grid with 1 fixed and 5 data rows drops to 1 row.
                ogdDataPdt.Rows.Count = ogdDataPdt.Rows.Fixed;
                ogdDataAttach.Rows.Count = ogdDataAttach.Rows.Fixed;
                ogdDataABB.Rows.Count = ogdDataABB.Rows.Fixed;
                ogdDataFullTax.Rows.Count = ogdDataFullTax.Rows.Fixed;

                // Index 1 selects the credit-note setup and shows oucFullTax; index 0 and any
                // other index, including -1 when nothing is selected, use the full-tax setup.
                switch (ocbDocType.SelectedIndex)
                {
                    case 0: // Full Tax
                        oW_Tax.C_PRCxClearGenNewDoc(4); // 4 : Full Tax
                        olaTitle.Text = oW_Resource.GetString("tFullTax");
                        oucFullTax.Visible = false;
                        break;
                    case 1: // CN Full Tax
                        oW_Tax.C_PRCxClearGenNewDoc(5); // 5  CN Full Tax
                        olaTitle.Text = oW_Resource.GetString("tCnFullTax");
                        oucFullTax.Visible = true;
                        break;
                    default: // Full Tax
                        oW_Tax.C_PRCxClearGenNewDoc(4); // 4 : Full Tax
                        olaTitle.Text = oW_Resource.GetString("tFullTax");
                        oucFullTax.Visible = false;
                        break;
                }
                // The document number is read from oW_Tax only after C_PRCxClearGenNewDoc has run
                // for the chosen type.
                otbDocNo.Text = oW_Tax.tC_TaxDocNo;
                otbEmail.Text = "";
                otbPostalCode.Text = "";

                // Layout and captions are refreshed last, after the title and the panel visibility
                // are set.
                W_SETxDesign();
                W_SETxText();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "W_SETxGenNewDoc " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Looks up a province by code and returns tCode plus its name in the current language
        /// (cVB.nVB_Language). The left join keeps a province that has no translation, and ISNULL
        /// returns its name as an empty string. An error returns an empty list, which
        /// W_DATxLoadTaxAddress treats like no match.
        /// </summary>
        private List<cmlSearch> W_GETaProvince(string ptPvnCode)
        {
            try
            {
                cDatabase oDatabase = new cDatabase();
                StringBuilder oSQL = new StringBuilder();
                List<cmlSearch> aoData;

                aoData = new List<cmlSearch>();
                oSQL.Clear();
                oSQL.AppendLine("SELECT DISTINCT PVN.FTPvnCode AS tCode ");
                oSQL.AppendLine(", ISNULL(PVNL.FTPvnName,'') AS tName ");
                oSQL.AppendLine("FROM TCNMProvince PVN WITH(NOLOCK) ");
                oSQL.AppendLine("LEFT JOIN TCNMProvince_L PVNL WITH(NOLOCK) ON ");
                oSQL.AppendLine($"	  PVN.FTPvnCode = PVNL.FTPvnCode AND PVNL.FNLngID = {cVB.nVB_Language} ");
                oSQL.AppendLine(" WHERE PVN.FTPvnCode = '" + W_SQLtEscape(ptPvnCode) + "' ");

                aoData = oDatabase.C_GETaDataQuery<cmlSearch>(oSQL.ToString());
                return aoData;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "W_GETaProvinceText" + oEx.Message, true);
            }
            return new List<cmlSearch>();
        }

        /// <summary>
        /// District version of W_GETaProvince: same join, language filter and error handling, keyed
        /// on FTDstCode.
        /// </summary>
        private List<cmlSearch> W_GETaDistrict(string ptDstCode)
        {
            try
            {
                cDatabase oDatabase = new cDatabase();
                StringBuilder oSQL = new StringBuilder();
                List<cmlSearch> aoData;

                aoData = new List<cmlSearch>();
                oSQL.Clear();
                oSQL.AppendLine("SELECT DISTINCT DST.FTDstCode AS tCode ");
                oSQL.AppendLine(", ISNULL(DSTL.FTDstName,'') AS tName ");
                oSQL.AppendLine("FROM TCNMDistrict DST WITH(NOLOCK) ");
                oSQL.AppendLine("LEFT JOIN TCNMDistrict_L DSTL WITH(NOLOCK) ON ");
                oSQL.AppendLine($"	  DST.FTDstCode = DSTL.FTDstCode AND DSTL.FNLngID = {cVB.nVB_Language} ");
                oSQL.AppendLine(" WHERE DST.FTDstCode = '" + W_SQLtEscape(ptDstCode) + "' ");

                aoData = oDatabase.C_GETaDataQuery<cmlSearch>(oSQL.ToString());
                return aoData;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "W_GETaDistrict" + oEx.Message, true);
            }
            return new List<cmlSearch>();
        }

        /// <summary>
        /// Sub-district version of the same lookup, keyed on FTSudCode in TCNMSubDistrict.
        /// </summary>
        private List<cmlSearch> W_GETaSubDistrict(string ptSudCode)
        {
            try
            {
                cDatabase oDatabase = new cDatabase();
                StringBuilder oSQL = new StringBuilder();
                List<cmlSearch> aoData;

                aoData = new List<cmlSearch>();
                oSQL.Clear();
                oSQL.AppendLine("SELECT DISTINCT SDST.FTSudCode AS tCode ");
                oSQL.AppendLine(", ISNULL(SDSTL.FTSudName,'') AS tName ");
                oSQL.AppendLine("FROM TCNMSubDistrict SDST WITH(NOLOCK) ");
                oSQL.AppendLine("LEFT JOIN TCNMSubDistrict_L SDSTL WITH(NOLOCK) ON ");
                oSQL.AppendLine($"	  SDST.FTSudCode = SDSTL.FTSudCode AND SDSTL.FNLngID = {cVB.nVB_Language} ");
                oSQL.AppendLine(" WHERE SDST.FTSudCode = '" + W_SQLtEscape(ptSudCode) + "' ");

                aoData = oDatabase.C_GETaDataQuery<cmlSearch>(oSQL.ToString());
                return aoData;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "W_GETaSubDistrict" + oEx.Message, true);
            }
            return new List<cmlSearch>();
        }

        private void ogdDataPdt_Resize(object sender, EventArgs e)
        {
            try
            {
                // The grid is resized inside InitializeComponent, before W_SETxText loads the captions.
                if (oW_Resource == null) return;
                // Column setup is reapplied each time the product grid is resized.
                W_SETxColGrid(ogdDataPdt);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "ogdDataPdt_Resize" + oEx.Message, true);
            }
        }

        private void ogdDataAttach_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Double-clicking an attachment row offers to save that file locally.
                W_PRCxLoadFileAttach(ogdDataAttach);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "ogdDataAttach_DoubleClick : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Saves the attachment in the selected grid row to a path the user picks. The file record
        /// is fetched by tW_DocRefFile and the row's sequence, and the download runs only when the
        /// record's FTFleObj equals the row's file-path cell. Otherwise nothing happens and no
        /// message is shown.
        /// </summary>
        private void W_PRCxLoadFileAttach(C1FlexGrid opGD)
        {
            int rtRow = 0;
            string tSaveFilePath = "", tType = "", tPatch = "", tNameFile = "", tChkname = "";
            byte[] btData = null;
            StringBuilder otSQL = new StringBuilder();
            cDatabase poDB = new cDatabase();
            DataTable dt = new DataTable();
            try
            {
                // A grid holding only header rows has nothing to download.
                if (opGD.Rows.Count == opGD.Rows.Fixed) return;

                rtRow = opGD.RowSel;
                // tChkname is compared below with the stored FTFleObj to confirm that the grid row
                // matches the database record.
                tChkname = opGD.GetData(rtRow, "otbColFilePath").ToString();

                otSQL.Clear();
                otSQL.AppendLine("SELECT DISTINCT FTFleObj,FTFleType,FTFleName FROM TCNMFleObj");
                // The sequence shown in the selected grid row is used as FNFleSeq.
                otSQL.AppendLine($"WHERE FTFleRefID1 = '{W_SQLtEscape(tW_DocRefFile)}'  AND FNFleSeq = '{W_SQLtEscape(Convert.ToString(opGD.GetData(rtRow, "otbColFileSeq")))}'");

                dt = poDB.C_GEToDataQuery(otSQL.ToString());

                // Only the first returned row is used, and the grid path must equal FTFleObj
                // exactly, as a case-sensitive string comparison.
                if (dt != null && dt.Rows.Count >= 1 && tChkname == dt.Rows[0]["FTFleObj"].ToString())
                {
                    tType = dt.Rows[0]["FTFleType"].ToString();
                    tPatch = dt.Rows[0]["FTFleObj"].ToString();
                    tNameFile = dt.Rows[0]["FTFleName"].ToString();

                    using (SaveFileDialog oSaveFileDialog = new SaveFileDialog())
                    {
                        oSaveFileDialog.Filter = "files (*.*)|*.*";
                        oSaveFileDialog.Title = cVB.oVB_GBResource.GetString("tDoc");
                        // The default file name is the name plus the type; for example FTFleName
                        // "receipt" and FTFleType "pdf" give "receipt.pdf". The filter allows any
                        // extension.
                        oSaveFileDialog.FileName = tNameFile + "." + tType;

                        if (oSaveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            tSaveFilePath = oSaveFileDialog.FileName;

                            // FTFleObj is the address passed to WebClient.DownloadData, and the
                            // whole content is read into memory before it is written.
                            using (WebClient client = new WebClient())
                            {
                                btData = client.DownloadData(tPatch);
                            }

                            // File.WriteAllBytes creates or overwrites the chosen file, and the
                            // success message appears only if the write did not throw.
                            File.WriteAllBytes(tSaveFilePath, btData);

                            new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMstSaveSuccess"));
                        }
                        else
                        {
                            return;
                        }
                    }
                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "W_PRCxLoadFileAttach : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Enables or locks the HQ and branch controls according to the selected business type, but
        /// only on the TAX keyboard screen and when pnMode is 1; any other call changes nothing.
        /// </summary>
        private void W_CHKxOptionPost(int pnMode)
        {
            string tBsnType = "";
            try
            {
                if (cVB.tVB_KbdScreen == "TAX" && pnMode == 1)
                {
                    tBsnType = ocbBsnType.SelectedItem.ToString();
                    // The selected item text is compared with the localized tJuristic caption, so
                    // the combo items must come from the same resource for this to match.
                    if (tBsnType == oW_Resource.GetString("tJuristic"))
                    {
                        ocbStaHQ.Enabled = true;
                        otbBchCode.Enabled = true;
                        // Selecting the HQ caption sets the branch code to "00000"; a non-HQ
                        // selection leaves the typed branch code unchanged.
                        if (ocbStaHQ.Items.Count > 0 && ocbStaHQ.SelectedItem.ToString() == oW_Resource.GetString("tHQ").ToString() && otbBchCode.Enabled) otbBchCode.Text = "00000";
                    }
                    else
                    {
                        // Not juristic: both controls are disabled, the HQ combo goes back to item
                        // 0 and the branch code is emptied.
                        ocbStaHQ.Enabled = false;
                        otbBchCode.Enabled = false;
                        if (ocbStaHQ.Items.Count > 0) ocbStaHQ.SelectedIndex = 0;
                        otbBchCode.Clear();
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wFullTax", "W_CHKxOptionPost : " + oEx.Message, true);
            }
            finally
            {
                tBsnType = "";
            }
        }

        /// <summary>
        /// Returns true when the document has a reference row with the key ABBFULLTAX. The SQL
        /// turns a missing row into an empty string through ISNULL, and an exception leaves tData
        /// empty, so both cases give false.
        /// </summary>
        private bool W_PRCbCheckDocRefABBFullTax(string ptDocNo)
        {
            string tData = "";
            cDatabase poDB = new cDatabase();
            StringBuilder otSQL = new StringBuilder();

            try
            {
                otSQL.Clear();
                otSQL.AppendLine("DECLARE @tRefKey VARCHAR(50)");
                // The subquery selects the key itself, so @tRefKey is either 'ABBFULLTAX' or NULL.
                otSQL.AppendLine("SET @tRefKey = (SELECT FTXshRefKey FROM TPSTTaxHDDocRef WITH(NOLOCK) WHERE FTXshDocNo = '" + W_SQLtEscape(ptDocNo) + "' AND FTXshRefKey = 'ABBFULLTAX')");
                otSQL.AppendLine("SELECT ISNULL(@tRefKey, '') AS FTXshRefKey");
                tData = poDB.C_GEToDataQuery<string>(otSQL.ToString());

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wFullTax", "W_PRCbCheckDocRefABBFullTax : " + oEx.Message, true);
            }
            finally
            {
                poDB = null;
                otSQL = null;
            }


            return string.IsNullOrEmpty(tData) ? false : true;
        }

        /// <summary>
        /// Returns the reference document number for ptDocNo. It takes the newest ABBFULLTAX
        /// reference by FDXshRefDocDate, or the newest FULLTAX one as well when pbShwFullTax is
        /// true, and a null FTXshRefDocNo becomes '-'. If that finds nothing, the ABB reference is
        /// used instead. An exception returns an empty string.
        /// </summary>
        private string W_PRCtGetDocRefNumber(string ptDocNo, bool pbShwFullTax)
        {
            string tData = "";
            cDatabase poDB = new cDatabase();
            StringBuilder otSQL = new StringBuilder();

            try
            {
                otSQL.Clear();
                otSQL.AppendLine("DECLARE @tDocRef VARCHAR(50)");
                otSQL.AppendLine("SET @tDocRef = (SELECT TOP 1 ISNULL(FTXshRefDocNo, '-') FROM TPSTTaxHDDocRef WITH(NOLOCK)");
                // The FULLTAX term is appended only when pbShwFullTax is true; with false the
                // condition is just FTXshRefKey = 'ABBFULLTAX'.
                otSQL.AppendLine("WHERE FTXshDocNo = '" + W_SQLtEscape(ptDocNo) + "' AND (FTXshRefKey = 'ABBFULLTAX' " + (pbShwFullTax ? "OR FTXshRefKey = 'FULLTAX'" : "") + ") ORDER BY FDXshRefDocDate DESC)");
                // When no row matched, @tDocRef is NULL and NULL != '' is not true, so the ELSE
                // branch runs; a stored empty reference number takes the same route.
                otSQL.AppendLine("IF @tDocRef != ''");
                otSQL.AppendLine("BEGIN");
                otSQL.AppendLine("    SELECT @tDocRef AS FTXshRefDocNo");
                otSQL.AppendLine("END");
                otSQL.AppendLine("ELSE");
                otSQL.AppendLine("BEGIN");
                // The fallback uses the ABB key and also maps a null reference number to '-'.
                otSQL.AppendLine("    SELECT TOP 1 ISNULL(FTXshRefDocNo, '-') AS FTXshRefDocNo FROM TPSTTaxHDDocRef WITH(NOLOCK) WHERE FTXshDocNo = '" + W_SQLtEscape(ptDocNo) + "' AND FTXshRefKey = 'ABB'");
                otSQL.AppendLine("END");
                tData = poDB.C_GEToDataQuery<string>(otSQL.ToString());

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wFullTax", "W_PRCtGetDocRefNumber : " + oEx.Message, true);
            }
            finally
            {
                poDB = null;
                otSQL = null;
            }


            return tData;
        }
    }
}
