/*
 * Loads a saved withholding-tax document into the form when the user picks one from the document
 * browser, then puts the form into a view-only state. The click handler takes the chosen document
 * number and fetches the header, customer snapshot, tax address, attachments, detail lines and
 * references. It fills the text boxes, combos, grids and totals from the first row of each list,
 * and sets the status label and button states. Finally it calls W_SETxObject with a status that
 * depends on the document check. Each query helper here builds SQL on the document number with
 * single quotes doubled, runs it through cDatabase, and logs any exception and returns an empty
 * list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Models.Database;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Other;


namespace TeldeVan.Forms
{
    public partial class wWhTax : Form
    {
        /// <summary>
        /// Runs the whole load in one try block. Any exception, such as a missing row or a bad
        /// number, stops filling at that point and leaves the form partly updated.
        /// </summary>
        private void ocmSchDoc_Click(object sender, EventArgs e)
        {
            // Every list starts out empty, so a list that is never reassigned still answers Count
            // without a null check.
            List<cmlTPSTWhTaxHD> oList;
            List<cmlTPSTWhTaxHDCst> oCstList = new List<cmlTPSTWhTaxHDCst>(); oList = new List<cmlTPSTWhTaxHD>();
            List<cmlTCNMTaxAddress> oAddressList = new List<cmlTCNMTaxAddress>();
            List<cmlTPSTWhTaxDT> oDTList = new List<cmlTPSTWhTaxDT>();
            List<cmlTCNMFleObj> oFileObj = new List<cmlTCNMFleObj>();
            List<cmlTPSTWhTaxHDDocRef> oDocRefList = new List<cmlTPSTWhTaxHDDocRef>();
            List<cmlTARTSqHDTmp> oPdtTmpList = new List<cmlTARTSqHDTmp>();
            List<cmlSearch> oProList = new List<cmlSearch>();
            List<cmlSearch> oDistList = new List<cmlSearch>();
            List<cmlSearch> oSDistList = new List<cmlSearch>();

            try
            {
                // Opens the document browser modally on the TPSTWhTaxHD table, passing the other
                // arguments as they stand.
                Popup.wSaleInternal.wBwsDoc oBwsDoc = new Popup.wSaleInternal.wBwsDoc("TPSTWhTaxHD", "6", "");
                oBwsDoc.ShowDialog();
                // Only an OK result loads anything; closing the browser any other way leaves the
                // form as it was.
                if (oBwsDoc.DialogResult == DialogResult.OK)
                {
                    // The number goes into otbDocNo first because every query below reads it back
                    // from that text box.
                    otbDocNo.Text = oBwsDoc.rtDocNo;
                    oCstList = W_GETaWhTaxHDCst(otbDocNo.Text);
                    oList = W_GETaWhTaxHD(otbDocNo.Text);
                    oAddressList = W_GETaTaxAddress(otbDocNo.Text);
                    oFileObj = W_GETaFileObj(otbDocNo.Text);
                    oDTList = W_GETaWhTaxDT(otbDocNo.Text);
                    oDocRefList = W_GETaWhTaxHDDocRef(otbDocNo.Text);

                    // Splits the header date into a date box and a time box, then rebuilds
                    // oW_WhTax from the VAT-inclusive/exclusive flag, the number and the date. The
                    // date falls back to DateTime.Now when it is null.
                    if (oList != null && oList.Count > 0)
                    {
                        otbDocDate.Text = oList[0].FDXshDocDate.Value.ToString("yyyy-MM-dd");
                        otbDocTime.Text = oList[0].FDXshDocDate.Value.ToString("HH:mm:ss");
                        oW_WhTax = new cWhTax
                        {
                            tC_VatInOrEx = oList[0].FTXshVATInOrEx,
                            tC_DocNo = oList[0].FTXshDocNo,
                            dC_DocDate = oList[0].FDXshDocDate == null ? DateTime.Now : oList[0].FDXshDocDate.Value,
                        };
                    }

                    // Keeps the customer code and snapshot name on cVB as well as in the form's
                    // controls.
                    cVB.tVB_CstCode = oList[0].FTCstCode;
                    cVB.tVB_CstName = oCstList[0].FTXshCstName;
                    otbCstName.Text = cExtensionMethods.SP_PRCtParseString(oCstList[0].FTXshCstName, "");
                    // The customer code is stored in the Tag of both the name box and the tax ID
                    // box, while the Text shows the name or tax number.
                    otbCstName.Tag = cExtensionMethods.SP_PRCtParseString(oList[0].FTCstCode, "");
                    //Company
                    otbCstTaxName.Text = cExtensionMethods.SP_PRCtParseString(oAddressList[0].FTAddName, "");
                    otbCstTel.Text = cExtensionMethods.SP_PRCtParseString(oAddressList[0].FTAddTel, "");
                    otbCstFax.Text = cExtensionMethods.SP_PRCtParseString(oAddressList[0].FTAddFax, "");
                    // The tax ID shown is FTXshAddrTax from the customer snapshot, the same value
                    // W_GETaTaxAddress joins on to find the address.
                    otbCstTaxID.Text = cExtensionMethods.SP_PRCtParseString(oCstList[0].FTXshAddrTax, "");
                    otbCstTaxID.Tag = cExtensionMethods.SP_PRCtParseString(oList[0].FTCstCode, "");
                    // Stored codes are one-based and combo indices zero-based, so "1" selects
                    // index 0 and "2" selects index 1. A value Convert.ToInt32 cannot parse throws
                    // here, and the outer catch logs it.
                    ocbBsnType.SelectedIndex = Convert.ToInt32(cExtensionMethods.SP_PRCtParseString(oAddressList[0].FTAddStaBusiness, "")) - 1;
                    ocbStaHQ.SelectedIndex = Convert.ToInt32(cExtensionMethods.SP_PRCtParseString(oAddressList[0].FTAddStaHQ, "")) - 1;

                    //Tax Address.
                    otbAddV1No.Text = cExtensionMethods.SP_PRCtParseString(oAddressList[0].FTAddV1No, "");
                    otbAddV1Village.Text = cExtensionMethods.SP_PRCtParseString(oAddressList[0].FTAddV1Village, "");
                    otbAddV1Soi.Text = cExtensionMethods.SP_PRCtParseString(oAddressList[0].FTAddV1Soi, "");
                    otbAddV1Road.Text = cExtensionMethods.SP_PRCtParseString(oAddressList[0].FTAddV1Road, "");

                    // Turns the stored province code into a display name through W_GETaProvince
                    // and shows the first match. If nothing matches, the box keeps its earlier
                    // text.
                    if (cExtensionMethods.SP_PRCtParseString(oAddressList[0].FTAddV1PvnCode, "") != null ||
                        cExtensionMethods.SP_PRCtParseString(oAddressList[0].FTAddV1PvnCode, "") != "")
                    {
                        oProList = W_GETaProvince(cExtensionMethods.SP_PRCtParseString(oAddressList[0].FTAddV1PvnCode, ""));
                        if (oProList.Count > 0)
                        {
                            otbAddV1PvnCode.Text = cExtensionMethods.SP_PRCtParseString(oProList[0].tName, "");
                        }
                    }

                    // Same lookup for the district: the code goes to W_GETaDistrict and the first
                    // returned name is shown.
                    if (cExtensionMethods.SP_PRCtParseString(oAddressList[0].FTAddV1DstCode, "") != null ||
                        cExtensionMethods.SP_PRCtParseString(oAddressList[0].FTAddV1DstCode, "") != "")
                    {
                        oDistList = W_GETaDistrict(cExtensionMethods.SP_PRCtParseString(oAddressList[0].FTAddV1DstCode, ""));
                        if (oDistList.Count > 0)
                        {
                            otbAddV1DstCode.Text = cExtensionMethods.SP_PRCtParseString(oDistList[0].tName, "");
                        }
                    }

                    // Same lookup for the sub-district, through W_GETaSubDistrict.
                    if (cExtensionMethods.SP_PRCtParseString(oAddressList[0].FTAddV1SubDist, "") != null ||
                        cExtensionMethods.SP_PRCtParseString(oAddressList[0].FTAddV1SubDist, "") != "")
                    {
                        oSDistList = W_GETaSubDistrict(cExtensionMethods.SP_PRCtParseString(oAddressList[0].FTAddV1SubDist, ""));
                        if (oSDistList.Count > 0)
                        {
                            otbAddV1SubDist.Text = cExtensionMethods.SP_PRCtParseString(oSDistList[0].tName, "");
                        }
                    }

                    otbAddV1PostCode.Text = cExtensionMethods.SP_PRCtParseString(oAddressList[0].FTAddV1PostCode, "");
                    otbAdd1V2.Text = cExtensionMethods.SP_PRCtParseString(oAddressList[0].FTAddV2Desc1, "");
                    otbAdd2V2.Text = cExtensionMethods.SP_PRCtParseString(oAddressList[0].FTAddV2Desc2, "");

                    otbBchCode.Text = cExtensionMethods.SP_PRCtParseString(oAddressList[0].FTAddStaBchCode, "");
                    otbRemark.Text = cExtensionMethods.SP_PRCtParseString(oList[0].FTXshRmk, "");

                    // Status "1" shows the approved text in green and enables Cancel. Status "3"
                    // shows the cancel text in red and disables Cancel. Any other value leaves the
                    // label and the Cancel button untouched.
                    if (cExtensionMethods.SP_PRCtParseString(oList[0].FTXshStaDoc, "") == "1")
                    {
                        olaStaDoc.Text = cVB.oVB_GBResource.GetString("tApproved");
                        olaStaDoc.ForeColor = Color.Green;
                        ocmCancel.Enabled = true;
                    }
                    else if (cExtensionMethods.SP_PRCtParseString(oList[0].FTXshStaDoc, "") == "3")
                    {
                        olaStaDoc.Text = cVB.oVB_GBResource.GetString("tCancel");
                        olaStaDoc.ForeColor = Color.Red;
                        ocmCancel.Enabled = false;
                    }

                    // A loaded document is for viewing, so the entry fields, search buttons, add
                    // buttons and grids are locked below.
                    otbCstName.ReadOnly = true;
                    otbCstTaxName.ReadOnly = true;
                    otbCstTel.ReadOnly = true;
                    otbCstFax.ReadOnly = true;
                    otbAdd1V2.ReadOnly = true;
                    otbAdd2V2.ReadOnly = true;
                    otbCstTaxID.ReadOnly = true;

                    otbDocDate.ReadOnly = true;
                    otbDocTime.ReadOnly = true;
                    otbRefExt.ReadOnly = true;
                    odtRefExtDate.Enabled = false;
                    ocmAddAttach.Enabled = false;
                    ogdDataAttach.Enabled = false;
                    ocmSchCst.Enabled = false;
                    otbCstTaxName.ReadOnly = true;
                    otbCstTaxID.ReadOnly = true;
                    ocbBsnType.Enabled = false;
                    ocbStaHQ.Enabled = false;
                    otbBchCode.ReadOnly = true;
                    otbCstTel.ReadOnly = true;
                    otbCstFax.ReadOnly = true;

                    otbAdd1V2.ReadOnly = true;
                    otbAdd2V2.ReadOnly = true;

                    ocmAddPdt.Enabled = false;
                    ogdDataPdt.Enabled = false;

                    otbRemark.ReadOnly = true;

                    ocmSchTaxAddr.Enabled = false;

                    ocmSchSQ.Enabled = false;

                    ocmApprove.Enabled = false;
                    otbSQDocNo.ReadOnly = true;
                    odtSqDocDate.Enabled = false;
                    otbRefExt.ReadOnly = true;
                    // Print stays available so a loaded document can be printed again.
                    ocmPrint.Enabled = true;

                    /* Summary fields */
                    otbTotalVatable.ReadOnly = true;
                    otbTotalVat.ReadOnly = true;
                    otbTotalWhtAmt.ReadOnly = true;
                    ocmDefVatable.Enabled = false;
                    ocmDefTotalVat.Enabled = false;
                    ocmDefTotalWhtAmt.Enabled = false;


                    //Address
                    otbAddV1No.ReadOnly = true;
                    otbAddV1Village.ReadOnly = true;
                    otbAddV1Soi.ReadOnly = true;
                    otbAddV1Road.ReadOnly = true;
                    otbAddV1SubDist.ReadOnly = true;
                    otbAddV1DstCode.ReadOnly = true;
                    otbAddV1PvnCode.ReadOnly = true;
                    otbAddV1PostCode.ReadOnly = true;
                    ocmSchPvt.Enabled = false;
                    ocmSchDis.Enabled = false;
                    ocmSchSDis.Enabled = false;
                    odtSqDocDate.Enabled = false;

                    // Clears the attachment grid down to its fixed header rows, then appends one
                    // row per file, numbered from 1. The name column shows only the text after the
                    // last backslash, so "C:\docs\a.pdf" shows as "a.pdf", and the full FTFleObj
                    // value goes into the path column.
                    if (oFileObj != null && oFileObj.Count != 0)
                    {
                        ogdDataAttach.Rows.Count = ogdDataAttach.Rows.Fixed;
                        for (int nInd_Att = 0; nInd_Att < oFileObj.Count(); nInd_Att++)
                        {
                            ogdDataAttach.Rows.Add();
                            ogdDataAttach.SetData(ogdDataAttach.Rows.Count - 1, "otbColFileSeq", (nInd_Att + 1).ToString());
                            ogdDataAttach.SetData(ogdDataAttach.Rows.Count - 1, "otbColFileName", oFileObj[nInd_Att].FTFleName.Split('\\').Last());
                            ogdDataAttach.SetData(ogdDataAttach.Rows.Count - 1, "ocmColFileDel", Properties.Resources.DeleteB_32);
                            ogdDataAttach.SetData(ogdDataAttach.Rows.Count - 1, "otbColFilePath", oFileObj[nInd_Att].FTFleObj);
                        }
                    }

                    // With no stored files, W_SETxShowAttachFile is called and tW_DocRefFile is
                    // set to this document number.
                    if (oFileObj.Count == 0)
                    {
                        W_SETxShowAttachFile();
                        tW_DocRefFile = otbDocNo.Text;
                    }

                    // References are matched by type and key together: type "1" with key
                    // "QUOTATION" fills the quotation number and date, and type "3" with key
                    // "RefExt" fills the external reference. A reference that is not found gets an
                    // empty number and the header's document date.
                    if (oDocRefList != null && oDocRefList.Count != 0)
                    {
                        //QT
                        cmlTPSTWhTaxHDDocRef oDoc;
                        // FirstOrDefault takes the first matching reference if several exist, and
                        // gives null if none does.
                        oDoc = oDocRefList.FirstOrDefault(oRef => oRef.FTXshRefType == "1" && oRef.FTXshRefKey == "QUOTATION");

                        if (oDoc != null)
                        {
                            otbSQDocNo.Text = oDoc.FTXshRefDocNo;
                            odtSqDocDate.Value = Convert.ToDateTime(oDoc.FDXshRefDocDate);
                        }
                        else
                        {
                            otbSQDocNo.Text = "";
                            odtSqDocDate.Value = Convert.ToDateTime(oList[0].FDXshDocDate);
                        }

                        //RefExt
                        oDoc = oDocRefList.FirstOrDefault(oRef => oRef.FTXshRefType == "3" && oRef.FTXshRefKey == "RefExt");

                        if (oDoc != null)
                        {
                            otbRefExt.Text = oDoc.FTXshRefDocNo;
                            odtRefExtDate.Value = Convert.ToDateTime(oDoc.FDXshRefDocDate);
                        }
                        else
                        {
                            otbRefExt.Text = "";
                            odtRefExtDate.Value = Convert.ToDateTime(oList[0].FDXshDocDate);
                        }
                    }
                    else
                    {
                        otbSQDocNo.Text = "";
                        odtSqDocDate.Value = Convert.ToDateTime(oList[0].FDXshDocDate);
                        otbRefExt.Text = "";
                        odtRefExtDate.Value = Convert.ToDateTime(oList[0].FDXshDocDate);
                    }

                    // The detail grid is rebuilt only when there are lines, so with none the grid
                    // and the summary totals keep their earlier contents.
                    if (oDTList != null && oDTList.Count != 0)
                    {
                        decimal nWhtAmtSummary = 0;
                        // Truncates the grid to its fixed rows before appending, so lines from a
                        // previous document do not remain.
                        ogdDataPdt.Rows.Count = ogdDataPdt.Rows.Fixed;
                        for (int nIndex = 0; nIndex < oDTList.Count; nIndex++)
                        {
                            ogdDataPdt.Rows.Add();
                            ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtSeq", (nIndex + 1).ToString());
                            ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtCode", oDTList[nIndex].FTPdtCode);
                            ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtBar", oDTList[nIndex].FTXsdBarCode);
                            ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtName", oDTList[nIndex].FTXsdPdtName);
                            ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "ocbColPdtType", cVB.tVB_WhTaxText);
                            // Amounts and rates are formatted through SP_SETtDecShwSve with
                            // cVB.nVB_DecShow decimals. The rate column gets a "%" appended after
                            // formatting.
                            ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "ocbColPdtWhRte", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oDTList[nIndex].FCXsdWhtRate), cVB.nVB_DecShow) + "%");
                            ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtTotalAmt", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oDTList[nIndex].FCXsdNet), cVB.nVB_DecShow));
                            ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtRemark", oDTList[nIndex].FTXsdRmk);
                            ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtWhtAmt", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oDTList[nIndex].FCXsdWhtAmt), cVB.nVB_DecShow));
                            ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "ocmColPdtDel", Properties.Resources.DeleteB_32);

                            // An empty or null VAT type is shown as "2".
                            ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtStaVat", (string.IsNullOrEmpty(oDTList[nIndex].FTXsdVatType) ? "2" : oDTList[nIndex].FTXsdVatType));
                            ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtVatRate", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oDTList[nIndex].FCXsdVatRate), cVB.nVB_DecShow));
                            // Adds up each line's withholding amount for the summary, e.g. lines
                            // of 30.00 and 15.50 give 45.50.
                            nWhtAmtSummary += Convert.ToDecimal(oDTList[nIndex].FCXsdWhtAmt);
                        }

                        // The vatable and VAT totals come from the header, not the lines. The
                        // total label is their sum and the grand label subtracts the line-summed
                        // withholding. For example, vatable 1000, VAT 70 and withholding 30 give a
                        // total of 1070 and a grand total of 1040.
                        otbTotalVatable.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oList[0].FCXshVatable), cVB.nVB_DecShow);
                        otbTotalVat.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oList[0].FCXshVat), cVB.nVB_DecShow);
                        olaTotal.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oList[0].FCXshVatable) + Convert.ToDecimal(oList[0].FCXshVat), cVB.nVB_DecShow);
                        otbTotalWhtAmt.Text = oW_SP.SP_SETtDecShwSve(1, nWhtAmtSummary, cVB.nVB_DecShow);
                        olaGrand.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oList[0].FCXshVatable) + Convert.ToDecimal(oList[0].FCXshVat) - nWhtAmtSummary, cVB.nVB_DecShow);
                        // The words are made from the header's saved figures (vatable + VAT - FCXshWpTax,
                        // the withheld total rounded once at creation), as the first print gave them, not
                        // from the line sum above; the print hands them to the report.
                        string tGrand = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oList[0].FCXshVatable) + Convert.ToDecimal(oList[0].FCXshVat) - Convert.ToDecimal(oList[0].FCXshWpTax), cVB.nVB_DecShow);
                        // Language 2 uses the English words routine, which takes a decimal; any
                        // other language uses the Thai one, which takes the formatted string.
                        otbGrandTxt.Text = cVB.nVB_Language == 2 ? cSale.C_GETtGndTextEN(Convert.ToDecimal(tGrand)) : cSale.C_GETtGndTextTH(tGrand);
                    }

                    // Column setup runs after both grids are filled, on the attachment grid and
                    // the detail grid alike.
                    W_SETxColGrid(ogdDataAttach);
                    W_SETxColGrid(ogdDataPdt);
                    // If SP_CHKbStatusDoc returns false, the controls follow cVB.tVB_StaDoc as it
                    // is. If it returns true, a status of "3" passes through and anything else is
                    // applied as "2".
                    if (!oW_SP.SP_CHKbStatusDoc("TPSTWhTaxHD", otbDocNo.Text))
                    {
                        W_SETxObject(cVB.tVB_StaDoc);
                    }
                    else
                    {
                        if (cVB.tVB_StaDoc == "3")
                        {
                            W_SETxObject(cVB.tVB_StaDoc);
                        }
                        else
                        {
                            W_SETxObject("2");
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                // Logs the method name and the exception message. The form keeps whatever was
                // filled before the failure.
                new cLog().C_WRTxLog("wWhTax", "ocmSchDoc_Click " + oEx.Message, true);
            }
        }
        /// <summary>
        /// Reads the customer snapshot rows for one document. A null number is treated as empty,
        /// and single quotes are doubled, so O'Neil becomes O''Neil inside the literal.
        /// </summary>
        private List<cmlTPSTWhTaxHDCst> W_GETaWhTaxHDCst(string ptDocNo)
        {
            try
            {
                cDatabase odb = new cDatabase();
                StringBuilder oSql = new StringBuilder();
                List<cmlTPSTWhTaxHDCst> oList = new List<cmlTPSTWhTaxHDCst>();
                oSql.Clear();

                oSql.AppendLine("SELECT FTBchCode, FTXshDocNo, FTXshCardID, FTXshCstTel, FTXshCstName ");
                oSql.AppendLine(", FTXshCardNo, FNXshCrTerm, FDXshDueDate, FDXshBillDue, FTXshCtrName ");
                oSql.AppendLine(", FDXshTnfDate, FTXshRefTnfID, FTXshAddrShip, FTXshAddrTax ");
                oSql.AppendLine("FROM TPSTWhTaxHDCst  WITH(NOLOCK) ");
                oSql.AppendLine(" WHERE FTXshDocNo = '" + (ptDocNo ?? "").Replace("'", "''") + "' ");
                // Reads with NOLOCK and the shared command timeout. The result goes straight back
                // to the caller, which uses only its first row.
                return odb.C_GETaDataQuery<cmlTPSTWhTaxHDCst>(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "W_GETaWhTaxHDCst" + oEx.Message, true);
            }
            // Reached only when the query throws, after the error is logged.
            return new List<cmlTPSTWhTaxHDCst>();
        }

        /// <summary>
        /// Reads the header row for one document, including FCXshVatable, FCXshVat and FCXshWpTax,
        /// which the caller uses for the totals and the amount in words.
        /// </summary>
        private List<cmlTPSTWhTaxHD> W_GETaWhTaxHD(string ptDocNo)
        {
            try
            {
                cDatabase odb = new cDatabase();
                StringBuilder oSql = new StringBuilder();
                List<cmlTPSTWhTaxHD> oList = new List<cmlTPSTWhTaxHD>();
                oSql.Clear();

                oSql.AppendLine("SELECT FTBchCode, FTXshDocNo, FDXshDocDate, FTXshCshOrCrd, FTXshVATInOrEx ");
                oSql.AppendLine(", FTPosCode, FTShfCode, FTUsrCode, FTXshApvCode, FTCstCode ");
                oSql.AppendLine(", FTXshRefExt, FDXshRefExtDate, FTXshRefInt, FDXshRefIntDate, FNXshDocPrint ");
                oSql.AppendLine(", FTRteCode, FCXshTotal, FCXshVat, FCXshVatable, FCXshWpTax, FTXshGndText ");
                oSql.AppendLine(", FTXshRmk, FTXshStaDoc, FTXshStaApv, FNXshStaDocAct, FNXshStaRef ");
                oSql.AppendLine(", FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine(" FROM TPSTWhTaxHD  WITH(NOLOCK) ");
                // Same quoting as the other helpers: null becomes empty and each single quote is
                // doubled.
                oSql.AppendLine(" WHERE FTXshDocNo = '" + (ptDocNo ?? "").Replace("'", "''") + "' ");
                return odb.C_GETaDataQuery<cmlTPSTWhTaxHD>(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "W_GETaWhTaxHD" + oEx.Message, true);
            }
            // Reached only after a logged exception.
            return new List<cmlTPSTWhTaxHD>();
        }

        /// <summary>
        /// Finds the tax address for a document, first from the address master through the header's
        /// customer and tax number, then, if that gives nothing, from the per-document address
        /// table.
        /// </summary>
        private List<cmlTCNMTaxAddress> W_GETaTaxAddress(string ptDocNo)
        {
            try
            {
                cDatabase odb = new cDatabase();
                StringBuilder oSql = new StringBuilder();
                List<cmlTCNMTaxAddress> oList = new List<cmlTCNMTaxAddress>();
                oSql.Clear();

                oSql.AppendLine("SELECT AD.FTAddTaxNo, AD.FNLngID, AD.FTAddRefNo, HD.FTCstCode, AD.FTAddName");
                oSql.AppendLine(", AD.FTAddRmk, AD.FTAddCountry, AD.FTAreCode, AD.FTZneCode, AD.FTAddVersion ");
                oSql.AppendLine(", AD.FTAddV1No, AD.FTAddV1Soi, AD.FTAddV1Village, AD.FTAddV1Road, AD.FTAddV1SubDist ");
                oSql.AppendLine(", AD.FTAddV1DstCode, AD.FTAddV1PvnCode, AD.FTAddV1PostCode, AD.FTAddV2Desc1, AD.FTAddV2Desc2 ");
                oSql.AppendLine(", AD.FTAddWebsite, AD.FTAddLongitude, AD.FTAddLatitude, AD.FTAddStaBusiness, AD.FTAddStaHQ ");
                oSql.AppendLine(", AD.FTAddStaBchCode, AD.FTAddTel, AD.FTAddFax, AD.FTAddRefNo, AD.FDLastUpdOn ");
                oSql.AppendLine(", AD.FTLastUpdBy, AD.FDCreateOn, AD.FTCreateBy ");
                oSql.AppendLine("FROM TCNMTaxAddress_L AD  WITH(NOLOCK) ");
                // Both joins must match: the address has to belong to the header's customer and
                // carry the tax number stored in FTXshAddrTax. One address can come back as
                // several rows, one per FNLngID; the caller uses only the first, so the row in the
                // POS's language comes first.
                oSql.AppendLine("INNER JOIN  TPSTWhTaxHD HD  WITH(NOLOCK) ON AD.FTCstCode = HD.FTCstCode ");
                oSql.AppendLine("INNER JOIN  TPSTWhTaxHDCst HDCst  WITH(NOLOCK) ON HD.FTBchCode = HDCst.FTBchCode AND HD.FTXshDocNo = HDCst.FTXshDocNo ");
                oSql.AppendLine("	  AND AD.FTAddTaxNo = HDCst.FTXshAddrTax ");
                oSql.AppendLine(" WHERE HD.FTXshDocNo = '" + (ptDocNo ?? "").Replace("'", "''") + "' ");
                // @pnLng is bound from cVB.nVB_Language. Rows in that language sort as 0 and come
                // first; the order among the others is not fixed.
                oSql.AppendLine(" ORDER BY CASE WHEN AD.FNLngID = @pnLng THEN 0 ELSE 1 END ");

                // This call uses the parameterised query method because of @pnLng. The fallback
                // query below has no parameter and uses the plain method.
                oList = odb.C_GETaDataQueryPrm<cmlTCNMTaxAddress>(oSql.ToString(), new { pnLng = cVB.nVB_Language }, cVB.nVB_CmdTimeout);
                // The fallback reads TPSTTaxHDAddress by document number alone. It selects no
                // FNLngID or FTCstCode and has no ordering, so the first row is whatever the
                // database returns first.
                if (oList == null || oList.Count == 0)
                {
                    oSql.Clear();

                    oSql.AppendLine("SELECT AD.FTAddTaxNo, AD.FTAddRefNo, AD.FTAddName ");
                    oSql.AppendLine(", AD.FTAddRmk, AD.FTAddCountry, AD.FTAreCode, AD.FTZneCode, AD.FTAddVersion ");
                    oSql.AppendLine(", AD.FTAddV1No, AD.FTAddV1Soi, AD.FTAddV1Village, AD.FTAddV1Road, AD.FTAddV1SubDist ");
                    oSql.AppendLine(", AD.FTAddV1DstCode, AD.FTAddV1PvnCode, AD.FTAddV1PostCode, AD.FTAddV2Desc1, AD.FTAddV2Desc2 ");
                    oSql.AppendLine(", AD.FTAddWebsite, AD.FTAddLongitude, AD.FTAddLatitude, AD.FTAddStaBusiness, AD.FTAddStaHQ ");
                    oSql.AppendLine(", AD.FTAddStaBchCode, AD.FTAddTel, AD.FTAddFax, AD.FDLastUpdOn, AD.FTLastUpdBy ");
                    oSql.AppendLine(", AD.FDCreateOn, AD.FTCreateBy ");
                    oSql.AppendLine("FROM TPSTTaxHDAddress AD  WITH(NOLOCK) ");
                    oSql.AppendLine(" WHERE AD.FTXshDocNo = '" + (ptDocNo ?? "").Replace("'", "''") + "' ");

                    oList = odb.C_GETaDataQuery<cmlTCNMTaxAddress>(oSql.ToString(), cVB.nVB_CmdTimeout);
                }

                // Can still be empty when neither table has a row for the document.
                return oList;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "W_GETaTaxAddress" + oEx.Message, true);
            }
            // Reached only when one of the queries throws, after the error is logged.
            return new List<cmlTCNMTaxAddress>();
        }

    }
}
