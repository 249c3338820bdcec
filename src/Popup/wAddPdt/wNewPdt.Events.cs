/*
 * Event handlers for a product entry popup that validates a barcode form and adds or updates rows
 * in the barcode grid ogdBar. The add handler first checks the barcode against the grid, a pending
 * table (TMPMPdtBar) and a local table (TCNMPdtBar), any of which can switch the form into editing
 * an existing product. It then validates the unit and factor, rejects clashing unit and factor
 * pairs, and makes prices agree across rows with the same unit and factor before writing the row.
 * State is shared through fields: nW_FlagEditBar chooses append (1) or overwrite, nW_RowSel is set
 * by grid clicks, and tW_PunCode is set by the unit search. The other handlers restrict numeric
 * keys, select text on click and delete rows from the grid.
 */
#region
using System;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using TeldeVan.Class;
using TeldeVan.Properties;
#endregion

namespace TeldeVan.Popup.wAddPdt {
    public partial class wNewPdt : Form {
        /// <summary>
        /// Runs the whole add or update sequence and returns early at each failed check or user
        /// decision. Nothing reaches the grid unless every check passes.
        /// </summary>
        private void ocmAdd_Click(object sender, EventArgs e) {
            // When the special character check on the barcode returns true, the handler stops
            // before any other validation.
            if (cSP.SP_CHKbSpecialChar(otbBarcode.Text)) {
                return;
            }

            // bMatchUnitNmae stays true unless the unit and factor scan finds a clash.
            // tMsgErrUnitName then holds the message that is shown instead of saving.
            bool bMatchUnitNmae = true;
            string tMsgErrUnitName = "";

            var oSP = new cSP();
            try {
                if (string.IsNullOrEmpty(otbBarcode.Text)) {
                    oSP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgReqBarcode"));
                    otbBarcode.Focus();
                    otbBarcode.SelectAll();
                } else {
                    // Check Barcode Set in Grid
                    if (nW_FlagEditBar == 1) {
                        int nW_RowGrid;
                        string tW_GetBarcode;
                        // Starts at Rows.Fixed so header rows are never compared as data.
                        for (nW_RowGrid = ogdBar.Rows.Fixed; nW_RowGrid < ogdBar.Rows.Count; nW_RowGrid++) {
                            // An empty barcode cell is treated as an empty string, so it can never
                            // equal the entered barcode, which is already known to be non-empty.
                            tW_GetBarcode = string.IsNullOrEmpty(ogdBar.GetData(nW_RowGrid, (ogdBar.Cols["otbColBarcode"].Index)).ToString()) ? "" : ogdBar.GetData(nW_RowGrid, (ogdBar.Cols["otbColBarcode"]).Index).ToString();
                            if (nW_FlagEditBar == 1 && tW_GetBarcode == otbBarcode.Text) {
                                new cSP().SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgBarcodeAlready"));
                                return;
                            }
                        }
                        // Check Have In Wait Send
                        int nW_HavePdtID = 0;
                        var oStbSql = new StringBuilder();
                        // Single quotes in the barcode are doubled so the text can sit inside the
                        // SQL string literal.
                        oStbSql.AppendLine("SELECT FNPdtID FROM TMPMPdtBar WITH(NOLOCK) WHERE FTBarCode = '" + otbBarcode.Text.Replace("'", "''") + "' ");
                        // The query returns the FNPdtID of the pending record. A value above 0
                        // means the barcode is already waiting to be sent.
                        nW_HavePdtID = new cDatabase().C_GEToDataQuery<int>(oStbSql.ToString());
                        if (nW_HavePdtID > 0) {
                            // Msg Ask Confirm Edit
                            if (
                                oSP.SP_SHWoMsg(
                                    string.Format(oW_Resource.GetString("tMsgAlreadyWaitSendAskEdit"),
                                        cVB.oVB_GBResource.GetString("tBarcode"))) == DialogResult.Yes) {
                                // On Yes, the form switches to editing that pending product. Its
                                // ID is stored, the form is cleared, the scan and search controls
                                // are locked, and W_GETxGetDataBar loads its barcodes.
                                nW_PdtID = nW_HavePdtID;
                                W_PRCxClearData();

                                // Change Title
                                olaTitleAddPdt.Text = oW_Resource.GetString("tTitleEditPdt");

                                otbScan.Enabled = false;
                                ocmScan.Enabled = false;
                                ocbSearchBy.Enabled = false;

                                W_GETxGetDataBar();
                            } else {
                                // On No, only the barcode entry is cleared so another barcode can
                                // be typed.
                                W_SETxClearSetBarcode();
                            }
                            // Both answers end the handler, so a barcode already pending is never
                            // added as a new grid row.
                            return;
                        }

                        // Check Have In Local
                        var tW_HavePdtCode = "";
                        oStbSql = new StringBuilder();
                        // The same lookup against the local barcode table returns the barcode
                        // itself, so a non-empty result means it already exists.
                        oStbSql.AppendLine("SELECT FTBarCode FROM TCNMPdtBar WITH(NOLOCK) WHERE FTBarCode = '" + otbBarcode.Text.Replace("'", "''") + "' ");
                        tW_HavePdtCode = new cDatabase().C_GEToDataQuery<string>(oStbSql.ToString());
                        if (!string.IsNullOrEmpty(tW_HavePdtCode)) {
                            // Msg Ask Confirm Edit
                            if (
                                oSP.SP_SHWoMsg(string.Format(oW_Resource.GetString("tMsgAlreadyLocalAskEdit"),
                                    cVB.oVB_GBResource.GetString("tBarcode")))
                                == DialogResult.Yes) {
                                // Edit From Local
                                nW_PdtID = 0;
                                // nW_PdtID was reset to 0 just before this, which marks the edit
                                // as coming from local data rather than from a pending record.
                                W_PRCxClearData();

                                // Change Title
                                olaTitleAddPdt.Text = oW_Resource.GetString("tTitleEditPdt");

                                otbScan.Enabled = false;
                                ocmScan.Enabled = false;
                                ocbSearchBy.Enabled = false;

                                // Loads the local product that owns the found barcode into the
                                // form.
                                W_GETxSearchPdtLocal(tW_HavePdtCode ,0);


                            } else {
                                // Add New
                                W_SETxClearSetBarcode();
                            }
                            return;
                        }

                    }

                    // A unit name is required before the factor is checked.
                    if (string.IsNullOrEmpty(otbUnitName.Text)) {
                        oSP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgReqUnit"));
                    } else if (Convert.ToDecimal(string.IsNullOrEmpty(otbFactor.Text) ? "0" : otbFactor.Text) <= 0) {
                        // An empty factor counts as 0, so a blank or 0 factor is rejected here.
                        // This also guarantees the divisions by factor further down never divide
                        // by zero.
                        oSP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgReqUnitFactor"));
                        otbFactor.Focus();
                        otbFactor.SelectAll();
                    } else {
                        // Check Unit Factor Have Duple
                        if ((nW_FlagEditBar != 2 || ogdBar.GetData(nW_RowSel, (ogdBar.Cols["otbColFlag"]).Index).ToString() != "2")) {
                            for (int i = ogdBar.Rows.Fixed; i < ogdBar.Rows.Count; i++) {
                                if (nW_FlagEditBar != 2 || i != nW_RowSel) {
                                    // A clash is a different unit with the same factor. Example:
                                    // an existing BOX with factor 12 rejects a new PACK with
                                    // factor 12.
                                    if (ogdBar.GetData(i, (ogdBar.Cols["otbColUnit"]).Index).ToString() != otbUnitName.Text
                                        && Convert.ToDecimal(ogdBar.GetData(i, ogdBar.Cols["otbColUnitFactor"].Index)) == Convert.ToDecimal(otbFactor.Text)) {
                                        tMsgErrUnitName = cVB.oVB_GBResource.GetString("tMsgFactorAlready");
                                        bMatchUnitNmae = false;
                                        break;
                                    }
                                    // A clash is also the same unit with a different factor.
                                    // Example: an existing BOX with factor 12 rejects BOX with
                                    // factor 6. The first clash found stops the scan.
                                    if (ogdBar.GetData(i, (ogdBar.Cols["otbColUnit"]).Index).ToString() == otbUnitName.Text
                                        && Convert.ToDecimal(ogdBar.GetData(i, ogdBar.Cols["otbColUnitFactor"].Index)) != Convert.ToDecimal(otbFactor.Text)) {
                                        tMsgErrUnitName = cVB.oVB_GBResource.GetString("tMsgUnitAlreadyButSizeNotEqual");
                                        bMatchUnitNmae = false;
                                        break;
                                    }
                                }
                            }
                        }

                        //เช็คราคาว่าเป็นหน่วยเดียวกันได้หรือไม่
                        for (int i = ogdBar.Rows.Fixed; i < ogdBar.Rows.Count; i++) {
                            // Rows with the same unit and factor must share cost and price. The
                            // row at nW_RowSel is never compared with itself.
                            if (i != nW_RowSel) {
                                if (ogdBar.GetData(i, (ogdBar.Cols["otbColUnit"]).Index).ToString() == otbUnitName.Text &&
                                    Convert.ToDecimal(ogdBar.GetData(i, ogdBar.Cols["otbColUnitFactor"].Index)) == Convert.ToDecimal(otbFactor.Text)) {
                                    // Blank cost or price text counts as 0. A mismatch in either
                                    // value triggers a single prompt.
                                    if (Convert.ToDecimal(ogdBar.GetData(i, ogdBar.Cols["otbColCostPrice"].Index)) != Convert.ToDecimal(string.IsNullOrEmpty(otbCostPrice.Text) ? "0" : otbCostPrice.Text) ||
                                        Convert.ToDecimal(ogdBar.GetData(i, ogdBar.Cols["otbColPrice"].Index)) != Convert.ToDecimal(string.IsNullOrEmpty(otbPrice.Text) ? "0" : otbPrice.Text)) {
                                        //ถ้าหาก ราคาต้นทุน หรือ ราคาขาย ไม่ตรง ให้ถามว่าจะปรับราคาใหม่เป็นราคาปัจจุบันหรือไม่
                                        if (new cSP().SP_SHWoMsg(cVB.oVB_GBResource.GetString("tMsgAskUseNewPrice"), 1) ==
                                            DialogResult.Yes) {
                                            //Update ราคาเก่าใหม่ให้เท่ากัน
                                            for (int j = ogdBar.Rows.Fixed; j < ogdBar.Rows.Count; j++) {
                                                // On Yes, every row with this unit and factor,
                                                // including row i, takes the entered cost and price.
                                                if (ogdBar.GetData(j, (ogdBar.Cols["otbColUnit"]).Index).ToString() == otbUnitName.Text &&
                                                    Convert.ToDecimal(ogdBar.GetData(j, ogdBar.Cols["otbColUnitFactor"].Index)) == Convert.ToDecimal(otbFactor.Text)) {
                                                    ogdBar.SetData(j, ogdBar.Cols["otbColCostPrice"].Index, Convert.ToDecimal(string.IsNullOrEmpty(otbCostPrice.Text) ? "0" : otbCostPrice.Text));
                                                    ogdBar.SetData(j, ogdBar.Cols["otbColPrice"].Index, Convert.ToDecimal(string.IsNullOrEmpty(otbPrice.Text) ? "0" : otbPrice.Text));
                                                }
                                            }
                                            // Row i was just updated, so the boxes read back the
                                            // entered values in decimal text form.
                                            otbCostPrice.Text = ogdBar.GetData(i, ogdBar.Cols["otbColCostPrice"].Index).ToString();
                                            otbPrice.Text = ogdBar.GetData(i, ogdBar.Cols["otbColPrice"].Index).ToString();
                                        } else {
                                            if (nW_FlagEditBar == 1) {
                                                // On No while appending, the new row takes the
                                                // existing row's prices so the group stays
                                                // consistent.
                                                otbCostPrice.Text = ogdBar.GetData(i, ogdBar.Cols["otbColCostPrice"].Index).ToString();
                                                otbPrice.Text = ogdBar.GetData(i, ogdBar.Cols["otbColPrice"].Index).ToString();
                                            } else {
                                                // On No in overwrite mode, nothing is saved.
                                                return;
                                            }
                                        }
                                        // Only the first mismatching row triggers the prompt,
                                        // because a Yes already aligns the whole group.
                                        break;
                                    }
                                }
                            }
                        }
                        if (bMatchUnitNmae) {
                            if (nW_FlagEditBar == 1) {
                                // Rows.Count - Rows.Fixed is the new last row when there is one
                                // fixed row. Example: Count 4 and Fixed 1 give row 3.
                                ogdBar.Rows.Add();
                                ogdBar.SetData(ogdBar.Rows.Count - ogdBar.Rows.Fixed, ogdBar.Cols["otbColDel"].Index,
                                    Resources.Delete_32);
                                // Flag "1" marks a row added in this form. ogdBar_EnterCell only
                                // lets rows with flag "1" be deleted.
                                ogdBar.SetData(ogdBar.Rows.Count - ogdBar.Rows.Fixed, ogdBar.Cols["otbColflag"].Index, "1");
                                ogdBar.SetData(ogdBar.Rows.Count - ogdBar.Rows.Fixed, ogdBar.Cols["otbColStatus"].Index,
                                    oW_Resource.GetString("tBarStaNew"));
                                ogdBar.SetData(ogdBar.Rows.Count - ogdBar.Rows.Fixed, ogdBar.Cols["otbColBarcode"].Index, otbBarcode.Text);
                                ogdBar.SetData(ogdBar.Rows.Count - ogdBar.Rows.Fixed, ogdBar.Cols["otbColUnit"].Index, otbUnitName.Text);
                                ogdBar.SetData(ogdBar.Rows.Count - ogdBar.Rows.Fixed, ogdBar.Cols["otbColUnitFactor"].Index,Convert.ToDecimal(string.IsNullOrEmpty(otbFactor.Text) ? "0" : otbFactor.Text));
                                ogdBar.SetData(ogdBar.Rows.Count - ogdBar.Rows.Fixed, ogdBar.Cols["otbColCostPrice"].Index,Convert.ToDecimal(string.IsNullOrEmpty(otbCostPrice.Text) ? "0" : otbCostPrice.Text));
                                ogdBar.SetData(ogdBar.Rows.Count - ogdBar.Rows.Fixed, ogdBar.Cols["otbColPrice"].Index,Convert.ToDecimal(string.IsNullOrEmpty(otbPrice.Text) ? "0" : otbPrice.Text));
                                ogdBar.SetData(ogdBar.Rows.Count - ogdBar.Rows.Fixed, ogdBar.Cols["otbColPunCode"].Index, tW_PunCode);
                                // The average cost is the cost per base unit. Example: cost 120
                                // with factor 12 gives 10.
                                ogdBar.SetData(ogdBar.Rows.Count - ogdBar.Rows.Fixed, ogdBar.Cols["otbColCostAvg"].Index,Convert.ToDecimal(ogdBar.GetData(ogdBar.Rows.Count - ogdBar.Rows.Fixed,ogdBar.Cols["otbColCostPrice"].Index)) /Convert.ToDecimal(ogdBar.GetData(ogdBar.Rows.Count - ogdBar.Rows.Fixed,ogdBar.Cols["otbColUnitFactor"].Index)));
                            } else if (nW_RowSel > 0) {
                                // Overwrites the selected row in place, leaving its flag, status
                                // and delete icon unchanged. When nW_RowSel is 0 or less, no row
                                // is written.
                                ogdBar.SetData(nW_RowSel, ogdBar.Cols["otbColBarcode"].Index, otbBarcode.Text);
                                ogdBar.SetData(nW_RowSel, ogdBar.Cols["otbColUnit"].Index, otbUnitName.Text);
                                ogdBar.SetData(nW_RowSel, ogdBar.Cols["otbColUnitFactor"].Index,Convert.ToDecimal(string.IsNullOrEmpty(otbFactor.Text) ? "0" : otbFactor.Text));
                                ogdBar.SetData(nW_RowSel, ogdBar.Cols["otbColCostPrice"].Index,Convert.ToDecimal(string.IsNullOrEmpty(otbCostPrice.Text) ? "0" : otbCostPrice.Text));
                                ogdBar.SetData(nW_RowSel, ogdBar.Cols["otbColPrice"].Index,Convert.ToDecimal(string.IsNullOrEmpty(otbPrice.Text) ? "0" : otbPrice.Text));
                                ogdBar.SetData(nW_RowSel, ogdBar.Cols["otbColPunCode"].Index, tW_PunCode);
                                ogdBar.SetData(nW_RowSel, ogdBar.Cols["otbColCostAvg"].Index,Convert.ToDecimal(ogdBar.GetData(nW_RowSel, ogdBar.Cols["otbColCostPrice"].Index)) /Convert.ToDecimal(ogdBar.GetData(nW_RowSel, ogdBar.Cols["otbColUnitFactor"].Index)));
                            }

                            // The unit just saved becomes the default for the next entry.
                            cVB.tVB_UnitNameDef = otbUnitName.Text;
                            cVB.tVB_UnitCodeDef = tW_PunCode;

                            // Clears the entry fields, then reapplies the grid column settings
                            // after rows change.
                            W_SETxClearSetBarcode();
                            W_SETxColGrid(ogdBar);
                        } else {
                            // Shows the message for whichever clash the scan found.
                            oSP.SP_SHWxMsg(tMsgErrUnitName);
                        }
                        // Runs after both a save and a clash, so the unit fields fall back to the
                        // last saved default.
                        otbUnitName.Text = cVB.tVB_UnitNameDef;
                        tW_PunCode = cVB.tVB_UnitCodeDef;

                    }
                }
            } catch (Exception ex) {
                // Any exception, such as Convert.ToDecimal failing on a lone ".", is written to
                // the log and not shown to the user.
                new cLog().C_WRTxLog("wNewPdt", "ocmAdd_Click : " + ex.Message);
            } finally {
                oSP = null;
            }
        }

