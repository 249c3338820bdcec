/*
 * Shows a popup list for one of three modes, picked by the table-name string passed to the
 * constructor: "TSDTSet" (product-set lines), "WHTAX" (withholding-tax documents) and
 * "ReferRcvDep" (receive-deposit documents). The constructor stores that name first, then calls
 * W_SETxDesign, W_SETxText and W_DATxLoadData in that order, and each of them switches on
 * tW_TableName. W_DATxLoadData builds SQL for the mode, queries it into oW_TblData, binds the grid
 * and formats the columns through W_SETxColGrid. Searching filters oW_TblData in memory through a
 * DataView. Accepting writes the chosen row's values into static members of cPayment and cVB, or
 * keeps a row index in nW_RowSelect, and then sets DialogResult to OK.
 */
using TeldeVan.Class;
using TeldeVan.Models.Webservice.Required.RevDeposit;
using C1.Win.C1FlexGrid;
using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace TeldeVan.Popup.All
{
    public partial class wShowTable : Form
    {
        #region "Attribute"

        /// <summary>
        /// <c>oW_Resource</c> Resource String.
        /// </summary>
        private ResourceManager oW_Resource;

        /// <summary>
        /// <c>oW_SP</c> Class Stored Procedure.
        /// </summary>
        private cSP oW_SP;

        /// <summary>
        /// <c>oW_TblData</c> Table Data.
        /// </summary>
        public DataTable oW_TblData;

        /// <summary>
        /// <c>tW_TableName</c> Table ชือ.
        /// </summary>
        private string tW_TableName;

        /// <summary>
        /// <c>tW_Para</c> Parameter.
        /// </summary>
        private string tW_Para;

        /// <summary>
        /// <c>aW_Para</c> Parameter.
        /// </summary>
        private string[] aW_Para;

        /// <summary>
        /// <c>rtDocNo</c> เลขที่เอกสาร.
        /// </summary>
        public string rtDocNo { get; set; }

        /// <summary>
        /// <c>oW_SyncDoc</c> Table Sync.
        /// </summary>
        public cSyncDoc oW_SyncDoc;

        #endregion

        /// <summary>
        /// <c>nW_RowSelect</c> แถวที่เลือก.
        /// </summary>
        public int nW_RowSelect = 1;

        #region Contructor
        /// <summary>
        /// Contructor คลาส wShowTable
        /// </summary>
        public wShowTable(string ptTableName, string ptPara = "")
        {
            // Init Compont.
            this.InitializeComponent();

            // Every step sits inside one try, so an exception in any of them is logged and the
            // form is still constructed. Whatever the failing step had not yet set up, such as the
            // title, the column formatting or the data, is simply left undone.
            try
            {
                // Init Class StoreProcedure.
                this.oW_SP = new cSP();

                // Variable Global Table Name.
                this.tW_TableName = ptTableName;

                // Variable Global Para.
                this.tW_Para = ptPara;

                // Set Design.
                this.W_SETxDesign();

                // Set Text.
                this.W_SETxText();

                // Load Data Table.
                this.W_DATxLoadData();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wShowTable", "wShowTable " + oEx.Message, true);
            }
        }
        #endregion

        #region "Method/Function"

        #region ลำดับควบคุมการทำงานโดยรวม

        #region ออกแบบหน้าจอ
        /// <summary>
        /// ออกแบบหน้าจอ
        /// </summary>
        private void W_SETxDesign()
        {
            try
            {
                // Set Color Button.
                ocmAccept.BackColor = cVB.oVB_ColDark;
                ocmBack.BackColor = cVB.oVB_ColDark;
                ocmShwKb.BackColor = cVB.oVB_ColDark;

                ocmSearch.BackColor = cVB.oVB_ColDark;

                // Set Color HD.
                this.opnHD.BackColor = cVB.oVB_ColDark;

                // Set Format Grid.
                this.oW_SP.SP_SETxSetGridFormat(ogdTable);

                // Sets which controls show for each mode. WHTAX hides the accept button, so only a
                // double-click on a row picks a document. ReferRcvDep shows accept but not the
                // search-by combo, and TSDTSet shows both. Any other name hides accept and the
                // keyboard button and leaves the search panel as the designer set it.
                switch (this.tW_TableName)
                {
                    case "WHTAX":
                        opnSearch.Visible = true;
                        ocbSchBy.Visible = false;
                        this.ocmAccept.Visible = false;
                        this.ocmShwKb.Visible = false;
                        break;
                    case "ReferRcvDep":
                        opnSearch.Visible = true;
                        ocbSchBy.Visible = false;
                        this.ocmAccept.Visible = true;
                        this.ocmShwKb.Visible = false;
                        break;
                    case "TSDTSet":
                        opnSearch.Visible = true;
                        ocbSchBy.Visible = true;
                        this.ocmAccept.Visible = true;
                        this.ocmShwKb.Visible = false;
                        break;
                    default:
                        this.ocmAccept.Visible = false;
                        this.ocmShwKb.Visible = false;
                        break;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wShowTable", "W_SETxDesign " + oEx.Message, true);
            }
        }
        #endregion

        #region ค้นหา ตาม Text
        /// <summary>
        /// For the name "TCNTPdtClaimHD" the search button reruns the full database load rather
        /// than filtering rows in memory. Every other mode filters the loaded rows and then selects
        /// the search text, so the next input replaces it.
        /// </summary>
        private void ocmSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (tW_TableName == "TCNTPdtClaimHD")
                {
                    W_DATxLoadData();

                }
                else
                {
                    // Set Data Filler.
                    this.W_SETxFilterData();
                    otbSearchPdt.SelectAll();
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wShowTable", "ocmSearch_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// ค้นหา ตาม Text
        /// </summary>
        private void W_SETxFilterData()
        {
            try
            {
                // The view is built over oW_TblData, which a search never changes, because the
                // grid is bound to a copy made by ToTable. Each search therefore filters the
                // original loaded rows and not the result of the previous search.
                DataView oView = new DataView(this.oW_TblData);

                StringBuilder oQueryFilter = new StringBuilder();

                // Single quotes are doubled because the text is placed inside a quoted literal in
                // the RowFilter expression. The LIKE wildcards put the text anywhere in the
                // document number, product code or product name.
                string tSearch = W_SQLtEscape(this.otbSearchPdt.Text);

                oW_SyncDoc = new cSyncDoc();

                // Builds the RowFilter text for each mode; a mode with no case here leaves it
                // empty. In TSDTSet the two clauses are joined by OR, so the text "ab" matches a
                // row whose code or name contains "ab". AppendLine adds line breaks between the
                // clauses, and the filter expression tolerates them.
                switch (tW_TableName)
                {
                    case "WHTAX":
                        oQueryFilter.Clear();
                        oQueryFilter.AppendLine("otbColDocNo like '%" + tSearch + "%'");
                        break;
                    case "ReferRcvDep":
                        oQueryFilter.Clear();
                        oQueryFilter.AppendLine("otbColDocNo like '%" + tSearch + "%'");
                        break;
                    case "TSDTSet":
                        oQueryFilter.Clear();
                        oQueryFilter.AppendLine("otbColPdtCode like '%" + tSearch + "%'");
                        oQueryFilter.AppendLine("OR otbColPdtName like '%" + tSearch + "%'");
                        break;
                }

                // TSDTSet always applies the filter, even with empty text. The pattern then
                // becomes '%%', which matches any non-null code or name.
                if (tW_TableName == "TSDTSet")
                {
                    oView.RowFilter = oQueryFilter.ToString();

                    // Clearing DataSource and dropping the column count to zero before rebinding
                    // with AutoGenerateColumns makes the grid rebuild its columns from the new
                    // table. This is what gives W_SETxColGrid the column names it looks up.
                    this.ogdTable.DataSource = null;
                    this.ogdTable.Cols.Count = 0;
                    this.ogdTable.AutoGenerateColumns = true;
                    this.ogdTable.DataSource = oView.ToTable();
                }
                else
                {
                    // For withholding tax and deposits an empty search text (or no loaded table)
                    // rebinds the full unfiltered table; otherwise the filter text is applied.
                    if (this.oW_TblData == null || string.IsNullOrEmpty(tSearch))
                    {
                        this.ogdTable.DataSource = null;
                        this.ogdTable.DataSource = this.oW_TblData;
                    }
                    else
                    {
                        oView.RowFilter = oQueryFilter.ToString();

                        this.ogdTable.DataSource = null;
                        this.ogdTable.Cols.Count = 0;
                        this.ogdTable.AutoGenerateColumns = true;
                        this.ogdTable.DataSource = oView.ToTable();
                    }

                }
                // Widths, captions, alignment and number formats are reapplied after every rebind.
                // Setting Cols.Count to zero removes the columns that carried the earlier
                // formatting.
                this.W_SETxColGrid(this.ogdTable);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wShowTable", "W_SETxFilterData : " + oEx.Message, true);
            }
        }
        #endregion

        #region KeyBorad
        /// <summary>
        /// KeyBorad
        /// </summary>
        private void ocmShwKb_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the on-screen keyboard through cFunctionKeyboard. Like the other handlers,
                // any failure is logged and nothing else happens.
                cFunctionKeyboard oFormKeyboard = new cFunctionKeyboard();
                oFormKeyboard.C_KBDxKeyboard();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wShowTable", "ocmKB_Click : " + oEx.Message, true);
            }
        }
        #endregion

        #region Language

        /// <summary>
        /// ใภาษา
        /// </summary>
        private void W_SETxText()
        {
            try
            {
                // Set Langauge.
                switch (cVB.nVB_Language)
                {
                    case 1:
                        this.oW_Resource = new ResourceManager(typeof(Resources_String.Local.resPopup_TH));
                        break;
                    case 4:
                        this.oW_Resource = new ResourceManager(typeof(Resources_String.Local.resPopup_LAO));
                        break;
                    case 5:
                        this.oW_Resource = new ResourceManager(typeof(Resources_String.Local.resPopup_VN));
                        break;
                    case 6:
                        this.oW_Resource = new ResourceManager(typeof(Resources_String.Local.resPopup_KHM));
                        break;
                    default:
                        this.oW_Resource = new ResourceManager(typeof(Resources_String.Local.resPopup_EN));
                        break;
                }

                // Sets the title for each mode. The default branch also fills the search-by combo
                // with the code and name captions and selects the first. W_SETxFilterData does not
                // read this combo; it searches both code and name either way.
                switch (tW_TableName)
                {
                    case "WHTAX":
                        this.olaTitle.Text = this.oW_Resource.GetString("tListWhTax");
                        break;
                    case "ReferRcvDep":
                        this.olaTitle.Text = this.oW_Resource.GetString("tListRcvDep");
                        break;
                    default:
                        this.olaTitle.Text = this.oW_Resource.GetString("tListPdtSet");

                        ocbSchBy.Items.Clear();
                        ocbSchBy.Items.Add(cVB.oVB_GBResource.GetString("tPdtCode"));
                        ocbSchBy.Items.Add(cVB.oVB_GBResource.GetString("tPdtName"));
                        ocbSchBy.SelectedIndex = 0;
                        break;
                }

                // The search label and all grid captions come from the global resource set
                // cVB.oVB_GBResource, not from the popup resource chosen above.
                olaTitleSearch.Text = cVB.oVB_GBResource.GetString("tSearch");
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wShowTable", "W_SETxText " + oEx.Message, true);
            }
        }
        #endregion

        #region Set Grid
        /// <summary>
        /// W_SETxColGrid
        /// </summary>
        /// <param name="poGD">Grid</param>
        private void W_SETxColGrid(C1.Win.C1FlexGrid.C1FlexGrid poGD)
        {
            // Each column width is a percentage of the grid's current width, and integer division
            // truncates it. For a 750-pixel grid, 25% gives 187, 30% gives 225 and 15% gives 112.
            // TSDTSet adds up to 100% (748 px), while WHTAX and ReferRcvDep add up to 90%.
            // ExtendLastCol then stretches the last column over whatever width is left.
            int nWidth = 0;
            try
            {
                switch (this.tW_TableName)
                {
                    // Columns are looked up by the aliases used in the SELECT of W_DATxLoadData,
                    // so changing an alias there means changing it here too. If a name is missing,
                    // the lookup throws; the exception is logged and the rest of the formatting
                    // for that mode is skipped.
                    case "TSDTSet":  // รายการสินค้าชุด
                        {
                            nWidth = poGD.Width;
                            poGD.Cols["otbColPdtCode"].Width = (nWidth * 25) / 100;
                            poGD.Cols["otbColPdtName"].Width = (nWidth * 30) / 100;
                            poGD.Cols["otbColPunName"].Width = (nWidth * 15) / 100;
                            poGD.Cols["otbColQty"].Width = (nWidth * 15) / 100;
                            poGD.Cols["otbColSalePrice"].Width = (nWidth * 15) / 100;

                            poGD.ExtendLastCol = true;

                            poGD.Cols["otbColPdtCode"].Caption = cVB.oVB_GBResource.GetString("tPdtCode");
                            poGD.Cols["otbColPdtName"].Caption = cVB.oVB_GBResource.GetString("tPdtName");
                            poGD.Cols["otbColPunName"].Caption = cVB.oVB_GBResource.GetString("tUnit");
                            poGD.Cols["otbColQty"].Caption = cVB.oVB_GBResource.GetString("tQtyPerSet");
                            poGD.Cols["otbColSalePrice"].Caption = cVB.oVB_GBResource.GetString("tPriPerSet");

                            poGD.Cols["otbColPdtCode"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtName"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPunName"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColQty"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColSalePrice"].TextAlignFixed = TextAlignEnum.CenterCenter;

                            poGD.Cols["otbColPdtCode"].TextAlign = TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColPdtName"].TextAlign = TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColPunName"].TextAlign = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColQty"].TextAlign = TextAlignEnum.RightCenter;
                            poGD.Cols["otbColSalePrice"].TextAlign = TextAlignEnum.RightCenter;

                            // The number format puts cVB.nVB_DecShow zeros after the point. With 2
                            // the format is "###,###,##0.00", so 1234.5 shows as 1,234.50.
                            poGD.Cols["otbColQty"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                            poGD.Cols["otbColSalePrice"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                        }
                        break;
                    case "WHTAX":  // รายการหัก ณ ที่จ่าย
                        {
                            nWidth = poGD.Width;
                            poGD.Cols["otbColDocNo"].Width = (nWidth * 25) / 100;
                            poGD.Cols["otbColDocDate"].Width = (nWidth * 25) / 100;
                            poGD.Cols["otbColRefInt"].Width = (nWidth * 25) / 100;
                            poGD.Cols["otbColGand"].Width = (nWidth * 15) / 100;

                            poGD.ExtendLastCol = true;

                            poGD.Cols["otbColDocNo"].Caption = cVB.oVB_GBResource.GetString("tDocNo");
                            poGD.Cols["otbColDocDate"].Caption = cVB.oVB_GBResource.GetString("tTitleDocDate");
                            poGD.Cols["otbColRefInt"].Caption = cVB.oVB_GBResource.GetString("tRefer");
                            poGD.Cols["otbColGand"].Caption = cVB.oVB_GBResource.GetString("tAmount");

                            poGD.Cols["otbColDocNo"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColDocDate"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColRefInt"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColGand"].TextAlignFixed = TextAlignEnum.CenterCenter;

                            poGD.Cols["otbColDocNo"].TextAlign = TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColDocDate"].TextAlign = TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColRefInt"].TextAlign = TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColGand"].TextAlign = TextAlignEnum.RightCenter;

                            poGD.Cols["otbColGand"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                        }
                        break;
                    case "ReferRcvDep":
                        {
                            nWidth = poGD.Width;
                            poGD.Cols["otbColDocNo"].Width = (nWidth * 25) / 100;
                            poGD.Cols["otbColDocDate"].Width = (nWidth * 25) / 100;
                            poGD.Cols["otbColRefExt"].Width = (nWidth * 25) / 100;
                            poGD.Cols["otbColGand"].Width = (nWidth * 15) / 100;

                            poGD.ExtendLastCol = true;

                            poGD.Cols["otbColDocNo"].Caption = cVB.oVB_GBResource.GetString("tDocNo");
                            poGD.Cols["otbColDocDate"].Caption = cVB.oVB_GBResource.GetString("tTitleDocDate");
                            poGD.Cols["otbColRefExt"].Caption = cVB.oVB_GBResource.GetString("tRefer");
                            poGD.Cols["otbColGand"].Caption = cVB.oVB_GBResource.GetString("tAmount");

                            poGD.Cols["otbColDocNo"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColDocDate"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColRefExt"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColGand"].TextAlignFixed = TextAlignEnum.CenterCenter;

                            poGD.Cols["otbColDocNo"].TextAlign = TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColDocDate"].TextAlign = TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColRefExt"].TextAlign = TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColGand"].TextAlign = TextAlignEnum.RightCenter;

                            poGD.Cols["otbColGand"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                        }
                        break;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wShowTable", "W_SETxColGrid : " + oEx.Message, true);
            }
        }
        #endregion

        #region EventControl
        private void ogdTable_Click(object sender, EventArgs e)
        {
            try
            {
                // RowSel is a grid row index and counts the fixed header rows, so it is not the
                // same as a row index in the bound table.
                this.nW_RowSelect = this.ogdTable.RowSel;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wShowTable", "ogdTable_Click : " + oEx.Message, true);
            }
        }
        #endregion

        /// <summary>
        /// Accepte
        /// </summary>
        private void ocmAccept_Click(object sender, EventArgs e)
        {
            try
            {
                // Ignores the click when the selected row lies above the first data row, such as a
                // header row. Nothing is written and the form stays open.
                if (this.ogdTable.RowSel < this.ogdTable.Rows.Fixed)
                {
                    return;
                }

                this.nW_RowSelect = this.ogdTable.RowSel;

                // WHTAX puts the document number into cPayment.tC_XrcRef1 and the amount into
                // cVB.cVB_Amount. ReferRcvDep also puts the external reference into
                // cPayment.tC_XrcRef2. The amount cell goes through ToString and
                // Convert.ToDecimal, so it is parsed with the current culture.
                switch (this.tW_TableName)
                {
                    case "WHTAX":
                        cPayment.tC_XrcRef1 = (this.ogdTable.GetData(this.nW_RowSelect, this.ogdTable.Cols["otbColDocNo"].Index)).ToString();
                        cVB.cVB_Amount = Convert.ToDecimal((this.ogdTable.GetData(this.nW_RowSelect, this.ogdTable.Cols["otbColGand"].Index)).ToString());
                        break;
                    case "ReferRcvDep":
                        cPayment.tC_XrcRef1 = (this.ogdTable.GetData(this.nW_RowSelect, this.ogdTable.Cols["otbColDocNo"].Index)).ToString();
                        cPayment.tC_XrcRef2 = (this.ogdTable.GetData(this.nW_RowSelect, this.ogdTable.Cols["otbColRefExt"].Index)).ToString();
                        cVB.cVB_Amount = Convert.ToDecimal((this.ogdTable.GetData(this.nW_RowSelect, this.ogdTable.Cols["otbColGand"].Index)).ToString());
                        break;
                    default:
                        // For TSDTSet and the other modes, subtracting the fixed rows turns the
                        // grid row into a zero-based row index. With one fixed row, grid row 3
                        // becomes 2. The index points into the table bound at that moment, which
                        // after a search is the filtered copy and not oW_TblData.
                        this.nW_RowSelect -= this.ogdTable.Rows.Fixed;
                        break;

                }

                // On a form shown with ShowDialog, setting DialogResult closes it and returns OK
                // to the caller.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wShowTable", "ocmAccept_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Double Click grid
        /// </summary>
        private void ogdTable_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // MouseRow is the row under the pointer, so a double-click on the header is
                // ignored. The handler then calls ocmAccept_Click directly, which works even when
                // the accept button is hidden, as it is in WHTAX.
                if (this.ogdTable.MouseRow < this.ogdTable.Rows.Fixed)
                {
                    return;
                }

                this.nW_RowSelect = this.ogdTable.RowSel;

                this.ocmAccept_Click(ocmAccept, new EventArgs());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wShowTable", "ogdTable_DoubleClick : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Load Data Table
        /// </summary>
        private void W_DATxLoadData()
        {
            try
            {
                cDatabase loDatabase = new cDatabase();
                StringBuilder toSQL = new StringBuilder();
                this.oW_TblData = new DataTable();

                switch (this.tW_TableName)
                {
                    case "TSDTSet":
                        {
                            int nSeqNo;
                            // If tW_Para is not a number, TryParse leaves nSeqNo at 0 and the
                            // query asks for sequence 0.
                            int.TryParse(this.tW_Para, out nSeqNo);

                            toSQL.Clear();
                            toSQL.AppendLine("SELECT DTSet.FTPdtCode AS otbColPdtCode ,DTSet.FTXsdPdtName AS otbColPdtName");
                            toSQL.AppendLine(" ,ISNULL(UNITL.FTPunName,'') AS otbColPunName ,DTSet.FCXsdQtySet AS otbColQty");
                            toSQL.AppendLine(" ,DTSet.FCXsdSalePrice AS otbColSalePrice");
                            // Reads the set lines for the current branch and document from the
                            // table named by cSale.tC_TblSalDTSet. The LEFT JOIN keeps lines that
                            // have no unit name in the current language, and ISNULL shows those
                            // names as empty.
                            toSQL.AppendLine("FROM "+ cSale.tC_TblSalDTSet + " DTSet WITH(NOLOCK)");
                            toSQL.AppendLine("LEFT JOIN TCNMPdtUnit_L UNITL WITH(NOLOCK) ON");
                            toSQL.AppendLine("  DTSet.FTPunCode=UNITL.FTPunCode AND UNITL.FNLngID=" + cVB.nVB_Language);
                            toSQL.AppendLine("WHERE DTSet.FNXsdSeqNo = " + nSeqNo);
                            toSQL.AppendLine(" AND DTSet.FTBchCode = '" + W_SQLtEscape(cVB.tVB_BchCode) + "'");
                            toSQL.AppendLine(" AND DTSet.FTXshDocNo = '" + W_SQLtEscape(cVB.tVB_DocNo) + "'");
                        }
                        break;
                    case "WHTAX":
                        {
                            toSQL.Clear();
                            toSQL.AppendLine("SELECT HD.FTXshDocNo AS otbColDocNo,HD.FDXshDocDate AS otbColDocDate,HD.FTXshRefInt AS otbColRefInt ");
                            // Uses the header's tax amount when it is set, and otherwise the sum
                            // of the detail withholding amounts. Because FCXshWpTax is in the
                            // GROUP BY, each header gives exactly one row.
                            toSQL.AppendLine(", ISNULL(HD.FCXshWpTax, SUM(DT.FCXsdWhtAmt)) AS otbColGand ");
                            toSQL.AppendLine("FROM TPSTWhTaxHD HD ");
                            toSQL.AppendLine("INNER JOIN TPSTWhTaxDT DT ON HD.FTXshDocNo = DT.FTXshDocNo ");
                            toSQL.AppendLine("WHERE HD.FTBchCode = '" + W_SQLtEscape(cVB.tVB_BchCode) + "' AND HD.FTXshStaDoc = '1' ");
                            // Leaves out documents already listed as references in the sale
                            // document-reference table for this branch. The customer filter is
                            // added only when a customer code is set.
                            toSQL.AppendLine("AND HD.FTXshDocNo NOT IN (SELECT FTXshRefDocNo FROM " + cSale.tC_TblSalHDDocRef + " WHERE FTBchCode = '" + W_SQLtEscape(cVB.tVB_BchCode) + "') ");

                            if (!string.IsNullOrEmpty(cVB.tVB_CstCode))
                            {
                                toSQL.AppendLine(" AND HD.FTCstCode = '" + W_SQLtEscape(cVB.tVB_CstCode) + "' ");
                            }

                            toSQL.AppendLine("GROUP BY HD.FTXshDocNo,HD.FDXshDocDate,HD.FTXshRefInt,HD.FCXshWpTax ");
                        }
                        break;
                    case "ReferRcvDep":
                        {
                            // Runs the receive-deposit download through cSyncDoc for the current
                            // customer with paid status "3" first. Only after that does the query
                            // read TARTRcvDepositHDTmp, listing the newest documents first.
                            var oMapReq = new cmlReqRcvDeposit
                            {
                                ptCstCode = cVB.tVB_CstCode,
                                ptStaPaid = "3", // สถานะ ยังจ่าย 1 แล้ว 2 ไม่จ่าย 3 ยังไม่ได้ชำระ
                            };
                            this.oW_SyncDoc = new cSyncDoc();
                            this.oW_SyncDoc.C_DWNtRcvDeposit(oMapReq);

                            toSQL.Clear();
                            toSQL.AppendLine("SELECT HD.FTXshDocNo AS otbColDocNo ");
                            toSQL.AppendLine(", HD.FDXshDocDate AS otbColDocDate ");
                            toSQL.AppendLine(", HD.FTXshRefExt AS otbColRefExt ");
                            toSQL.AppendLine(", HD.FCXshGrand AS otbColGand ");
                            toSQL.AppendLine("FROM TARTRcvDepositHDTmp HD WITH(NOLOCK)");
                            toSQL.AppendLine("WHERE HD.FTXshStaDoc = '1' "); // สถานะ เอกสาร   1 สมบูรณ์ 3 ยกเลิก
                            toSQL.AppendLine("	  AND HD.FTXshStaApv = '1' "); // สถานะอนุมัติ 1 อนุมัติแล้ว 2 ไม่อนุมัติ
                            toSQL.AppendLine("	  AND HD.FTXshStaPaid = '3' "); // สถานะการชำระ 1 จ่ายแล้ว 3 ยังไม่ชำระ
                            toSQL.AppendLine("	  AND HD.FNXshStaDocAct = 1 ");
                            toSQL.AppendLine("	  AND HD.FNXshStaRef = '0' ");
                            toSQL.AppendLine("ORDER BY HD.FDXshDocDate DESC ");
                        }
                        break;
                }

                // An empty builder means the name matched no mode, and the form is closed.
                if (string.IsNullOrEmpty(toSQL.ToString()))
                {
                    this.Close();
                }
                this.oW_TblData = loDatabase.C_GEToDataQuery(toSQL.ToString());

                // Closes the form when the query returns null or no rows, so the caller gets no
                // list to choose from.
                if (this.oW_TblData == null || this.oW_TblData.Rows.Count == 0)
                {
                    this.Close();
                    return;
                }
                this.ogdTable.DataSource = null;
                this.ogdTable.Cols.Count = 0;
                this.ogdTable.AutoGenerateColumns = true;
                // Binds the full loaded table. Later searches filter from this same table.
                this.ogdTable.DataSource = this.oW_TblData;

                this.W_SETxColGrid(this.ogdTable);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wShowTable", "W_DATxLoadData " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Escape single quotes in a text value.
        /// </summary>
        private static string W_SQLtEscape(string ptValue)
        {
            // Turns null into an empty string and doubles each single quote, so O'Neil becomes
            // O''Neil. It is used for the SQL literals and the RowFilter literals alike.
            return (ptValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Set พื้นหลังเป็นส้ไส
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            try
            {
                // Fills the area to repaint with a brush whose alpha is 0, in place of the default
                // background painting.
                using (SolidBrush oD = new SolidBrush(Color.FromArgb(0, 0, 0, 0)))
                {
                    e.Graphics.FillRectangle(oD, e.ClipRectangle);
                    oD.Dispose();
                }
            }

            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wShowTable", "OnPaintBackground " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Back
        /// </summary>
        private void ocmBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes without setting DialogResult first, so a ShowDialog caller gets Cancel
                // and none of the cPayment or cVB values are written.
                this.Close();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wShowTable", "ocmBack_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Search Text
        /// </summary>
        private void otbSearchPdt_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter runs the same in-memory filter as the search button. It skips that
                // button's reload for "TCNTPdtClaimHD" and leaves the search text unselected.
                if (e.KeyCode == Keys.Return)
                {
                    this.W_SETxFilterData();
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wShowTable", "otbSearchPdt_KeyDown : " + oEx.Message, true);
            }
        }
        #endregion

        #endregion
    }
}
