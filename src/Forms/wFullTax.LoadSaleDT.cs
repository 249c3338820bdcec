/*
 * Fills the full-tax-invoice form from data the form already holds: customer and tax-address
 * fields come from a DataTable's first row, the product grid from oW_Tax's detail and
 * detail-discount lists, and the summary labels from oW_Tax's header. When the DataTable is null
 * or empty, the header loader hands off to W_DATxLoadSaleHDCst instead. The detail loader clears
 * the grid first, then adds one row per detail item, or only items with a matching product code
 * when a search string is given. The summary loader zeroes its labels before reading the header
 * and writes the spelled-out grand total back into that header. All three methods catch exceptions
 * and write them to the log instead of rethrowing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using TeldeVan.Class;
using TeldeVan.Models.Database;

namespace TeldeVan.Forms
{
    public partial class wFullTax : Form
    {
        #region Load Display

        /// <summary>
        /// Shows a stored full-tax record. Every field is read from row 0 only, so any further rows
        /// in the table are ignored.
        /// </summary>
        private void W_DATxLoadTaxHD(DataTable poTblFullTax = null) // FullTax Temp
        {
            try
            {
                // Falls back to the sale header and customer when no record is given; the return
                // stops the rest of the method from reading Rows[0] on an empty table.
                if (poTblFullTax == null || poTblFullTax.Rows.Count == 0)
                {
                    W_DATxLoadSaleHDCst();
                    return;
                }

                otbCstName.Text = poTblFullTax.Rows[0].Field<string>("FTXshCstName");
                otbCstName.Tag = poTblFullTax.Rows[0].Field<string>("FTCstCode");

                otbCstTaxName.Text = poTblFullTax.Rows[0].Field<string>("FTAddName");
                otbCstTaxName.Tag = poTblFullTax.Rows[0].Field<string>("FTCstCode");

                // The customer code and name also go into the shared cVB fields, not only onto the
                // controls.
                cVB.tVB_CstCode = poTblFullTax.Rows[0].Field<string>("FTCstCode");
                cVB.tVB_CstName = poTblFullTax.Rows[0].Field<string>("FTXshCstName");

                cmlTCNMTaxAddress oAdd = new cmlTCNMTaxAddress();

                // These defaults are overwritten below by the row's values. The exception is the
                // two free-text address boxes, which are filled only when FTAddVersion is not "1",
                // so they stay empty for version-1 addresses.
                ocbBsnType.SelectedIndex = 1;
                ocbStaHQ.SelectedIndex = 0;
                otbBchCode.Text = "";
                otbCstTel.Text = "";
                otbCstFax.Text = "";
                otbCstAddr.Text = "";
                otbCstAddr2.Text = "";
                otbCstTaxID.Text = "";

                otbCstTaxID.Text = poTblFullTax.Rows[0].Field<string>("FTAddTaxNo");
                otbCstTaxID.Text = poTblFullTax.Rows[0].Field<string>("FTAddTaxNo");
                // A flag of "1" selects combo index 0, and any other value, including null,
                // selects index 1. For example, FTAddStaBusiness "2" gives index 1.
                ocbBsnType.SelectedIndex = poTblFullTax.Rows[0].Field<string>("FTAddStaBusiness") == "1" ? 0 : 1;
                ocbStaHQ.SelectedIndex = poTblFullTax.Rows[0].Field<string>("FTAddStaHQ") == "1" ? 0 : 1;
                otbBchCode.Text = poTblFullTax.Rows[0].Field<string>("FTAddStaBchCode");
                otbCstTel.Text = poTblFullTax.Rows[0].Field<string>("FTAddTel");
                otbCstFax.Text = poTblFullTax.Rows[0].Field<string>("FTAddFax");

                // FTAddVersion "1" fills the structured address fields. Any other value, including
                // null, fills the two free-text lines instead.
                if (poTblFullTax.Rows[0].Field<string>("FTAddVersion") == "1")
                {
                    otbAddV1No.Text = poTblFullTax.Rows[0].Field<string>("FTAddV1No");
                    otbAddV1Road.Text = poTblFullTax.Rows[0].Field<string>("FTAddV1Road");
                    otbAddV1Soi.Text = poTblFullTax.Rows[0].Field<string>("FTAddV1Soi");
                    otbAddV1Village.Text = poTblFullTax.Rows[0].Field<string>("FTAddV1Village");

                    // The text boxes show names looked up through oW_SP, while their Tag keeps the
                    // raw sub-district, district and province codes.
                    otbAddV1SubDist.Text = oW_SP.SP_GETtSubDistrict(poTblFullTax.Rows[0].Field<string>("FTAddV1SubDist"));
                    otbAddV1DstCode.Text = oW_SP.SP_GETtDistrict(poTblFullTax.Rows[0].Field<string>("FTAddV1DstCode"));
                    otbAddV1PvnCode.Text = oW_SP.SP_GETtProvince(poTblFullTax.Rows[0].Field<string>("FTAddV1PvnCode"));
                    otbAddV1SubDist.Tag = poTblFullTax.Rows[0].Field<string>("FTAddV1SubDist");
                    otbAddV1DstCode.Tag = poTblFullTax.Rows[0].Field<string>("FTAddV1DstCode");
                    otbAddV1PvnCode.Tag = poTblFullTax.Rows[0].Field<string>("FTAddV1PvnCode");
                    otbAddV1PostCode.Text = poTblFullTax.Rows[0].Field<string>("FTAddV1PostCode");
                }
                else
                {
                    otbCstAddr.Text = poTblFullTax.Rows[0].Field<string>("FTAddV2Desc1");
                    otbCstAddr2.Text = poTblFullTax.Rows[0].Field<string>("FTAddV2Desc2");
                }
                // Null columns become empty strings. The country value goes through W_GETxCountry
                // only when it is present.
                otbPostalCode.Text = poTblFullTax.Rows[0].Field<string>("FTAddPostCode") == null ? "" : poTblFullTax.Rows[0].Field<string>("FTAddPostCode").ToString();
                otbEmail.Text = poTblFullTax.Rows[0].Field<string>("FTAddEmail") == null ? "" : poTblFullTax.Rows[0].Field<string>("FTAddEmail").ToString();
                otbCountryCode.Text = poTblFullTax.Rows[0].Field<string>("FTAddCountry") == null ? "" : W_GETxCountry(poTblFullTax.Rows[0].Field<string>("FTAddCountry").ToString());

                // For document type 5, the document is appended to the existing grid unless
                // W_CHKbDocNoGridFullTax returns true for its number, so several documents can
                // build up in the grid.
                if (oW_Tax.nC_DocType == 5)
                {
                    if (!W_CHKbDocNoGridFullTax(poTblFullTax.Rows[0].Field<string>("FTXshDocNo")))
                    {
                        ogdDataFullTax.Rows.Add();
                        ogdDataFullTax.SetData(ogdDataFullTax.Rows.Count - 1, "otbColTaxDocNo", poTblFullTax.Rows[0].Field<string>("FTXshDocNo"));
                        // FCXshGrand is read as a non-nullable decimal, so a DBNull value throws
                        // and control ends up in the catch block.
                        ogdDataFullTax.SetData(ogdDataFullTax.Rows.Count - 1, "otbColTaxAmout", oW_SP.SP_SETtDecShwSve(1, poTblFullTax.Rows[0].Field<decimal>("FCXshGrand"), cVB.nVB_DecShow));
                        W_SETxColGrid(ogdDataFullTax);
                    }
                }
                else
                {
                    // For other document types, the grid is cut back to its fixed header rows
                    // first, so it holds exactly one document row.
                    ogdDataFullTax.Rows.Count = ogdDataFullTax.Rows.Fixed;
                    ogdDataFullTax.Rows.Add();
                    ogdDataFullTax.SetData(ogdDataFullTax.Rows.Count - 1, "otbColTaxDocNo", poTblFullTax.Rows[0].Field<string>("FTXshDocNo"));
                    ogdDataFullTax.SetData(ogdDataFullTax.Rows.Count - 1, "otbColTaxAmout", oW_SP.SP_SETtDecShwSve(1, poTblFullTax.Rows[0].Field<decimal>("FCXshGrand"), cVB.nVB_DecShow));
                    W_SETxColGrid(ogdDataFullTax);
                }

                // After a record loads, the address panel and the Save button are left disabled.
                opnLayoutAddress.Enabled = false;
                ocmSave.Enabled = false;
            }
            catch (Exception ex)
            {
                cLog oC_Log = new cLog();
                oC_Log.C_WRTxLog("wFullTax", "W_DATxLoadSaleHDCst " + ex.Message, true);
            }
        }

        /// <summary>
        /// Rebuilds the product grid from oW_Tax.aoC_TaxDT. An empty ptSearch lists every item;
        /// otherwise only items whose FTPdtCode equals ptSearch exactly are listed.
        /// </summary>
        private void W_DATxLoadSaleDT(string ptSearch = "")
        {
            decimal ldDiscount;
            ldDiscount = default(decimal);

            try
            {
                // The grid is cleared before the empty-list check, so a null or empty detail list
                // leaves an empty grid.
                ogdDataPdt.Rows.Count = ogdDataPdt.Rows.Fixed;
                if (oW_Tax.aoC_TaxDT == null || oW_Tax.aoC_TaxDT.Count == 0)
                {
                    return;
                }

                this.Cursor = Cursors.WaitCursor;

                foreach (cmlTPSTTaxDT loItem in oW_Tax.aoC_TaxDT)
                {
                    // Reset for each item so that one item's discount rows do not carry over to
                    // the next.
                    ldDiscount = default(decimal);
                    if (oW_Tax.aoC_TaxDTDis != null && oW_Tax.aoC_TaxDTDis.Count > 0)
                    {
                        foreach (cmlTPSTTaxDTDis loItemDis in oW_Tax.aoC_TaxDTDis)
                        {
                            // Only discount rows with FNXddStaDis 0 and the same sequence number
                            // as the current item count toward it.
                            if (loItemDis.FNXddStaDis == 0 && loItemDis.FNXsdSeqNo == loItem.FNXsdSeqNo)
                            {
                                // Types "1" and "2" subtract their value and types "3" and "4" add
                                // it; any other type is ignored. For example, a type "1" row of 10
                                // plus a type "3" row of 3 gives ldDiscount -7.
                                switch (loItemDis.FTXddDisChgType)
                                {
                                    case "1":
                                    case "2":
                                        ldDiscount -= Convert.ToDecimal(loItemDis.FCXddValue);
                                        break;
                                    case "3":
                                    case "4":
                                        ldDiscount += Convert.ToDecimal(loItemDis.FCXddValue);
                                        break;
                                }
                            }
                        }
                    }

                    // The discount is still worked out for items the search skips. The ==
                    // comparison is exact and case-sensitive.
                    if (!string.IsNullOrEmpty(ptSearch))
                    {
                        if (loItem.FTPdtCode == ptSearch)
                        {
                            ogdDataPdt.Rows.Add();
                            ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtSeq", cExtensionMethods.SP_PRCtParseString(loItem.FNXsdSeqNo, ""));
                            ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtBar", loItem.FTXsdBarCode);
                            ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtCode", loItem.FTPdtCode);
                            ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtName", loItem.FTXsdPdtName);
                            ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtUnit", loItem.FTPunName);
                            ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtQty", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(loItem.FCXsdQty), cVB.nVB_DecShow));
                            ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtSalPrice", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(loItem.FCXsdSalePrice), cVB.nVB_DecShow));
                            // The shown discount/charge is ldDiscount + FCXsdChg - FCXsdDis, so
                            // ldDiscount -7, charge 0 and discount 5 show -12. The shown amount is
                            // FCXsdNet + ldDiscount, so a net of 100 shows 93.
                            ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtDisChg", oW_SP.SP_SETtDecShwSve(1, ldDiscount + Convert.ToDecimal(loItem.FCXsdChg) - Convert.ToDecimal(loItem.FCXsdDis), cVB.nVB_DecShow));
                            ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtAmt", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(loItem.FCXsdNet) + ldDiscount, cVB.nVB_DecShow));
                        }
                    }
                    else
                    {
                        ogdDataPdt.Rows.Add();
                        ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtSeq", cExtensionMethods.SP_PRCtParseString(loItem.FNXsdSeqNo, ""));
                        ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtBar", loItem.FTXsdBarCode);
                        ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtCode", loItem.FTPdtCode);
                        ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtName", loItem.FTXsdPdtName);
                        ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtUnit", loItem.FTPunName);
                        ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtQty", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(loItem.FCXsdQty), cVB.nVB_DecShow));
                        ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtSalPrice", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(loItem.FCXsdSalePrice), cVB.nVB_DecShow));
                        ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtDisChg", oW_SP.SP_SETtDecShwSve(1, ldDiscount + Convert.ToDecimal(loItem.FCXsdChg) - Convert.ToDecimal(loItem.FCXsdDis), cVB.nVB_DecShow));
                        ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtAmt", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(loItem.FCXsdNet) + ldDiscount, cVB.nVB_DecShow));
                    }
                }

                // Column formatting is applied once, after all rows have been added.
                W_SETxColGrid(ogdDataPdt);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                cLog oC_Log = new cLog();
                oC_Log.C_WRTxLog("wFullTax", "W_DATxLoadSaleDT " + ex.Message, true);
            }
        }

        /// <summary>
        /// Fills the summary labels from oW_Tax.oC_TaxHD and sets the spelled-out grand-total text.
        /// </summary>
        private void W_DATxLoadSaleSummary()
        {
            try
            {
                // Labels are zeroed first, so they read zero when there is no header and the
                // method returns early.
                olaTotalAmt.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                olaDisChg.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                olaAfDisChg.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                olaTotalVat.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                olaNetAmtTotal.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                olaRnd.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);

                if (oW_Tax.oC_TaxHD == null)
                {
                    return;
                }

                olaTotalAmt.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oW_Tax.oC_TaxHD.FCXshTotal), cVB.nVB_DecShow);
                // Discount/charge is shown as FCXshChg - FCXshDis, so a charge of 0 and a discount
                // of 15 shows -15. The after-discount total adds the non-vatable and vatable
                // parts.
                olaDisChg.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oW_Tax.oC_TaxHD.FCXshChg) - Convert.ToDecimal(oW_Tax.oC_TaxHD.FCXshDis), cVB.nVB_DecShow);
                olaAfDisChg.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oW_Tax.oC_TaxHD.FCXshTotalAfDisChgNV) + Convert.ToDecimal(oW_Tax.oC_TaxHD.FCXshTotalAfDisChgV), cVB.nVB_DecShow);
                olaTotalVat.Text = oW_SP.SP_SETtShw2DigitVat(Convert.ToDecimal(oW_Tax.oC_TaxHD.FCXshAmtV), Convert.ToDecimal(oW_Tax.oC_TaxHD.FCXshVatable), Convert.ToDecimal(oW_Tax.oC_TaxHD.FCXshAmtNV), 1);
                olaNetAmtTotal.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oW_Tax.oC_TaxHD.FCXshGrand), cVB.nVB_DecShow);
                olaRnd.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oW_Tax.oC_TaxHD.FCXshRnd), cVB.nVB_DecShow);

                // nVB_Language values 2, 4 and 5 select the EN, LAO and VIE wording; any other
                // value uses the Thai wording. The Thai variant receives the formatted string
                // rather than the decimal.
                switch (cVB.nVB_Language)
                {
                    case 2:
                        otbGrandTxt.Text = cSale.C_GETtGndTextEN(Convert.ToDecimal(oW_Tax.oC_TaxHD.FCXshGrand));
                        break;
                    case 4:
                        otbGrandTxt.Text = cSale.C_GETtGndTextLAO(Convert.ToDecimal(oW_Tax.oC_TaxHD.FCXshGrand));
                        break;
                    case 5:
                        otbGrandTxt.Text = cSale.C_GETtGndTextVIE(Convert.ToDecimal(oW_Tax.oC_TaxHD.FCXshGrand));
                        break;
                    default:
                        otbGrandTxt.Text = cSale.C_GETtGndTextTH(oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oW_Tax.oC_TaxHD.FCXshGrand), cVB.nVB_DecShow));
                        break;
                }

                // The spelled-out text is stored back on the header object, so it stays with
                // oC_TaxHD after this method returns.
                oW_Tax.oC_TaxHD.FTXshGndText = otbGrandTxt.Text;
            }
            catch (Exception ex)
            {
                cLog oC_Log = new cLog();
                oC_Log.C_WRTxLog("wFullTax", "W_DATxLoadSaleSummary " + ex.Message, true);
            }
        }

        #endregion
    }
}