        #region Only Number 0-9 and . (Only 1)

        /// <summary>
        /// Keeps control keys, digits and "." but blocks Enter (13), even though Enter is a control
        /// key.
        /// </summary>
        private void otbFactor_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || (e.KeyChar == '.')) || e.KeyChar == (char)13) {
                    e.Handled = true;
                }

                // only allow one decimal point
                if (e.KeyChar == '.'
                    && (sender as TextBox).Text.IndexOf('.') > -1) {
                    e.Handled = true;
                }
            } catch (Exception ex) {
                new cLog().C_WRTxLog("wNewPdt", "otbFactor_KeyPress : " + ex.Message);
            }
        }

        /// <summary>
        /// Applies the same key rule as the factor box to cost price.
        /// </summary>
        private void otbCostPrice_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || (e.KeyChar == '.')) || e.KeyChar == (char)13) {
                    e.Handled = true;
                }

                // only allow one decimal point
                if (e.KeyChar == '.'
                    && (sender as TextBox).Text.IndexOf('.') > -1) {
                    e.Handled = true;
                }
            } catch (Exception ex) {
                new cLog().C_WRTxLog("wNewPdt", "otbCostPrice_KeyPress : " + ex.Message);
            }
        }

        /// <summary>
        /// Applies the same key rule as the factor box to sale price.
        /// </summary>
        private void otbPrice_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || (e.KeyChar == '.')) || e.KeyChar == (char)13) {
                    e.Handled = true;
                }

                // only allow one decimal point
                if (e.KeyChar == '.'
                    && (sender as TextBox).Text.IndexOf('.') > -1) {
                    e.Handled = true;
                }
            } catch (Exception ex) {
                new cLog().C_WRTxLog("wNewPdt", "otbPrice_KeyPress : " + ex.Message);
            }
        }

        #endregion Only Number 0-9 and . (Only 1)

        #region Search
        /// <summary>
        /// Opens the search dialog on the unit table. On OK it copies the name and code, and
        /// tW_PunCode is what ocmAdd_Click later writes to the grid.
        /// </summary>
        private void ocmSchUnit_Click(object sender, EventArgs e) {
            wSearchItem oW_Search;
            try {
                oW_Search = new wSearchItem("TCNMPdtUnit");
                oW_Search.ShowDialog();

                if (oW_Search.DialogResult == DialogResult.OK) {
                    otbUnitName.Text = oW_Search.oW_DataSearch.tName;
                    tW_PunCode = oW_Search.oW_DataSearch.tCode;
                }
            } catch (Exception ex) {
                new cLog().C_WRTxLog("wNewPdt", "ocmSchUnit_Click : " + ex.Message);
            } finally {
                oW_Search = null;
            }
        }
        #endregion

        #region Select All
        /// <summary>
        /// Selects all text on click so typing replaces the whole value.
        /// </summary>
        private void otbPrice_Click(object sender, EventArgs e) {
            try {
                otbPrice.SelectAll();
            } catch (Exception ex) {
                new cLog().C_WRTxLog("wNewPdt", "otbPrice_Click : " + ex.Message);
            }
        }
        private void otbCostPrice_Click(object sender, EventArgs e) {
            try {
                otbCostPrice.SelectAll();
            } catch (Exception ex) {
                new cLog().C_WRTxLog("wNewPdt", "otbCostPrice_Click : " + ex.Message);
            }
        }

        private void otbFactor_Click(object sender, EventArgs e) {
            try {
                otbFactor.SelectAll();
            } catch (Exception ex) {
                new cLog().C_WRTxLog("wNewPdt", "otbFactor_Click : " + ex.Message);
            }
        }

        private void otbBarcode_Click(object sender, EventArgs e) {
            try {
                otbBarcode.SelectAll();
            } catch (Exception ex) {
                new cLog().C_WRTxLog("wNewPdt", "otbBarcode_Click : " + ex.Message);
            }
        }

        /// <summary>
        /// Entering the delete column asks to remove the current row, but only for rows flagged
        /// "1", which were added in this form.
        /// </summary>
        private void ogdBar_EnterCell(object sender, EventArgs e) {
            try {
                // Check Is Del
                if (ogdBar.Col != ogdBar.Cols["otbColDel"].Index) {
                    return;
                }
                // Delete ?
                if (ogdBar.GetData(ogdBar.Row, ogdBar.Cols["otbColFlag"].Index).ToString() == "1") {
                    if (new cSP().SP_SHWoMsg(oW_Resource.GetString("tMsgAddPdtDelBar")) == DialogResult.Yes) {
                        // Moves the cursor off the delete column before removing, so the removal
                        // does not land the cursor back on a delete cell.
                        ogdBar.Col = 2;
                        // Removes RowSel, the selected row, then clears the entry and refreshes
                        // the column settings.
                        ogdBar.Rows.Remove(ogdBar.RowSel);
                        W_SETxClearSetBarcode();
                        W_SETxColGrid(ogdBar);
                    }
                }
            } catch (Exception ex) {
                new cLog().C_WRTxLog("wAddPdt", "ogdBar_EnterCell : " + ex.Message);
            } finally {
                // Also runs when the user answers No or an error occurs, so entering the delete
                // cell again fires this check again.
                ogdBar.Col = 2;
            }
        }
        #endregion

        /// <summary>
        /// Records the clicked row. ocmAdd_Click overwrites this row in overwrite mode and skips it
        /// in the price comparison.
        /// </summary>
        private void ogdBar_Click(object sender, EventArgs e) {
            nW_RowSel = ogdBar.RowSel;
        }
    }
}
