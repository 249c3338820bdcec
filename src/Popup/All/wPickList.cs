/*
 * Runs a modal pick dialog over a DataTable that the subclass supplies. The Load event fills
 * oW_Tbl and binds the grid to its DefaultView. Typing rebuilds that view's RowFilter, so the
 * table's rows are never removed. OK, Enter and a double click all go through W_PRCxAccept, which
 * hands the current row to the subclass. Back and Escape set Cancel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TeldeVan.Class;

namespace TeldeVan.Popup.All
{
    /// <summary>
    /// Pick one row of a list: a filter box, a grid of the rows and OK / back. The rows come from
    /// W_GEToData (a DataTable); the filter keeps the rows where any column contains the text.
    /// The subclasses say where the rows come from and what the chosen row sets.
    /// </summary>
    public abstract class wPickList : Form
    {
        protected TextBox otbFilter;
        protected DataGridView ogdList;
        protected Button ocmAccept;
        protected Button ocmBack;
        /// <summary>
        /// Stays null until Load, and stays null if loading throws. W_SETxFilter ignores typing
        /// while it is null.
        /// </summary>
        protected DataTable oW_Tbl;

        /// <summary>
        /// The abstract members are not called here. Data is fetched on Load, after the subclass
        /// constructor has set the fields its query needs.
        /// </summary>
        protected wPickList(string ptTitle)
        {
            Text = ptTitle;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(560, 480);
            otbFilter = new TextBox { Dock = DockStyle.Top };
            ogdList = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            FlowLayoutPanel opnButton = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            ocmAccept = new Button { Text = "OK", Width = 100 };
            ocmBack = new Button { Text = "Back", Width = 100 };
            opnButton.Controls.Add(ocmAccept);
            opnButton.Controls.Add(ocmBack);
            // Added in this order, opnButton docks at the bottom first, otbFilter takes the top,
            // and the grid fills the middle.
            Controls.Add(ogdList);
            Controls.Add(otbFilter);
            Controls.Add(opnButton);
            // Enter presses ocmAccept and Escape presses ocmBack.
            AcceptButton = ocmAccept;
            CancelButton = ocmBack;
            ocmAccept.Click += (s, e) => W_PRCxAccept();
            // Setting DialogResult on a modal form closes it.
            ocmBack.Click += (s, e) => { DialogResult = DialogResult.Cancel; };
            // RowIndex is -1 for the header row, so a double click on the header picks nothing.
            ogdList.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) W_PRCxAccept(); };
            otbFilter.TextChanged += (s, e) => W_SETxFilter();
            Load += (s, e) => W_PRCxLoad();
        }

        /// <summary>Rows of the list.</summary>
        protected abstract DataTable W_GEToData();

        /// <summary>Take the chosen row; true closes the dialog with OK.</summary>
        protected abstract bool W_SETbChosen(DataRow poRow);

        private void W_PRCxLoad()
        {
            try
            {
                // A null table from the subclass becomes an empty one, so the grid binds and the
                // filter finds no columns.
                oW_Tbl = W_GEToData() ?? new DataTable();
                ogdList.DataSource = oW_Tbl.DefaultView;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "W_PRCxLoad : " + oEx.Message, true);
            }
        }

        private void W_SETxFilter()
        {
            if (oW_Tbl == null) return;
            // Doubling quotes keeps the text inside the expression literal, and bracketing [, %
            // and * makes LIKE match them literally. "[" is replaced first so the brackets added
            // later are not escaped again. For example, "50%" becomes "50[%]".
            string tText = otbFilter.Text.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            List<string> atCond = new List<string>();
            foreach (DataColumn oCol in oW_Tbl.Columns)
            {
                // CONVERT lets number and date columns match as text. With columns tCode and tName
                // and text "ab", this yields two LIKE '%ab%' tests joined by OR.
                atCond.Add("CONVERT([" + oCol.ColumnName + "], 'System.String') LIKE '%" + tText + "%'");
            }
            // The escaped text is empty only when the box is empty, and then the filter is cleared
            // to show all rows.
            oW_Tbl.DefaultView.RowFilter = string.IsNullOrEmpty(tText) ? "" : string.Join(" OR ", atCond);
        }

        private void W_PRCxAccept()
        {
            try
            {
                // There is no current row when the list is empty or everything is filtered out.
                if (ogdList.CurrentRow == null) return;
                DataRowView oView = ogdList.CurrentRow.DataBoundItem as DataRowView;
                // A false return keeps the dialog open with no result set.
                if (oView != null && W_SETbChosen(oView.Row))
                {
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "W_PRCxAccept : " + oEx.Message, true);
            }
        }
    }
}
