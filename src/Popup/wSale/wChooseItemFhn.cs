/*
 * A Windows Forms popup that lists the fashion sub-lines (season, fabric, colour, size, quantity)
 * of one sale detail sequence and lets the user either change their quantities (mode 1) or pick
 * lines and quantities to refund (mode 2). The constructor runs in a fixed order: design, then
 * localized text, which creates the resource manager, then data loading, which needs that manager
 * for headers. Rows come from a DataTable bound through a BindingSource, so cell edits write into
 * that table. On Accept, mode 1 writes quantities back with UPDATE statements, and mode 2 rewrites
 * a refund table with DELETE then INSERT. Both modes leave the summed quantity in cW_QtyRfn for
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Resources_String.Local;
using System.Linq;


namespace TeldeVan.Popup.wSale
{
    public class wChooseItemFhn : Form
    {
        /// <summary>
        /// Created in the constructor; the methods shown here create their own cSP instances
        /// instead of reading this one.
        /// </summary>
        cSP oW_SP;
        /// <summary>
        /// Stays null until W_SETxText runs; every header, title and message lookup goes through
        /// it, so any GetString call made before then throws and is logged.
        /// </summary>
        System.Resources.ResourceManager oW_Resource;
        /// <summary>
        /// Detail sequence number (FNXsdSeqNo) passed by the caller; it filters the load query, the
        /// mode 1 UPDATE and the mode 2 DELETE/INSERT.
        /// </summary>
        int nW_DTSeq = 0;
        /// <summary>
        /// Row index of the last data cell clicked with the mouse; header clicks are ignored.
        /// </summary>
        int nW_SelectRow;
        /// <summary>
        /// Holds the loaded DataTable between the DataTable and the grid; Select All clears any
        /// filter on it before walking the rows.
        /// </summary>
        BindingSource oW_GridViewSrc;
        /// <summary>
        /// Result handed back to the caller: mode 1 gives the total of every row's quantity, and
        /// mode 2 gives the total refund quantity of the checked rows. It is reset to zero at the
        /// start of each Accept.
        /// </summary>
        public decimal cW_QtyRfn = 0;
        //1.ChangeQty
        //2.Refund
        int nW_Mode = 0;

        //Constructer
        public wChooseItemFhn(int pnMode, int pnDTSeq, string ptPdtName)
        {
            // Must run first so that every control referenced by the setup methods exists. Each
            // setup method catches and logs its own errors, so a failure in one step does not stop
            // the next.
            InitializeComponent();
            try
            {
                // Must be set before W_SETxText and W_DATxLoadData, because both switch on it; a
                // value other than 1 or 2 leaves the title unchanged and the grid without data.
                nW_Mode = pnMode;
                oW_SP = new cSP();
                nW_DTSeq = pnDTSeq;
                olaPdtName.Text = ptPdtName;
                oW_GridViewSrc = new BindingSource();
                // Must come before the load: W_SETxText creates oW_Resource, which W_DATxLoadData
                // and W_SETxGridColumns need for header and button text.
                W_SETxDesign();
                W_SETxText();
                W_DATxLoadData();
            }
            catch (Exception oEx)
            {
                // This only catches exceptions the called methods did not handle themselves; the
                // form is still constructed and can be shown.
                new cLog().C_WRTxLog("wChooseItemFhn", "wChooseItemFhn : " + oEx.Message, true);
            }
        }

        //Set Design
        void W_SETxDesign()
        {
            try
            {
                // Header panel and both header buttons take the shared dark colour from cVB at
                // runtime, replacing the designer colour.
                opnHD.BackColor = cVB.oVB_ColDark;
                ocmAccept.BackColor = cVB.oVB_ColDark;
                ocmBack.BackColor = cVB.oVB_ColDark;

                // Applies the shared grid formatting before any columns are rebuilt, so later
                // per-column settings in W_SETxGridColumns override it.
                new cSP().SP_SETxSetGridviewFormat(ogdDetail);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChooseItemFhn", "W_SETxDesign : " + oEx.Message, true);
            }
        }

        //Set Label Text
        void W_SETxText()
        {
            try
            {
                // Maps the language setting to a resource set: 1, 4, 5 and 6 each have their own
                // set, and any other value, including an unset 0, falls back to English.
                switch (cVB.nVB_Language)
                {
                    case 1:
                        oW_Resource = new System.Resources.ResourceManager(typeof(resPopup_TH));
                        break;
                    case 4:
                        oW_Resource = new System.Resources.ResourceManager(typeof(resPopup_LAO));
                        break;
                    case 5:
                        oW_Resource = new System.Resources.ResourceManager(typeof(resPopup_VN));
                        break;
                    case 6:
                        oW_Resource = new System.Resources.ResourceManager(typeof(resPopup_KHM));
                        break;
                    default:
                        oW_Resource = new System.Resources.ResourceManager(typeof(resPopup_EN));
                        break;
                }

                // The Select All checkbox only makes sense in refund mode. In mode 1 it is hidden,
                // so its handler, which needs the refund column, is never reached by the user.
                switch (nW_Mode)
                {
                    case 1://Change Qty
                        olaTitleAbout.Text = oW_Resource.GetString("tTitleChangePdtQty");
                        ockSelectAll.Visible = false;
                        break;
                    case 2://Refund
                        olaTitleAbout.Text = oW_Resource.GetString("tTitleChooseItemRef");
                        ockSelectAll.Visible = true;
                        ockSelectAll.Text = oW_Resource.GetString("tSelectAll");
                        break;
                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChooseItemFhn", "W_SETxText : " + oEx.Message, true);
            }
        }

        //Load Data to Form
        void W_DATxLoadData()
        {
            cDatabase oDB = new cDatabase();
            StringBuilder oSql = new StringBuilder();
            DataTable odtData = new DataTable();

            try
            {
                new cLog().C_WRTxLog("wChooseItemFhn", "W_DATxLoadData : Start", cVB.bVB_AlwPrnLog);

                // A single button column instance is built and added in either branch;
                // DataGridViewDisableButtonColumn's cells expose Enabled, which the handlers read
                // and set.
                DataGridViewDisableButtonColumn buttonColumn = new DataGridViewDisableButtonColumn();
                switch (nW_Mode)
                {
                    case 1://Change Qty
                           //Query
                        oSql.Clear();
                        // Change-quantity rows come from the current sale document's fashion
                        // detail table; FNXsfSeqNo is selected so Accept can target each sub-line
                        // in its UPDATE.
                        oSql.AppendLine("SELECT FTSeaName,FTFabName,FTClrName,FTPszName,FCXsdQty,FNXsfSeqNo,FTPdtCode,FTFhnRefCode");
                        oSql.AppendLine("FROM " + cSale.tC_TblSalDTFhn + " with(nolock)");
                        // The document number gets its single quotes doubled, and a null number
                        // becomes an empty string through the "" concatenation. The sequence is an
                        // int, so it is inserted as a number.
                        oSql.AppendLine("WHERE FTXshDocNo = '" + ("" + cVB.tVB_DocNo).Replace("'", "''") + "' AND FNXsdSeqNo = " + nW_DTSeq.ToString());

                        odtData = oDB.C_GEToDataQuery(oSql.ToString());

                        //Clear Grid
                        ogdDetail.Rows.Clear();
                        // Removing the designer columns first lets the grid auto-generate one
                        // column per DataTable field, named after the field. Those are the names
                        // W_SETxGridColumns and the handlers look up.
                        ogdDetail.Columns.Clear();

                        //Set Binding
                        oW_GridViewSrc.DataSource = odtData;
                        ogdDetail.DataSource = oW_GridViewSrc;

                        // Must run after binding, because the bound columns it configures do not
                        // exist until DataSource is set.
                        W_SETxGridColumns();

                        new cLog().C_WRTxLog("wChooseItemFhn", "W_DATxLoadData : start button", cVB.bVB_AlwPrnLog);

                        //Set Button Column
                        buttonColumn.FillWeight = 40;
                        buttonColumn.Name = "ocmEditQtyRfn";
                        buttonColumn.HeaderText = oW_Resource.GetString("tEditQtyRfn");
                        buttonColumn.UseColumnTextForButtonValue = true;
                        buttonColumn.Text = oW_Resource.GetString("tEditQtyRfn");
                        buttonColumn.CellTemplate.Style.BackColor = System.Drawing.Color.White;
                        ogdDetail.Columns.Add(buttonColumn);
                        // Hooking this makes checkbox clicks commit immediately, so
                        // CellContentClick sees the new checked value rather than the old one. It
                        // is attached once per load, and the load runs only from the constructor.
                        ogdDetail.CurrentCellDirtyStateChanged += new EventHandler(ogdDetail_CurrentCellDirtyStateChanged);

                        new cLog().C_WRTxLog("wChooseItemFhn", "W_DATxLoadData : end button", cVB.bVB_AlwPrnLog);


                        break;
                    case 2://Refund
                        oSql.Clear();
                        // Refund rows come from the referenced document's table. FCXsdQty is
                        // selected twice, so the refund quantity FCQtyRfn starts equal to the sold
                        // quantity, e.g. 5 and 5.
                        oSql.AppendLine("SELECT DT.FTSeaName,DT.FTFabName,DT.FTClrName,DT.FTPszName,DT.FCXsdQty, DT.FCXsdQty AS FCQtyRfn,DT.FNXsfSeqNo,DT.FTPdtCode,DT.FTFhnRefCode");
                        oSql.AppendLine("FROM " + cSale.tC_Ref_TblSalDTFhn + " DT with(nolock)");
                        oSql.AppendLine("WHERE DT.FTXshDocNo = '" + ("" + cVB.tVB_RefDocNo).Replace("'", "''") + "' AND DT.FNXsdSeqNo = " + nW_DTSeq.ToString());

                        odtData = oDB.C_GEToDataQuery(oSql.ToString());

                        //Clear Grid
                        ogdDetail.Rows.Clear();
                        ogdDetail.Columns.Clear();

                        //Default ckb Columns
                        DataGridViewCheckBoxColumn buttonColumnChk = new DataGridViewCheckBoxColumn();
                        buttonColumnChk.FillWeight = 20;
                        buttonColumnChk.Name = ockTitleChoose.Name;
                        buttonColumnChk.CellTemplate.Style.BackColor = System.Drawing.Color.White;
                        // A bool value type lets Convert.ToBoolean read the cell; an untouched
                        // cell's value converts to false.
                        buttonColumnChk.ValueType = typeof(bool);
                        ogdDetail.Columns.Add(buttonColumnChk);

                        //Set Binding
                        oW_GridViewSrc.DataSource = odtData;
                        ogdDetail.DataSource = oW_GridViewSrc;

                        W_SETxGridColumns();


                        new cLog().C_WRTxLog("wChooseItemFhn", "W_DATxLoadData : start button", cVB.bVB_AlwPrnLog);

                        //Set Button Column
                        buttonColumn.FillWeight = 40;
                        buttonColumn.Name = "ocmEditQtyRfn";
                        buttonColumn.HeaderText = oW_Resource.GetString("tEditQtyRfn");
                        buttonColumn.UseColumnTextForButtonValue = true;
                        buttonColumn.Text = oW_Resource.GetString("tEditQtyRfn");
                        buttonColumn.CellTemplate.Style.BackColor = System.Drawing.Color.White;
                        ogdDetail.Columns.Add(buttonColumn);
                        ogdDetail.CurrentCellDirtyStateChanged += new EventHandler(ogdDetail_CurrentCellDirtyStateChanged);

                        new cLog().C_WRTxLog("wChooseItemFhn", "W_DATxLoadData : end button", cVB.bVB_AlwPrnLog);

                        break;
                }

                new cLog().C_WRTxLog("wChooseItemFhn", "W_DATxLoadData : End", cVB.bVB_AlwPrnLog);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChooseItemFhn", "W_DATxLoadData : " + oEx.Message, true);
            }
            finally
            {
                // These only drop local references; no connection or table is explicitly closed
                // here.
                oDB = null;
                oSql = null;
            }

        }

        void W_SETxGridColumns()
        {
            try
            {
                switch (nW_Mode)
                {
                    case 1:
                        // Product code, reference code and sub-line sequence stay in the bound
                        // table for Accept but are hidden from the user.
                        ogdDetail.Columns["FTPdtCode"].Visible = false;
                        ogdDetail.Columns["FTFhnRefCode"].Visible = false;
                        ogdDetail.Columns["FNXsfSeqNo"].Visible = false;

                        //Set KEY COLUMN 
                        ogdDetail.Columns["FTSeaName"].FillWeight = 50;
                        ogdDetail.Columns["FTFabName"].FillWeight = 50;
                        ogdDetail.Columns["FTClrName"].FillWeight = 50;
                        ogdDetail.Columns["FTPszName"].FillWeight = 50;
                        ogdDetail.Columns["FCXsdQty"].FillWeight = 34;

                        //Set HEADER TEXT
                        ogdDetail.Columns["FTSeaName"].HeaderText = oW_Resource.GetString("tTitleSeason");
                        ogdDetail.Columns["FTFabName"].HeaderText = oW_Resource.GetString("tTitleFabric");
                        ogdDetail.Columns["FTClrName"].HeaderText = oW_Resource.GetString("tTitleColor");
                        ogdDetail.Columns["FTPszName"].HeaderText = oW_Resource.GetString("tTitleSize");
                        ogdDetail.Columns["FCXsdQty"].HeaderText = oW_Resource.GetString("tRdColQty");

                        //Set REDONLY COLUMN
                        ogdDetail.Columns["FTSeaName"].ReadOnly = true;
                        ogdDetail.Columns["FTFabName"].ReadOnly = true;
                        ogdDetail.Columns["FTClrName"].ReadOnly = true;
                        ogdDetail.Columns["FTPszName"].ReadOnly = true;
                        // Quantity is read-only in the grid; in mode 1 it is changed only through
                        // the wChangePdtQty popup.
                        ogdDetail.Columns["FCXsdQty"].ReadOnly = true;

                        //Set SORT COLUMN
                        ogdDetail.Columns["FTSeaName"].SortMode = DataGridViewColumnSortMode.NotSortable;
                        ogdDetail.Columns["FTFabName"].SortMode = DataGridViewColumnSortMode.NotSortable;
                        ogdDetail.Columns["FTClrName"].SortMode = DataGridViewColumnSortMode.NotSortable;
                        ogdDetail.Columns["FTPszName"].SortMode = DataGridViewColumnSortMode.NotSortable;
                        ogdDetail.Columns["FCXsdQty"].SortMode = DataGridViewColumnSortMode.NotSortable;

                        //Set Number Format
                        ogdDetail.Columns["FCXsdQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        // Builds the number format from the configured decimal count. With
                        // nVB_DecShow = 2 it is "###,###,##0.00", so 1234.5 shows as "1,234.50"
                        // and 0 as "0.00".
                        ogdDetail.Columns["FCXsdQty"].DefaultCellStyle.Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);

                        ogdDetail.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        break;
                    case 2:
                        ogdDetail.Columns["FTPdtCode"].Visible = false;
                        ogdDetail.Columns["FTFhnRefCode"].Visible = false;
                        ogdDetail.Columns["FNXsfSeqNo"].Visible = false;

                        //Set KEY COLUMN 
                        ogdDetail.Columns["FTSeaName"].FillWeight = 50;
                        ogdDetail.Columns["FTFabName"].FillWeight = 50;
                        ogdDetail.Columns["FTClrName"].FillWeight = 50;
                        ogdDetail.Columns["FTPszName"].FillWeight = 50;
                        ogdDetail.Columns["FCXsdQty"].FillWeight = 34;
                        // Refund-mode weights: four text columns at 50, two quantities at 34,
                        // checkbox 20, button 40, giving a total of 328, so each quantity column
                        // gets about 10% of the width.
                        ogdDetail.Columns["FCQtyRfn"].FillWeight = 34;

                        //Set HEADER TEXT
                        ogdDetail.Columns["FTSeaName"].HeaderText = oW_Resource.GetString("tTitleSeason");
                        ogdDetail.Columns["FTFabName"].HeaderText = oW_Resource.GetString("tTitleFabric");
                        ogdDetail.Columns["FTClrName"].HeaderText = oW_Resource.GetString("tTitleColor");
                        ogdDetail.Columns["FTPszName"].HeaderText = oW_Resource.GetString("tTitleSize");
                        ogdDetail.Columns["FCQtyRfn"].HeaderText = oW_Resource.GetString("tQtyRfn");
                        // The checkbox column was added by name in W_DATxLoadData, and it is found
                        // here by the designer column's name, which is the same string.
                        ogdDetail.Columns[ockTitleChoose.Name].HeaderText = oW_Resource.GetString("tChoose");
                        ogdDetail.Columns["FCXsdQty"].HeaderText = oW_Resource.GetString("tQty");

                        //Set REDONLY COLUMN
                        ogdDetail.Columns["FTSeaName"].ReadOnly = true;
                        ogdDetail.Columns["FTFabName"].ReadOnly = true;
                        ogdDetail.Columns["FTClrName"].ReadOnly = true;
                        ogdDetail.Columns["FTPszName"].ReadOnly = true;
                        ogdDetail.Columns["FCXsdQty"].ReadOnly = true;
                        // Refund quantity is read-only; it changes only through the edit-button
                        // popup, Select All, or the reset rules in CellContentClick.
                        ogdDetail.Columns["FCQtyRfn"].ReadOnly = true;

                        //Set SORT COLUMN
                        ogdDetail.Columns["FTSeaName"].SortMode = DataGridViewColumnSortMode.NotSortable;
                        ogdDetail.Columns["FTFabName"].SortMode = DataGridViewColumnSortMode.NotSortable;
                        ogdDetail.Columns["FTClrName"].SortMode = DataGridViewColumnSortMode.NotSortable;
                        ogdDetail.Columns["FTPszName"].SortMode = DataGridViewColumnSortMode.NotSortable;
                        ogdDetail.Columns["FCXsdQty"].SortMode = DataGridViewColumnSortMode.NotSortable;
                        ogdDetail.Columns["FCQtyRfn"].SortMode = DataGridViewColumnSortMode.NotSortable;
                        ogdDetail.Columns[ockTitleChoose.Name].SortMode = DataGridViewColumnSortMode.NotSortable;

                        //Set Number Format
                        ogdDetail.Columns["FCXsdQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        ogdDetail.Columns["FCQtyRfn"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        ogdDetail.Columns["FCXsdQty"].DefaultCellStyle.Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                        ogdDetail.Columns["FCQtyRfn"].DefaultCellStyle.Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);

                        ogdDetail.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        break;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChooseItemFhn", "W_SETxGridColumns : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// A checkbox cell becomes dirty on click but normally commits only when focus leaves it.
        /// Committing here updates its Value at once, which the click handler and Accept rely on.
        /// </summary>
        private void ogdDetail_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (ogdDetail.IsCurrentCellDirty)
                {
                    ogdDetail.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChooseItemFhn", "ogdDetail_CurrentCellDirtyStateChanged : " + oEx.Message, true);
            }
        }

        private void ocmBack_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChooseItemFhn", "ocmBack_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Disposes the form when it closes. Callers that read cW_QtyRfn or the grid after
        /// ShowDialog are reading fields of a disposed form.
        /// </summary>
        private void wChooseItemFhn_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                this.Dispose();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChooseItemFhn", "ocmBack_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Writing cells of bound columns writes into the underlying DataTable rows. With a filter
        /// removed, every loaded row is visible and touched.
        /// </summary>
        private void ockSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                oW_GridViewSrc.RemoveFilter();
                foreach (DataGridViewRow item in ogdDetail.Rows)
                {
                    // Selecting or clearing all resets each refund quantity to the full sold
                    // quantity, discarding earlier partial entries; e.g. a row at 2 of 5 goes back
                    // to 5.
                    item.Cells["FCQtyRfn"].Value = Convert.ToDecimal(item.Cells["FCXsdQty"].Value.ToString());
                    // The cast needs the grid built in refund mode. In mode 1 this column and
                    // FCQtyRfn do not exist, and the handler throws and logs.
                    DataGridViewCheckBoxCell cellChk = (DataGridViewCheckBoxCell)item.Cells["ockTitleChoose"];
                    cellChk.Value = ockSelectAll.Checked;
                    DataGridViewDisableButtonCell cell = (DataGridViewDisableButtonCell)item.Cells["ocmEditQtyRfn"];
                    cell.Enabled = false;
                    ogdDetail.Invalidate();
                }
                // The second pass leaves each row's edit button enabled exactly when Select All is
                // checked, matching the per-row rule in CellContentClick.
                foreach (DataGridViewRow item in ogdDetail.Rows)
                {
                    DataGridViewDisableButtonCell cell = (DataGridViewDisableButtonCell)item.Cells["ocmEditQtyRfn"];
                    cell.Enabled = ockSelectAll.Checked;
                    ogdDetail.Invalidate();
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChooseItemFhn", "ockSelectAll_CheckedChanged : " + oEx.Message, true);
            }
        }

        private void wChooseItemFhn_Shown(object sender, EventArgs e)
        {
            try
            {
                // Nothing is checked yet when the form appears, so every edit button starts
                // disabled. Invalidate repaints because the disabled state is drawn by the custom
                // cell.
                if (nW_Mode == 2)
                {
                    for (int i = 0; i < ogdDetail.Rows.Count; i++)
                    {
                        DataGridViewDisableButtonCell CellChk = (DataGridViewDisableButtonCell)ogdDetail.Rows[i].Cells["ocmEditQtyRfn"];
                        CellChk.Enabled = false;
                        // Commits any pending checkbox edit; with no dirty cell it does nothing.
                        ogdDetail_CurrentCellDirtyStateChanged(ogdDetail, new EventArgs());
                        ogdDetail.Invalidate();
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChooseItemFhn", "ockSelectAll_CheckedChanged : " + oEx.Message, true);
            }
        }

        private void ogdDetail_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Disabling the grid blocks further clicks while a popup is open; the finally
                // block re-enables it on every exit path, including the early returns.
                if (ogdDetail.CurrentRow == null) return;

                ogdDetail.Enabled = false;

                // Created on every click, though only the refund edit branch shows it.
                wEnterAmount oInput = new wEnterAmount(2);

                switch (nW_Mode)
                {
                    case 1:
                        // Mode 1 only reacts to the edit button; clicks on other columns fall
                        // through with no effect.
                        if (ogdDetail.Columns["ocmEditQtyRfn"] != null && e.ColumnIndex == ogdDetail.Columns["ocmEditQtyRfn"].Index)
                        {
                            //Check Enable
                            DataGridViewDisableButtonCell CellEdit = (DataGridViewDisableButtonCell)ogdDetail.CurrentRow.Cells["ocmEditQtyRfn"];
                            if (CellEdit.Enabled == false) return;

                            // The current quantity goes to wChangePdtQty through the shared static
                            // cSale.cC_DTQty, and the edited value comes back the same way only
                            // when the popup returns OK.
                            cSale.cC_DTQty = Convert.ToDecimal(ogdDetail.CurrentRow.Cells["FCXsdQty"].Value);
                            //Popup
                            if (new wChangePdtQty(1).ShowDialog() == DialogResult.OK)
                            {
                                // Writes into the bound DataTable only; nothing is saved to the
                                // database until Accept.
                                ogdDetail.CurrentRow.Cells["FCXsdQty"].Value = cSale.cC_DTQty;
                            }
                        }
                        break;
                    case 2:
                        // Thanks to the immediate commit, the checkbox value read here is the
                        // state after the click. Checking a row enables its edit button, and
                        // unchecking disables it.
                        if (ogdDetail.Columns["ockTitleChoose"] != null && e.ColumnIndex == ogdDetail.Columns["ockTitleChoose"].Index)
                        {
                            DataGridViewRow row = ogdDetail.Rows[e.RowIndex];

                            DataGridViewDisableButtonCell oDisCell = (DataGridViewDisableButtonCell)row.Cells["ocmEditQtyRfn"];
                            // This uses e.RowIndex, while the edit branch below uses CurrentRow;
                            // both point to the clicked row because the click makes that cell
                            // current.
                            oDisCell.Enabled = Convert.ToBoolean(((DataGridViewCheckBoxCell)row.Cells[ockTitleChoose.Name]).Value);
                        }
                        if (ogdDetail.Columns["ocmEditQtyRfn"] != null && e.ColumnIndex == ogdDetail.Columns["ocmEditQtyRfn"].Index)
                        {
                            //Check Enable
                            DataGridViewDisableButtonCell CellEdit = (DataGridViewDisableButtonCell)ogdDetail.CurrentRow.Cells["ocmEditQtyRfn"];
                            if (CellEdit.Enabled == false) return;

                            // Text that is not a number makes Convert.ToDecimal throw. The error
                            // is logged and the row's values stay as they were.
                            oInput.ShowDialog();

                            //Check Input Null
                            if (!string.IsNullOrEmpty(oInput.otbAmount.Text))
                            {
                                //Check Qty
                                if (Convert.ToDecimal(oInput.otbAmount.Text) <= Convert.ToDecimal(ogdDetail.CurrentRow.Cells["FCXsdQty"].Value))
                                {
                                    ogdDetail.CurrentRow.Cells["FCQtyRfn"].Value = Convert.ToDecimal(oInput.otbAmount.Text);

                                    // Zero means "do not refund this line": the quantity goes back
                                    // to full and the row is excluded from the INSERT in Accept.
                                    if (Convert.ToDecimal(oInput.otbAmount.Text) == 0)
                                    {
                                        ogdDetail.CurrentRow.Cells["FCQtyRfn"].Value = Convert.ToDecimal(ogdDetail.CurrentRow.Cells["FCXsdQty"].Value);
                                        ogdDetail.CurrentRow.Cells[ockTitleChoose.Name].Value = false;
                                        return;
                                    }
                                }
                                else
                                {
                                    //Set Qty
                                    new cSP().SP_SHWxMsg(oW_Resource.GetString("tMsgErrQtyRfn"),
                                        2, null, "");

                                    // After the error message the row falls through and is still
                                    // checked below, with its full quantity.
                                    ogdDetail.CurrentRow.Cells["FCQtyRfn"].Value = Convert.ToDecimal(ogdDetail.CurrentRow.Cells["FCXsdQty"].Value);
                                }
                                // Any accepted or corrected non-zero entry marks the row for
                                // refund; an empty entry skips this and changes nothing.
                                ogdDetail.CurrentRow.Cells[ockTitleChoose.Name].Value = true;
                            }
                            oInput.Dispose();
                        }
                        break;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChooseItemFhn", "ogdDetail_CellContentClick : " + oEx.Message, true);
            }
            finally
            {
                ogdDetail.Enabled = true;
            }
        }

        private void ogdDetail_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Header cells report index -1; returning keeps nW_SelectRow a valid data row
                // index.
                if (e.ColumnIndex < 0) return;

                if (e.RowIndex < 0) return;

                nW_SelectRow = e.RowIndex;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChooseItemFhn", "ogdDetail_CellMouseClick : " + oEx.Message, true);
            }
        }

        private void ocmAccept_Click(object sender, EventArgs e)
        {
            cDatabase oDB = new cDatabase();
            StringBuilder oSql = new StringBuilder();
            int nCountChk = 0;

            try
            {
                new cLog().C_WRTxLog("wChooseItemRef", "ocmAccept_Click : start", cVB.bVB_AlwPrnLog);
                // With no rows, nothing is written, cW_QtyRfn stays at its last value, and the
                // form still closes with OK.
                if (ogdDetail.Rows.Count > 0)
                {
                    switch (nW_Mode)
                    {
                        case 1:
                            cW_QtyRfn = 0;
                            oSql.Clear();

                            //Update Table
                            foreach (DataGridViewRow item in ogdDetail.Rows)
                            {
                                // All UPDATEs go into one batch that runs in a single call. Each
                                // row sets both the quantity and FCXsdQtyLef to the grid value for
                                // its FNXsfSeqNo.
                                oSql.AppendLine("UPDATE " + cSale.tC_TblSalDTFhn);
                                oSql.AppendLine("SET FCXsdQty = " + Convert.ToDecimal(item.Cells["FCXsdQty"].Value));
                                oSql.AppendLine(",FCXsdQtyLef =  " + Convert.ToDecimal(item.Cells["FCXsdQty"].Value));
                                oSql.AppendLine("WHERE FTXshDocNo = '" + ("" + cVB.tVB_DocNo).Replace("'", "''") + "' AND FNXsdSeqNo = " + nW_DTSeq.ToString());
                                oSql.AppendLine("AND FNXsfSeqNo = " + Convert.ToInt32(item.Cells["FNXsfSeqNo"].Value));
                                // Sums every row, not only changed ones; rows of 2 and 3 give
                                // cW_QtyRfn = 5, which is also copied to cSale.cC_DTQty for the
                                // caller.
                                cW_QtyRfn += Convert.ToDecimal(item.Cells["FCXsdQty"].Value);
                            }
                            oDB.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                            cSale.cC_DTQty = cW_QtyRfn;

                            break;
                        case 2:
                            new cLog().C_WRTxLog("wChooseItemFhn", "ocmAccept_Click : start check select", cVB.bVB_AlwPrnLog);
                            cW_QtyRfn = 0;
                            nCountChk = 0;
                            oSql.Clear();
                            // Clears earlier refund picks for this detail sequence before
                            // inserting the new set. The filter uses FNXsdSeqNo only, with no
                            // document number.
                            oSql.AppendLine("DELETE FROM " + cSale.tC_TblRefFhn);
                            oSql.AppendLine("WHERE FNXsdSeqNo = " + nW_DTSeq.ToString());
                            oDB.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                            oSql.Clear();
                            oSql.AppendLine("INSERT INTO " + cSale.tC_TblRefFhn + "(FNXsdSeqNo,FNXsfSeqNo,FCXsdQty)");
                            foreach (DataGridViewRow item in ogdDetail.Rows)
                            {
                                // Only checked rows are inserted and counted; the refund quantity
                                // comes from FCQtyRfn, which may be less than the sold quantity.
                                if (Convert.ToBoolean(item.Cells[ockTitleChoose.Name].Value) == true)
                                {
                                    nCountChk++;
                                    oSql.AppendLine((nCountChk == 1 ? "VALUES (" : ",(") + nW_DTSeq.ToString() + "," + Convert.ToInt32(item.Cells["FNXsfSeqNo"].Value) + "," + Convert.ToDecimal(item.Cells["FCQtyRfn"].Value) + ")");
                                    cW_QtyRfn += Convert.ToDecimal(item.Cells["FCQtyRfn"].Value);
                                }
                            }
                            // With no checked rows the INSERT is skipped and the form stays open
                            // without a result. The DELETE above has already run by then.
                            if (nCountChk > 0)
                            {
                                oDB.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                            }
                            else { return; }

                            new cLog().C_WRTxLog("wChooseItemFhn", "ocmAccept_Click : end check select", cVB.bVB_AlwPrnLog);

                            if (nCountChk == 0) { return; }

                            new cLog().C_WRTxLog("wChooseItemFhn", "ocmAccept_Click : start W_PRCxRefund", cVB.bVB_AlwPrnLog);

                            break;
                    }
                }

                //Back
                DialogResult = DialogResult.OK;
                // DialogResult is set before Close, so ShowDialog returns OK to the caller. Error
                // paths skip this, and the form stays open.
                Close();

                new cLog().C_WRTxLog("wChooseItemFhn", "ocmAccept_Click : End", cVB.bVB_AlwPrnLog);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChooseItemFhn", "ocmAccept_Click " + oEx.Message, true);
            }
            finally
            {
                oSql = null;
                oDB = null;
            }
        }

        /// <summary>
        /// Designer layout. Its grid columns are removed by Columns.Clear in W_DATxLoadData and
        /// replaced by bound columns; only ockTitleChoose's Name is still used afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            this.opnPage = new System.Windows.Forms.Panel();
            this.opnContent = new System.Windows.Forms.Panel();
            this.olaPdtName = new System.Windows.Forms.Label();
            this.ogdDetail = new System.Windows.Forms.DataGridView();
            this.ockTitleChoose = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.otbTitleSeason = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.otbTitleFabric = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.otbTitleColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.otbTitleSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.otbTitleQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.otbTitleQtyRfn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ockSelectAll = new System.Windows.Forms.CheckBox();
            this.opnHD = new System.Windows.Forms.Panel();
            this.ocmBack = new System.Windows.Forms.Button();
            this.olaTitleAbout = new System.Windows.Forms.Label();
            this.ocmAccept = new System.Windows.Forms.Button();
            this.opnPage.SuspendLayout();
            this.opnContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdDetail)).BeginInit();
            this.opnHD.SuspendLayout();
            this.SuspendLayout();
            // 
            // opnPage
            // 
            this.opnPage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.opnPage.BackColor = System.Drawing.Color.White;
            this.opnPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.opnPage.Controls.Add(this.opnContent);
            this.opnPage.Controls.Add(this.opnHD);
            this.opnPage.Location = new System.Drawing.Point(0, 0);
            this.opnPage.Name = "opnPage";
            this.opnPage.Padding = new System.Windows.Forms.Padding(1);
            this.opnPage.Size = new System.Drawing.Size(906, 450);
            this.opnPage.TabIndex = 2;
            // 
            // opnContent
            // 
            this.opnContent.Controls.Add(this.olaPdtName);
            this.opnContent.Controls.Add(this.ogdDetail);
            this.opnContent.Controls.Add(this.ockSelectAll);
            this.opnContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnContent.Location = new System.Drawing.Point(1, 51);
            this.opnContent.Name = "opnContent";
            this.opnContent.Padding = new System.Windows.Forms.Padding(20);
            this.opnContent.Size = new System.Drawing.Size(902, 396);
            this.opnContent.TabIndex = 26;
            // 
            // olaPdtName
            // 
            this.olaPdtName.AutoSize = true;
            this.olaPdtName.Dock = System.Windows.Forms.DockStyle.Top;
            this.olaPdtName.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Bold);
            this.olaPdtName.Location = new System.Drawing.Point(20, 20);
            this.olaPdtName.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.olaPdtName.Name = "olaPdtName";
            this.olaPdtName.Size = new System.Drawing.Size(93, 25);
            this.olaPdtName.TabIndex = 36;
            this.olaPdtName.Text = "PdtName";
            this.olaPdtName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ogdDetail
            // 
            this.ogdDetail.AllowUserToAddRows = false;
            this.ogdDetail.AllowUserToDeleteRows = false;
            this.ogdDetail.AllowUserToResizeColumns = false;
            this.ogdDetail.AllowUserToResizeRows = false;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ogdDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
            this.ogdDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ogdDetail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ogdDetail.BackgroundColor = System.Drawing.Color.White;
            this.ogdDetail.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ogdDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.ogdDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ogdDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ockTitleChoose,
            this.otbTitleSeason,
            this.otbTitleFabric,
            this.otbTitleColor,
            this.otbTitleSize,
            this.otbTitleQty,
            this.otbTitleQtyRfn});
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.GrayText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ogdDetail.DefaultCellStyle = dataGridViewCellStyle15;
            this.ogdDetail.EnableHeadersVisualStyles = false;
            this.ogdDetail.GridColor = System.Drawing.Color.Gainsboro;
            this.ogdDetail.Location = new System.Drawing.Point(20, 53);
            this.ogdDetail.MultiSelect = false;
            this.ogdDetail.Name = "ogdDetail";
            this.ogdDetail.RowHeadersVisible = false;
            this.ogdDetail.RowTemplate.Height = 40;
            this.ogdDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.ogdDetail.ShowCellErrors = false;
            this.ogdDetail.ShowCellToolTips = false;
            this.ogdDetail.ShowEditingIcon = false;
            this.ogdDetail.ShowRowErrors = false;
            this.ogdDetail.Size = new System.Drawing.Size(862, 294);
            this.ogdDetail.TabIndex = 26;
            this.ogdDetail.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ogdDetail_CellContentClick);
            this.ogdDetail.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ogdDetail_CellMouseClick);
            // 
            // ockTitleChoose
            // 
            this.ockTitleChoose.FillWeight = 20.55514F;
            this.ockTitleChoose.HeaderText = "";
            this.ockTitleChoose.Name = "ockTitleChoose";
            this.ockTitleChoose.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // otbTitleSeason
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.otbTitleSeason.DefaultCellStyle = dataGridViewCellStyle16;
            this.otbTitleSeason.FillWeight = 20F;
            this.otbTitleSeason.HeaderText = "Season";
            this.otbTitleSeason.Name = "otbTitleSeason";
            this.otbTitleSeason.ReadOnly = true;
            this.otbTitleSeason.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.otbTitleSeason.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.otbTitleSeason.Visible = false;
            // 
            // otbTitleFabric
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.otbTitleFabric.DefaultCellStyle = dataGridViewCellStyle17;
            this.otbTitleFabric.FillWeight = 47.96198F;
            this.otbTitleFabric.HeaderText = "Fabric";
            this.otbTitleFabric.Name = "otbTitleFabric";
            this.otbTitleFabric.ReadOnly = true;
            this.otbTitleFabric.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.otbTitleFabric.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // otbTitleColor
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.otbTitleColor.DefaultCellStyle = dataGridViewCellStyle18;
            this.otbTitleColor.FillWeight = 68.51712F;
            this.otbTitleColor.HeaderText = "Color";
            this.otbTitleColor.Name = "otbTitleColor";
            this.otbTitleColor.ReadOnly = true;
            this.otbTitleColor.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.otbTitleColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // otbTitleSize
            // 
            this.otbTitleSize.FillWeight = 47.96198F;
            this.otbTitleSize.HeaderText = "Size";
            this.otbTitleSize.Name = "otbTitleSize";
            this.otbTitleSize.ReadOnly = true;
            this.otbTitleSize.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.otbTitleSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // otbTitleQty
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.otbTitleQty.DefaultCellStyle = dataGridViewCellStyle19;
            this.otbTitleQty.FillWeight = 34.25856F;
            this.otbTitleQty.HeaderText = "Qty";
            this.otbTitleQty.Name = "otbTitleQty";
            this.otbTitleQty.ReadOnly = true;
            this.otbTitleQty.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.otbTitleQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // otbTitleQtyRfn
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.otbTitleQtyRfn.DefaultCellStyle = dataGridViewCellStyle20;
            this.otbTitleQtyRfn.FillWeight = 34.25856F;
            this.otbTitleQtyRfn.HeaderText = "QtyRefund";
            this.otbTitleQtyRfn.Name = "otbTitleQtyRfn";
            this.otbTitleQtyRfn.ReadOnly = true;
            this.otbTitleQtyRfn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.otbTitleQtyRfn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ockSelectAll
            // 
            this.ockSelectAll.AutoSize = true;
            this.ockSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.ockSelectAll.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ockSelectAll.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.ockSelectAll.Location = new System.Drawing.Point(20, 353);
            this.ockSelectAll.Name = "ockSelectAll";
            this.ockSelectAll.Size = new System.Drawing.Size(862, 23);
            this.ockSelectAll.TabIndex = 25;
            this.ockSelectAll.Text = "Select all";
            this.ockSelectAll.UseVisualStyleBackColor = false;
            this.ockSelectAll.CheckedChanged += new System.EventHandler(this.ockSelectAll_CheckedChanged);
            // 
            // opnHD
            // 
            this.opnHD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.opnHD.Controls.Add(this.ocmBack);
            this.opnHD.Controls.Add(this.olaTitleAbout);
            this.opnHD.Controls.Add(this.ocmAccept);
            this.opnHD.Dock = System.Windows.Forms.DockStyle.Top;
            this.opnHD.Location = new System.Drawing.Point(1, 1);
            this.opnHD.Name = "opnHD";
            this.opnHD.Size = new System.Drawing.Size(902, 50);
            this.opnHD.TabIndex = 1;
            // 
            // ocmBack
            // 
            this.ocmBack.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ocmBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ocmBack.FlatAppearance.BorderSize = 0;
            this.ocmBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmBack.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.ocmBack.ForeColor = System.Drawing.Color.White;
            this.ocmBack.Image = global::TeldeVan.Properties.Resources.BackW_32;
            this.ocmBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ocmBack.Location = new System.Drawing.Point(0, 0);
            this.ocmBack.Margin = new System.Windows.Forms.Padding(0);
            this.ocmBack.Name = "ocmBack";
            this.ocmBack.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.ocmBack.Size = new System.Drawing.Size(50, 50);
            this.ocmBack.TabIndex = 6;
            this.ocmBack.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ocmBack.UseVisualStyleBackColor = false;
            this.ocmBack.Click += new System.EventHandler(this.ocmBack_Click);
            // 
            // olaTitleAbout
            // 
            this.olaTitleAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olaTitleAbout.BackColor = System.Drawing.Color.Transparent;
            this.olaTitleAbout.Font = new System.Drawing.Font("Segoe UI Light", 16F, System.Drawing.FontStyle.Bold);
            this.olaTitleAbout.ForeColor = System.Drawing.Color.White;
            this.olaTitleAbout.Location = new System.Drawing.Point(50, 0);
            this.olaTitleAbout.Name = "olaTitleAbout";
            this.olaTitleAbout.Size = new System.Drawing.Size(514, 50);
            this.olaTitleAbout.TabIndex = 9;
            this.olaTitleAbout.Text = "Choose item for refund";
            this.olaTitleAbout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ocmAccept
            // 
            this.ocmAccept.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ocmAccept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.ocmAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ocmAccept.FlatAppearance.BorderSize = 0;
            this.ocmAccept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmAccept.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.ocmAccept.ForeColor = System.Drawing.Color.White;
            this.ocmAccept.Image = global::TeldeVan.Properties.Resources.Accept_32;
            this.ocmAccept.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ocmAccept.Location = new System.Drawing.Point(856, 0);
            this.ocmAccept.Margin = new System.Windows.Forms.Padding(0);
            this.ocmAccept.Name = "ocmAccept";
            this.ocmAccept.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.ocmAccept.Size = new System.Drawing.Size(50, 50);
            this.ocmAccept.TabIndex = 8;
            this.ocmAccept.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ocmAccept.UseVisualStyleBackColor = false;
            this.ocmAccept.Click += new System.EventHandler(this.ocmAccept_Click);
            // 
            // wChooseItemFhn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(906, 450);
            this.Controls.Add(this.opnPage);
            this.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "wChooseItemFhn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "wChooseItemFhn";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.wChooseItemFhn_FormClosing);
            this.Shown += new System.EventHandler(this.wChooseItemFhn_Shown);
            this.opnPage.ResumeLayout(false);
            this.opnContent.ResumeLayout(false);
            this.opnContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ogdDetail)).EndInit();
            this.opnHD.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Disposes the designer component container when it is set, then lets the base Form
        /// dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel opnPage;
        private System.Windows.Forms.Panel opnContent;
        private System.Windows.Forms.CheckBox ockSelectAll;
        private System.Windows.Forms.Panel opnHD;
        private System.Windows.Forms.Button ocmBack;
        private System.Windows.Forms.Label olaTitleAbout;
        private System.Windows.Forms.Button ocmAccept;
        /// <summary>
        /// Public, so code holding the form can read the grid rows; their values mirror the bound
        /// DataTable.
        /// </summary>
        public System.Windows.Forms.DataGridView ogdDetail;
        private System.Windows.Forms.Label olaPdtName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ockTitleChoose;
        private System.Windows.Forms.DataGridViewTextBoxColumn otbTitleSeason;
        private System.Windows.Forms.DataGridViewTextBoxColumn otbTitleFabric;
        private System.Windows.Forms.DataGridViewTextBoxColumn otbTitleColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn otbTitleSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn otbTitleQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn otbTitleQtyRfn;
    }
}
