/*
 * Sales dashboard control with four pages held in one content panel: a summary with top-product
 * charts, a daily bar chart, a daily line chart, and a sales grid that can be exported to CSV. A
 * date-range combo, or two pickers for a custom range, is turned by W_GETxDate into yyyy-MM-dd
 * strings. Every loader passes these strings to cDashboard queries before its page is shown. Each
 * page panel's Tag is "1" when its data is stale and "0" when it is current. Filter changes set
 * the tags, and the refresh path reloads the current page through W_SETxLoadDataPage, but only the
 * summary loader reads its Tag, so pages 2 to 4 re-query on every visit. Each method catches its
 * own exceptions and logs them through cLog, so no error reaches the caller.
 */
using TeldeVan.Class;
using C1.Win.C1FlexGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using cmlChartBoxData = TeldeVan.Control.Dashboard.uChartBox.cmlChartBoxData;
using cmlChartBarValue = TeldeVan.Control.Dashboard.uChartGraph.cmlChartBarValue;

namespace TeldeVan.Control
{
    public partial class uDashboardSale : UserControl
    {
        #region Variable

        /// <summary>
        /// Supplies the decimal formatting (SP_SETtDecShwSve), grid styling and message display
        /// used throughout this control.
        /// </summary>
        private cSP oW_SP;
        /// <summary>
        /// Source of every chart list and grid table; each call takes the current tW_DateFrom and
        /// tW_DateTo strings.
        /// </summary>
        private cDashboard oW_Dashboard;

        /// <summary>
        /// String table chosen in W_SETxText from cVB.nVB_Language. It must exist before any
        /// caption, filter row or grid heading is filled, since each of those reads it.
        /// </summary>
        private ResourceManager oW_Resource;
        /// <summary>
        /// One-based page number matching the cases in W_SETxLoadDataPage and ocmRefresh_Click: 1
        /// summary, 2 daily bar, 3 daily line, 4 grid.
        /// </summary>
        private int nW_Page = 1;

        /// <summary>
        /// Rows last fetched for the grid; replaced on each grid load and only read while the grid
        /// is being filled.
        /// </summary>
        private DataTable oW_TblSalDoc;

        /// <summary>
        /// Range bounds as date-only text, rewritten by W_GETxDate at the start of every page load
        /// and passed unchanged to the cDashboard queries.
        /// </summary>
        private String tW_DateFrom;
        private String tW_DateTo;

        #endregion Variable

        #region Constructor

        public uDashboardSale()
        {
            // Designer setup runs first because every step below reads the child controls it
            // creates.
            InitializeComponent();

            try
            {
                oW_SP = new cSP();
                oW_Dashboard = new cDashboard();

                oW_TblSalDoc = new DataTable();

                // Start on the summary page; W_SETxText builds the page label from this value.
                nW_Page = 1;

                // The order matters. W_SETxText creates oW_Resource and binds the date combo,
                // W_SETxDesign then reads that combo's SelectedValue, and W_SETxLoadDataPage reads
                // it again through W_GETxDate.
                W_SETxText();
                W_SETxDesign();
                W_SETxLoadDataPage(nW_Page);
            }
            catch (Exception oExc)
            {
                // A failure in any step above is logged, and the control still appears with
                // whatever setup had finished.
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }
        }

        #endregion Constructor

        #region Method

        /// <summary>
        /// Loads the language table, then fills the grid headings, both filter combos, the chart
        /// titles, the export caption and the page label, and finally seeds both pickers with the
        /// current date.
        /// </summary>
        private void W_SETxText()
        {
            try
            {
                // Code 2 selects resDashboard_EN; any other value uses resDashboard_TH.
                if (cVB.nVB_Language == 2)
                {
                    oW_Resource = new ResourceManager(typeof(Resources_String.Local.resDashboard_EN));
                }
                else
                {
                    oW_Resource = new ResourceManager(typeof(Resources_String.Local.resDashboard_TH));
                }

                // Marks only the summary panel stale, so the first W_SETxLoadDataPage(1) fetches
                // its data while the other panels start as current.
                foreach (System.Windows.Forms.Control oControl in opnPageContent.Controls)
                {
                    oControl.Tag = oControl.Name == opnPageSalSum.Name ? "1" : "0";
                }

                // Lays out the grid in mode 0, which matches index 0 of the view combo bound just
                // after.
                W_SETxColGrid(ogdSaleDoc, 0);

                W_SETxLoadDateFilter();
                W_SETxLoadBillFilter();

                olaTitleTopPdtValue.Text = oW_Resource.GetString("tTitleTopPdtValue");
                olaTitleTopPdtQty.Text = oW_Resource.GetString("tTitleTopPdtQty");

                ocmExport.Text = oW_Resource.GetString("tTitleExpCSV");

                // The label takes the current page and the page count, which is the number of
                // panels inside opnPageContent (four here).
                olaTitlePageCon.Text = string.Format(cVB.oVB_GBResource.GetString("tPagePay"), nW_Page, opnPageContent.Controls.Count);

                odtDateFrom.Value = DateTime.Now;
                odtDateTo.Value = DateTime.Now;
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }
        }

        /// <summary>
        /// Applies theme colors and the starting state of the page arrows and date pickers; the
        /// navigation handlers and ocbCondDate_SelectedIndexChanged repeat these same rules later.
        /// </summary>
        private void W_SETxDesign()
        {
            try
            {
                ocmRefresh.BackColor = cVB.oVB_ColNormal;
                ocmExport.BackColor = cVB.oVB_ColNormal;

                // With four panels, page 1 disables the previous arrow and page 4 disables the
                // next one; a single panel would hide both arrows.
                ocmPrevPage.Enabled = nW_Page > 1;
                ocmNextPage.Enabled = nW_Page < opnPageContent.Controls.Count;

                ocmPrevPage.Visible = opnPageContent.Controls.Count > 1;
                ocmNextPage.Visible = opnPageContent.Controls.Count > 1;

                // The custom-range row is the only choice with an empty value, so the pickers are
                // editable only while it is selected.
                odtDateFrom.Enabled = string.IsNullOrEmpty(ocbCondDate.SelectedValue.ToString());
                odtDateTo.Enabled = string.IsNullOrEmpty(ocbCondDate.SelectedValue.ToString());

                oW_SP.SP_SETxSetGridFormat(ogdSaleDoc);
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }
        }

        /// <summary>
        /// Clears any earlier binding, then binds a fresh two-column table of range choices whose
        /// FTValue text is what W_GETxDate parses.
        /// </summary>
        private void W_SETxLoadDateFilter()
        {
            try
            {
                ocbCondDate.DataSource = null;

                DataTable otblTime = new DataTable();

                otblTime.Columns.Add("FTDisplay");
                otblTime.Columns.Add("FTValue");

                // Values of the form "a,b" are day offsets from today for the start and the end,
                // while "M0" and "-M1" are handled as whole months by W_GETxDate.
                otblTime.Rows.Add(oW_Resource.GetString("tFilterToday"), "0,0");
                otblTime.Rows.Add(oW_Resource.GetString("tFilterYesterday"), "-1,-1");
                otblTime.Rows.Add(oW_Resource.GetString("tFilterLast7Days"), "-7,0");
                otblTime.Rows.Add(oW_Resource.GetString("tFilterLast30Days"), "-30,0");
                otblTime.Rows.Add(oW_Resource.GetString("tFilterThisMonth"), "M0");
                otblTime.Rows.Add(oW_Resource.GetString("tFilterLastMonth"), "-M1");
                // The empty value marks a custom range, for which W_GETxDate reads the two pickers
                // instead.
                otblTime.Rows.Add(oW_Resource.GetString("tFilterCustom"), "");

                ocbCondDate.DisplayMember = "FTDisplay";
                ocbCondDate.ValueMember = "FTValue";
                ocbCondDate.DataSource = otblTime;
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }
        }

        /// <summary>
        /// Binds the grid-view choices. Row order is significant because W_SETxColGrid and
        /// W_SETxLoadDataSaleGrid switch on SelectedIndex, so indexes 0, 1 and 2 must stay the
        /// document, product and receive views.
        /// </summary>
        private void W_SETxLoadBillFilter()
        {
            try
            {
                ocbCondSaleDoc.DataSource = null;

                DataTable otblDoc = new DataTable();

                otblDoc.Columns.Add("FTDisplay");
                otblDoc.Columns.Add("FTValue");

                // The loaders never read these FTValue codes; ocmExport_Click puts the selected
                // code into the export file name.
                otblDoc.Rows.Add(oW_Resource.GetString("tFilterShwByBill"), "HD");
                otblDoc.Rows.Add(oW_Resource.GetString("tFilterShwByPdt"), "DT");
                otblDoc.Rows.Add(oW_Resource.GetString("tFilterShwByRcv"), "RC");

                ocbCondSaleDoc.DisplayMember = "FTDisplay";
                ocbCondSaleDoc.ValueMember = "FTValue";
                ocbCondSaleDoc.DataSource = otblDoc;

            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }
        }

        /// <summary>
        /// Rebuilds the grid columns for a view mode, giving each column a key name, caption,
        /// alignment and visibility, then sizes them. The names are the keys used by SetData and
        /// W_SETxAdjColGrid, so renaming a column means changing all three methods. A mode outside
        /// 0 to 2, such as SelectedIndex -1, leaves only the fixed columns.
        /// </summary>
        private void W_SETxColGrid(C1FlexGrid poGD, int pnMode)
        {
            try
            {
                // Dropping to the fixed columns first discards the previous view's columns and
                // their settings before the new count is applied.
                poGD.Cols.Count = poGD.Cols.Fixed;

                switch (pnMode)
                {
                    case 0: //Doc
                        poGD.Cols.Count = 9;

                        poGD.Cols[0].Name = "otbTitleDocDate";
                        poGD.Cols[1].Name = "otbTitleDocNo";
                        poGD.Cols[2].Name = "otbTitleDocType";
                        poGD.Cols[3].Name = "otbTitleTotal";
                        poGD.Cols[4].Name = "otbTitleDisChg";
                        poGD.Cols[5].Name = "otbTitleVat";
                        poGD.Cols[6].Name = "otbTitleVatable";
                        poGD.Cols[7].Name = "otbTitleGrand";
                        poGD.Cols[8].Name = "otbTitleRnd";

                        // Captions are the visible headings and also become the header line of the
                        // CSV export.
                        poGD.Cols[0].Caption = oW_Resource.GetString("tTitleHDDateSale");
                        poGD.Cols[1].Caption = oW_Resource.GetString("tTitleHDDocNo");
                        poGD.Cols[2].Caption = oW_Resource.GetString("tTitleHDDocType");
                        poGD.Cols[3].Caption = oW_Resource.GetString("tTitleHDAmtTotal");
                        poGD.Cols[4].Caption = oW_Resource.GetString("tTitleHDDisChg");
                        poGD.Cols[5].Caption = oW_Resource.GetString("tTitleHDVat");
                        poGD.Cols[6].Caption = oW_Resource.GetString("tTitleHDVatable");
                        poGD.Cols[7].Caption = oW_Resource.GetString("tTitleHDNet");
                        poGD.Cols[8].Caption = oW_Resource.GetString("tTitleHDRnd");

                        poGD.Cols[0].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[2].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[3].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[4].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[5].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[6].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[7].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[8].TextAlignFixed = TextAlignEnum.CenterCenter;

                        poGD.Cols[0].TextAlign = TextAlignEnum.CenterCenter;
                        poGD.Cols[1].TextAlign = TextAlignEnum.LeftCenter;
                        poGD.Cols[2].TextAlign = TextAlignEnum.CenterCenter;
                        poGD.Cols[3].TextAlign = TextAlignEnum.RightCenter;
                        poGD.Cols[4].TextAlign = TextAlignEnum.RightCenter;
                        poGD.Cols[5].TextAlign = TextAlignEnum.RightCenter;
                        poGD.Cols[6].TextAlign = TextAlignEnum.RightCenter;
                        poGD.Cols[7].TextAlign = TextAlignEnum.RightCenter;
                        poGD.Cols[8].TextAlign = TextAlignEnum.RightCenter;

                        // Vat and vatable amounts are still filled in this view, only hidden, and
                        // the export still writes them because it walks every column.
                        poGD.Cols[5].Visible = false;
                        poGD.Cols[6].Visible = false;

                        break;

                    case 1: //Product
                        poGD.Cols.Count = 14;

                        poGD.Cols[0].Name = "otbTitleDocDate";
                        poGD.Cols[1].Name = "otbTitleDocNo";
                        poGD.Cols[2].Name = "otbTitleSeqNo";
                        poGD.Cols[3].Name = "otbTitlePdtCode";
                        poGD.Cols[4].Name = "otbTitlePdtName";
                        poGD.Cols[5].Name = "otbTitlePunName";
                        poGD.Cols[6].Name = "otbTitleBarCode";
                        poGD.Cols[7].Name = "otbTitleVatType";
                        poGD.Cols[8].Name = "otbTitleQty";
                        poGD.Cols[9].Name = "otbTitleAmtB4DisChg";
                        poGD.Cols[10].Name = "otbTitleDisChg";
                        poGD.Cols[11].Name = "otbTitleVatable";
                        poGD.Cols[12].Name = "otbTitleVat";
                        poGD.Cols[13].Name = "otbTitleNetAfHD";

                        poGD.Cols[0].Caption = oW_Resource.GetString("tTitleHDDateSale");
                        poGD.Cols[1].Caption = oW_Resource.GetString("tTitleHDDocNo");
                        poGD.Cols[2].Caption = oW_Resource.GetString("tTitleHDSeq");
                        poGD.Cols[3].Caption = oW_Resource.GetString("tTitleHDPdtCode");
                        poGD.Cols[4].Caption = oW_Resource.GetString("tTitleHDPdtName");
                        poGD.Cols[5].Caption = oW_Resource.GetString("tTitleHDPunName");
                        poGD.Cols[6].Caption = oW_Resource.GetString("tTitleHDBarCode");
                        poGD.Cols[7].Caption = oW_Resource.GetString("tTitleHDVatType");
                        poGD.Cols[8].Caption = oW_Resource.GetString("tTitleHDQty");
                        poGD.Cols[9].Caption = oW_Resource.GetString("tTitleHDAmtTotal");
                        poGD.Cols[10].Caption = oW_Resource.GetString("tTitleHDDisChg");
                        poGD.Cols[11].Caption = oW_Resource.GetString("tTitleHDVatable");
                        poGD.Cols[12].Caption = oW_Resource.GetString("tTitleHDVat");
                        poGD.Cols[13].Caption = oW_Resource.GetString("tTitleHDNet");

                        poGD.Cols[0].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[2].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[3].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[4].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[5].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[6].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[7].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[8].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[9].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[10].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[11].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[12].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[13].TextAlignFixed = TextAlignEnum.CenterCenter;

                        poGD.Cols[0].TextAlign = TextAlignEnum.CenterCenter;
                        poGD.Cols[1].TextAlign = TextAlignEnum.LeftCenter;
                        poGD.Cols[2].TextAlign = TextAlignEnum.RightCenter;
                        poGD.Cols[3].TextAlign = TextAlignEnum.LeftCenter;
                        poGD.Cols[4].TextAlign = TextAlignEnum.LeftCenter;
                        poGD.Cols[5].TextAlign = TextAlignEnum.LeftCenter;
                        poGD.Cols[6].TextAlign = TextAlignEnum.LeftCenter;
                        poGD.Cols[7].TextAlign = TextAlignEnum.CenterCenter;
                        poGD.Cols[8].TextAlign = TextAlignEnum.RightCenter;
                        poGD.Cols[9].TextAlign = TextAlignEnum.RightCenter;
                        poGD.Cols[10].TextAlign = TextAlignEnum.RightCenter;
                        poGD.Cols[11].TextAlign = TextAlignEnum.RightCenter;
                        poGD.Cols[12].TextAlign = TextAlignEnum.RightCenter;
                        poGD.Cols[13].TextAlign = TextAlignEnum.RightCenter;

                        // Document number, sequence, barcode, VAT type, vatable and VAT are hidden
                        // here and get no width in W_SETxAdjColGrid, yet they are still filled and
                        // exported.
                        poGD.Cols[1].Visible = false;
                        poGD.Cols[2].Visible = false;
                        poGD.Cols[6].Visible = false;
                        poGD.Cols[7].Visible = false;
                        poGD.Cols[11].Visible = false;
                        poGD.Cols[12].Visible = false;

                        break;

                    // The receive view hides none of its seven columns.
                    case 2: //Receive
                        poGD.Cols.Count = 7;

                        poGD.Cols[0].Name = "otbTitleDocDate";
                        poGD.Cols[1].Name = "otbTitleDocNo";
                        poGD.Cols[2].Name = "otbTitleSeqNo";
                        poGD.Cols[3].Name = "otbTitleRcvName";
                        poGD.Cols[4].Name = "otbTitleRefNo1";
                        poGD.Cols[5].Name = "otbTitleRefNo2";
                        poGD.Cols[6].Name = "otbTitleNet";

                        poGD.Cols[0].Caption = oW_Resource.GetString("tTitleHDDateSale");
                        poGD.Cols[1].Caption = oW_Resource.GetString("tTitleHDDocNo");
                        poGD.Cols[2].Caption = oW_Resource.GetString("tTitleHDSeq");
                        poGD.Cols[3].Caption = oW_Resource.GetString("tTitleHDRcvType");
                        poGD.Cols[4].Caption = oW_Resource.GetString("tTitleHDRcvRef1");
                        poGD.Cols[5].Caption = oW_Resource.GetString("tTitleHDRcvRef2");
                        poGD.Cols[6].Caption = oW_Resource.GetString("tTitleHDRcvNet");

                        poGD.Cols[0].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[2].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[3].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[4].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[5].TextAlignFixed = TextAlignEnum.CenterCenter;
                        poGD.Cols[6].TextAlignFixed = TextAlignEnum.CenterCenter;

                        poGD.Cols[0].TextAlign = TextAlignEnum.CenterCenter;
                        poGD.Cols[1].TextAlign = TextAlignEnum.LeftCenter;
                        poGD.Cols[2].TextAlign = TextAlignEnum.RightCenter;
                        poGD.Cols[3].TextAlign = TextAlignEnum.LeftCenter;
                        poGD.Cols[4].TextAlign = TextAlignEnum.LeftCenter;
                        poGD.Cols[5].TextAlign = TextAlignEnum.LeftCenter;
                        poGD.Cols[6].TextAlign = TextAlignEnum.RightCenter;

                        break;
                }

                W_SETxAdjColGrid(poGD, pnMode);
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }
        }

        /// <summary>
        /// Sets each shown column's width as a share of the grid width. The shares in each mode add
        /// up to 100 percent, and the last column also gives back the difference between the grid
        /// width and its ScrollableRectangle width.
        /// </summary>
        private void W_SETxAdjColGrid(C1FlexGrid poGD, int pnMode)
        {
            try
            {
                int nWidth = poGD.Width;
                // Turning ExtendLastCol off overrides the designer setting, so the last column
                // keeps its computed width instead of stretching.
                poGD.ExtendLastCol = false;

                switch (pnMode)
                {
                    case 0: //Doc
                        poGD.Cols["otbTitleDocDate"].Width = (nWidth * 20) / 100;
                        poGD.Cols["otbTitleDocNo"].Width = (nWidth * 20) / 100;
                        poGD.Cols["otbTitleDocType"].Width = (nWidth * 12) / 100;
                        poGD.Cols["otbTitleTotal"].Width = (nWidth * 14) / 100;
                        poGD.Cols["otbTitleDisChg"].Width = (nWidth * 12) / 100;
                        poGD.Cols["otbTitleGrand"].Width = (nWidth * 14) / 100;
                        // Example for a 942-pixel grid: 942*20/100 is 188 after integer division,
                        // and 942*8/100 is 75. If ScrollableRectangle is 925 wide, the last column
                        // gets 75-17+5 = 63.
                        poGD.Cols["otbTitleRnd"].Width = ((nWidth * 8) / 100) - (poGD.Width - poGD.ScrollableRectangle.Width) + 5;
                        break;

                    case 1: //Product
                        poGD.Cols["otbTitleDocDate"].Width = (nWidth * 17) / 100;
                        poGD.Cols["otbTitlePdtCode"].Width = (nWidth * 15) / 100;
                        poGD.Cols["otbTitlePdtName"].Width = (nWidth * 18) / 100;
                        poGD.Cols["otbTitlePunName"].Width = (nWidth * 6) / 100;
                        poGD.Cols["otbTitleQty"].Width = (nWidth * 8) / 100;
                        poGD.Cols["otbTitleAmtB4DisChg"].Width = (nWidth * 12) / 100;
                        poGD.Cols["otbTitleDisChg"].Width = (nWidth * 12) / 100;
                        // Shares are 17+15+18+6+8+12+12+12 = 100; the last column is trimmed the
                        // same way, with 7 added back.
                        poGD.Cols["otbTitleNetAfHD"].Width = ((nWidth * 12) / 100) - (poGD.Width - poGD.ScrollableRectangle.Width) + 7;
                        break;

                    case 2: //Receive
                        poGD.Cols["otbTitleDocDate"].Width = (nWidth * 17) / 100;
                        poGD.Cols["otbTitleDocNo"].Width = (nWidth * 20) / 100;
                        poGD.Cols["otbTitleSeqNo"].Width = (nWidth * 5) / 100;
                        poGD.Cols["otbTitleRcvName"].Width = (nWidth * 15) / 100;
                        poGD.Cols["otbTitleRefNo1"].Width = (nWidth * 15) / 100;
                        poGD.Cols["otbTitleRefNo2"].Width = (nWidth * 15) / 100;
                        // Shares are 17+20+5+15+15+15+13 = 100; the last column is trimmed the
                        // same way, with 4 added back.
                        poGD.Cols["otbTitleNet"].Width = ((nWidth * 13) / 100) - (poGD.Width - poGD.ScrollableRectangle.Width) + 4;
                        break;
                }
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }
        }

        /// <summary>
        /// Shows one page and loads its data. A page number outside 1 to 4 matches no case, so the
        /// panels stay as they were, but the filter-bar visibility below is still updated.
        /// </summary>
        private void W_SETxLoadDataPage(int pnPage)
        {
            try
            {
                //Get Date
                W_GETxDate();

                // The range is recomputed on every load, so relative choices such as today follow
                // the clock at the moment of loading, not at the moment of selection.
                switch (pnPage)
                {
                    // The summary loads before its panel is shown; W_SETxLoadDataSaleSummary
                    // returns at once if the Tag is already "0".
                    case 1:
                        W_SETxLoadDataSaleSummary();
                        foreach (System.Windows.Forms.Control oControl in opnPageContent.Controls)
                        {
                            oControl.Visible = oControl.Name == opnPageSalSum.Name;
                        }
                        // Marks the page current, so a later visit without a filter change or
                        // refresh skips the summary queries.
                        opnPageSalSum.Tag = "0";
                        break;

                    case 2:
                        W_SETxLoadDataSaleDailyBar();
                        foreach (System.Windows.Forms.Control oControl in opnPageContent.Controls)
                        {
                            oControl.Visible = oControl.Name == opnPageSalBar.Name;
                        }
                        // The Tag is reset here, although W_SETxLoadDataSaleDailyBar queries
                        // whatever its value.
                        opnPageSalBar.Tag = "0";
                        break;

                    case 3:
                        W_SETxLoadDataSaleDailyLine();
                        foreach (System.Windows.Forms.Control oControl in opnPageContent.Controls)
                        {
                            oControl.Visible = oControl.Name == opnPageSalLine.Name;
                        }
                        opnPageSalLine.Tag = "0";
                        break;

                    // The grid page is made visible before it is filled, so the Width and
                    // ScrollableRectangle read by W_SETxAdjColGrid are taken with the panel
                    // displayed.
                    case 4:
                        foreach (System.Windows.Forms.Control oControl in opnPageContent.Controls)
                        {
                            oControl.Visible = oControl.Name == opnPageSalDoc.Name;
                        }
                        W_SETxLoadDataSaleGrid();
                        opnPageSalDoc.Tag = "0";
                        break;
                }

                ocmRefresh.Tag = "0";

                // The view selector and the export button belong to the grid page only.
                ocbCondSaleDoc.Visible = pnPage == 4;
                ocmExport.Visible = pnPage == 4;
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }
        }

        /// <summary>
        /// Turns the selected range choice into tW_DateFrom and tW_DateTo. Both are written as
        /// date-only yyyy-MM-dd text, so the time of day never reaches the queries.
        /// </summary>
        private void W_GETxDate()
        {
            try
            {
                // With no selection, SelectedValue is null and this line throws; the error is
                // logged and both bounds keep whatever they held before.
                string tCon = ocbCondDate.SelectedValue.ToString();
                switch (tCon)
                {
                    case "M0":
                        // For a month, the end is the last day of this one (the day before the
                        // first of the next month), as both ends are taken inside the range.
                        tW_DateFrom = string.Format("{0}-{1}-01", DateTime.Now.Year, DateTime.Now.Month.ToString("D2"));
                        tW_DateTo = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
                        break;

                    case "-M1":
                        // The end is the last day of the previous month, the day before the first
                        // of the current one. AddMonths(-1) moves the year back when the current
                        // month is January.
                        tW_DateFrom = string.Format("{0}-{1}-01", DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month.ToString("D2"));
                        tW_DateTo = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddDays(-1).ToString("yyyy-MM-dd");
                        break;

                    // Custom range: the pickers' dates, which their ValueChanged handlers have
                    // already put in order and limited to about one month apart.
                    case "":
                        tW_DateFrom = odtDateFrom.Value.ToString("yyyy-MM-dd");
                        tW_DateTo = odtDateTo.Value.ToString("yyyy-MM-dd");
                        break;

                    default:
                        // Offsets count days from today. "-7,0" runs from seven days ago to today,
                        // "-1,-1" gives yesterday for both ends, and "0,0" is today alone.
                        tW_DateFrom = DateTime.Now.AddDays(Convert.ToDouble(tCon.Split(',')[0])).ToString("yyyy-MM-dd");
                        tW_DateTo = DateTime.Now.AddDays(Convert.ToDouble(tCon.Split(',')[1])).ToString("yyyy-MM-dd");
                        break;
                }
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }

        }

        /// <summary>
        /// Fills the summary boxes and the two top-product charts, each from its own cDashboard
        /// query over the same range. A value that Convert.ToDecimal cannot parse ends the method
        /// at that point, so the controls not yet filled keep their old data.
        /// </summary>
        private void W_SETxLoadDataSaleSummary()
        {
            try
            {
                // Skips all three queries while the page is current; ocmRefresh_Click or a filter
                // change sets the Tag to "1" first.
                if (opnPageSalSum.Tag.ToString() == "0")
                {
                    return;
                }


                List<cmlChartBoxData> oList = new List<cmlChartBoxData>();
                oList = oW_Dashboard.W_GETaChartSaleSummary(tW_DateFrom, tW_DateTo);

                //Down Decimal
                foreach (cmlChartBoxData oItem in oList)
                {
                    // Each box value is replaced by the text SP_SETtDecShwSve returns for
                    // cVB.nVB_DecShow decimals before it reaches the control.
                    oItem.tValue = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oItem.tValue), cVB.nVB_DecShow);
                }

                // The box list is configured in two calls around W_SETxData; the call after the
                // data passes only the last argument, with nulls for the rest.
                oucSaleSummary.W_SETxProperties(1, 2, new Font("Segoe UI", 16, FontStyle.Bold), null);
                oucSaleSummary.W_SETxData(oList);
                oucSaleSummary.W_SETxProperties(null, null, null, true);

                List<cmlChartBarValue> oListPdtV = new List<cmlChartBarValue>();
                oListPdtV = oW_Dashboard.W_GETaChartPdtAmt(tW_DateFrom, tW_DateTo);

                //Down Decimal
                foreach (cmlChartBarValue oItem in oListPdtV)
                {
                    oItem.tYValue = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oItem.tYValue), cVB.nVB_DecShow);
                }

                // Both top-product charts take the same first argument, 7, and differ only in bar
                // color.
                oucTopPdtValue.W_SETxProperties(7, "#FF1744");
                oucTopPdtValue.W_SETxData(oListPdtV);

                //By Quantity
                List<cmlChartBarValue> oListPdtQ = new List<cmlChartBarValue>();
                oListPdtQ = oW_Dashboard.W_GETaChartPdtQty(tW_DateFrom, tW_DateTo);

                //Down Decimal
                foreach (cmlChartBarValue oItem in oListPdtQ)
                {
                    // Quantities pass through the same formatter as the amounts, so they show
                    // cVB.nVB_DecShow decimals as well.
                    oItem.tYValue = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oItem.tYValue), cVB.nVB_DecShow);
                }

                oucTopPdtQty.W_SETxProperties(7, "#2979ff");
                oucTopPdtQty.W_SETxData(oListPdtQ);
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }
        }

        /// <summary>
        /// Daily bar page: one W_GETaChartLastDay query over the current range, drawn without
        /// reformatting. It runs on every visit because this method has no Tag check.
        /// </summary>
        private void W_SETxLoadDataSaleDailyBar()
        {
            try
            {
                List<cmlChartBarValue> oList = new List<cmlChartBarValue>();
                oList = oW_Dashboard.W_GETaChartLastDay(tW_DateFrom, tW_DateTo);

                oucSaleDailyBar.W_SETxProperties(10, "#00e676");
                oucSaleDailyBar.W_SETxData(oList);
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }
        }

        /// <summary>
        /// Runs the same query as the bar page and draws it as a line; only this chart passes a
        /// third argument to W_SETxProperties.
        /// </summary>
        private void W_SETxLoadDataSaleDailyLine()
        {
            try
            {
                List<cmlChartBarValue> oList = new List<cmlChartBarValue>();
                oList = oW_Dashboard.W_GETaChartLastDay(tW_DateFrom, tW_DateTo);

                oucSaleDailyLine.W_SETxProperties(3, "#ffc400", 5);
                oucSaleDailyLine.W_SETxData(oList);
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }
        }

        /// <summary>
        /// Rebuilds the grid for the selected view in three steps: columns first, then rows from
        /// the matching cDashboard query, then column widths again.
        /// </summary>
        private void W_SETxLoadDataSaleGrid()
        {
            try
            {
                oW_TblSalDoc = new DataTable();

                // SelectedIndex 0, 1 or 2 picks the document, product or receive layout, in the
                // order bound by W_SETxLoadBillFilter.
                W_SETxColGrid(ogdSaleDoc, ocbCondSaleDoc.SelectedIndex);

                // Removes the data rows but keeps the header rows before refilling.
                ogdSaleDoc.Rows.Count = ogdSaleDoc.Rows.Fixed;

                switch (ocbCondSaleDoc.SelectedIndex)
                {
                    case 0: //bill
                        oW_TblSalDoc = oW_Dashboard.W_GEToDataSaleByBill(tW_DateFrom, tW_DateTo);
                        // A null or empty result leaves the grid showing headers only.
                        if (oW_TblSalDoc != null && oW_TblSalDoc.Rows.Count > 0)
                        {
                            foreach (DataRow oItem in oW_TblSalDoc.Rows)
                            {
                                ogdSaleDoc.Rows.Add();
                                // Each row is appended and then written by column name into index
                                // Rows.Count - 1. Field<T> needs the exact column type, and DBNull
                                // in a non-nullable field such as this date throws. That stops the
                                // fill and also skips the final width pass.
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleDocDate", oItem.Field<DateTime>("otbTitleDocDate").ToString("dd/MM/yyyy HH:mm:ss"));
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleDocNo", oItem.Field<string>("otbTitleDocNo"));
                                // Type code 1 shows the tSale caption; any other code shows
                                // tReturn.
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleDocType", oItem.Field<int>("otbTitleDocType") == 1 ? oW_Resource.GetString("tSale") : oW_Resource.GetString("tReturn"));
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleTotal", oW_SP.SP_SETtDecShwSve(1, oItem.Field<decimal>("otbTitleTotal"), cVB.nVB_DecShow));
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleDisChg", oW_SP.SP_SETtDecShwSve(1, oItem.Field<decimal>("otbTitleDisChg"), cVB.nVB_DecShow));
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleVat", oW_SP.SP_SETtDecShwSve(1, oItem.Field<decimal>("otbTitleVat"), cVB.nVB_DecShow));
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleVatable", oW_SP.SP_SETtDecShwSve(1, oItem.Field<decimal>("otbTitleVatable"), cVB.nVB_DecShow));
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleGrand", oW_SP.SP_SETtDecShwSve(1, oItem.Field<decimal>("otbTitleGrand"), cVB.nVB_DecShow));
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleRnd", oW_SP.SP_SETtDecShwSve(1, oItem.Field<decimal>("otbTitleRnd"), cVB.nVB_DecShow));
                            }
                        }
                        break;

                    case 1: //Product
                        oW_TblSalDoc = oW_Dashboard.W_GEToDataSaleByPdt(tW_DateFrom, tW_DateTo);
                        if (oW_TblSalDoc != null && oW_TblSalDoc.Rows.Count > 0)
                        {
                            foreach (DataRow oItem in oW_TblSalDoc.Rows)
                            {
                                ogdSaleDoc.Rows.Add();
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleDocDate", oItem.Field<DateTime>("otbTitleDocDate").ToString("dd/MM/yyyy HH:mm:ss"));
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleDocNo", oItem.Field<string>("otbTitleDocNo"));
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleSeqNo", oItem.Field<int>("otbTitleSeqNo").ToString());
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitlePdtCode", oItem.Field<string>("otbTitlePdtCode"));
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitlePdtName", oItem.Field<string>("otbTitlePdtName"));
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitlePunName", oItem.Field<string>("otbTitlePunName"));
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleBarCode", oItem.Field<string>("otbTitleBarCode"));
                                // VAT type arrives as text, and only "1" maps to tHasVat.
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleVatType", oItem.Field<string>("otbTitleVatType") == "1" ? oW_Resource.GetString("tHasVat") : oW_Resource.GetString("tNoVat"));
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleQty", oW_SP.SP_SETtDecShwSve(1, oItem.Field<decimal>("otbTitleQty"), cVB.nVB_DecShow));
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleAmtB4DisChg", oW_SP.SP_SETtDecShwSve(1, oItem.Field<decimal>("otbTitleAmtB4DisChg"), cVB.nVB_DecShow));
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleDisChg", oW_SP.SP_SETtDecShwSve(1, oItem.Field<decimal>("otbTitleDisChg"), cVB.nVB_DecShow));
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleVatable", oW_SP.SP_SETtDecShwSve(1, oItem.Field<decimal>("otbTitleVatable"), cVB.nVB_DecShow));
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleVat", oW_SP.SP_SETtDecShwSve(1, oItem.Field<decimal>("otbTitleVat"), cVB.nVB_DecShow));
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleNetAfHD", oW_SP.SP_SETtDecShwSve(1, oItem.Field<decimal>("otbTitleNetAfHD"), cVB.nVB_DecShow));
                            }
                        }
                        break;

                    case 2: //Receive
                        oW_TblSalDoc = oW_Dashboard.W_GEToDataSaleByRcv(tW_DateFrom, tW_DateTo);
                        if (oW_TblSalDoc != null && oW_TblSalDoc.Rows.Count > 0)
                        {
                            foreach (DataRow oItem in oW_TblSalDoc.Rows)
                            {
                                ogdSaleDoc.Rows.Add();
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleDocDate", oItem.Field<DateTime>("otbTitleDocDate").ToString("dd/MM/yyyy HH:mm:ss"));
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleDocNo", oItem.Field<string>("otbTitleDocNo"));
                                // The sequence is stored as an int here but as a string in the
                                // product view; Convert.ToString makes both export the same way.
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleSeqNo", oItem.Field<int>("otbTitleSeqNo"));
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleRcvName", oItem.Field<string>("otbTitleRcvName"));
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleRefNo1", oItem.Field<string>("otbTitleRefNo1"));
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleRefNo2", oItem.Field<string>("otbTitleRefNo2"));
                                ogdSaleDoc.SetData(ogdSaleDoc.Rows.Count - 1, "otbTitleNet", oW_SP.SP_SETtDecShwSve(1, oItem.Field<decimal>("otbTitleNet"), cVB.nVB_DecShow));
                            }
                        }
                        break;
                }

                // Widths are computed again once rows exist, because adding rows can change
                // ScrollableRectangle, on which the last column's width depends.
                W_SETxAdjColGrid(ogdSaleDoc, ocbCondSaleDoc.SelectedIndex);
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }
        }
        #endregion Method

        #region Event

        /// <summary>
        /// Moves back one page and reloads it. The button is disabled on page 1, which keeps
        /// nW_Page from dropping below 1.
        /// </summary>
        private void ocmPrevPage_Click(object sender, EventArgs e)
        {
            try
            {
                nW_Page--;

                W_SETxLoadDataPage(nW_Page);

                // Repeats the arrow-enable rule from W_SETxDesign and the label format from
                // W_SETxText for the new page.
                ocmPrevPage.Enabled = nW_Page > 1;
                ocmNextPage.Enabled = nW_Page < opnPageContent.Controls.Count;

                olaTitlePageCon.Text = string.Format(cVB.oVB_GBResource.GetString("tPagePay"), nW_Page, opnPageContent.Controls.Count);
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }
        }

        /// <summary>
        /// Moves forward one page. The button is disabled on the last page, so nW_Page never
        /// exceeds the panel count.
        /// </summary>
        private void ocmNextPage_Click(object sender, EventArgs e)
        {
            try
            {
                nW_Page++;

                W_SETxLoadDataPage(nW_Page);

                ocmPrevPage.Enabled = nW_Page > 1;
                ocmNextPage.Enabled = nW_Page < opnPageContent.Controls.Count;

                olaTitlePageCon.Text = string.Format(cVB.oVB_GBResource.GetString("tPagePay"), nW_Page, opnPageContent.Controls.Count);
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }
        }

        /// <summary>
        /// Forces the current page to reload by marking its panel stale before W_SETxLoadDataPage
        /// runs; several filter handlers call this method directly.
        /// </summary>
        private void ocmRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                switch (nW_Page)
                {
                    case 1:
                        opnPageSalSum.Tag = "1";
                        break;

                    case 2:
                        opnPageSalBar.Tag = "1";
                        break;

                    case 3:
                        opnPageSalLine.Tag = "1";
                        break;

                    case 4:
                        opnPageSalDoc.Tag = "1";
                        break;
                }

                W_SETxLoadDataPage(nW_Page);
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires for user picks only, so every page is marked stale and
        /// the current page reloads with the new range.
        /// </summary>
        private void ocbCondDate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                foreach (System.Windows.Forms.Control c in opnPageContent.Controls)
                {
                    c.Tag = "1";
                }

                ocmRefresh_Click(ocmRefresh, new EventArgs());
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }
        }

        /// <summary>
        /// Keeps a custom range in order and no longer than about a month, and marks every page
        /// stale. It does not reload anything itself, so the new range takes effect on the next
        /// refresh or page change.
        /// </summary>
        private void odtDateFrom_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (System.Windows.Forms.Control c in opnPageContent.Controls)
                {
                    c.Tag = "1";
                }

                // If the start moves past the end, the end follows it, giving a one-day range.
                if (odtDateFrom.Value > odtDateTo.Value)
                {
                    odtDateTo.Value = odtDateFrom.Value;
                }

                // Example: a start 40 days before the end exceeds 31, so the end becomes one
                // calendar month after the start. Assigning odtDateTo.Value raises
                // odtDateTo_ValueChanged, which repeats these checks on the new values.
                if ((odtDateTo.Value - odtDateFrom.Value).TotalDays > 31)
                {
                    odtDateTo.Value = odtDateFrom.Value.AddMonths(1);
                }
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }
        }

        private void odtDateTo_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (System.Windows.Forms.Control c in opnPageContent.Controls)
                {
                    c.Tag = "1";
                }

                // Here the start is pulled back to the end instead, so the date the user just
                // changed is kept.
                if (odtDateFrom.Value > odtDateTo.Value)
                {
                    odtDateFrom.Value = odtDateTo.Value;
                }

                // An over-long span is still cut from the end, which moves the date just picked to
                // one month after the start.
                if ((odtDateTo.Value - odtDateFrom.Value).TotalDays > 31)
                {
                    odtDateTo.Value = odtDateFrom.Value.AddMonths(1);
                }
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }
        }

        /// <summary>
        /// Enables both pickers only while the custom row, whose value is empty, is selected.
        /// </summary>
        private void ocbCondDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                odtDateFrom.Enabled = string.IsNullOrEmpty(ocbCondDate.SelectedValue.ToString());
                odtDateTo.Enabled = string.IsNullOrEmpty(ocbCondDate.SelectedValue.ToString());
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }
        }

        /// <summary>
        /// A view switch marks the grid page stale and reloads the current page, which rebuilds the
        /// grid only when that page is 4.
        /// </summary>
        private void ocbCondSaleDoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                opnPageSalDoc.Tag = "1";
                this.ocmRefresh_Click(this.ocmRefresh, new EventArgs());
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }
        }

        /// <summary>
        /// Writes the grid as comma-separated text to a file the user picks. The output is the grid
        /// as last loaded, not the result of a fresh query.
        /// </summary>
        private void ocmExport_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog oSF = new SaveFileDialog())
                {
                    string tCon = ocbCondSaleDoc.SelectedValue.ToString();
                    // The default name joins the current timestamp, the view code (HD, DT or RC)
                    // and the month and day of both pickers. The picker dates are used even when a
                    // preset range is selected.
                    oSF.FileName = DateTime.Now.ToString("yyyyMMddHHmmss") + tCon + odtDateFrom.Value.ToString("MMdd") + odtDateTo.Value.ToString("MMdd") + ".csv";
                    oSF.DefaultExt = "csv"; // Default file extension
                    oSF.Filter = "csv files (*.csv)|*.csv"; // Filter files by extension
                    oSF.RestoreDirectory = true;

                    if (oSF.ShowDialog() == DialogResult.OK)
                    {
                        // An existing file is deleted first, and the writer below also opens with
                        // append set to false.
                        if (File.Exists(oSF.FileName))
                        {
                            File.Delete(oSF.FileName);
                        }

                        // Encoding.UTF8 writes a byte order mark at the start of the file.
                        using (StreamWriter oSW = new StreamWriter(oSF.FileName, false, Encoding.UTF8))
                        {
                            //Column Name
                            for (int i = 0; i < ogdSaleDoc.Cols.Count; i++)
                            {
                                if (i != 0)
                                {
                                    oSW.Write(",");
                                }

                                // The header line uses every column's caption, hidden ones
                                // included, starting from index 0.
                                oSW.Write(ogdSaleDoc.Cols[i].Caption);
                            }
                            oSW.WriteLine();

                            //Value
                            for (int r = ogdSaleDoc.Rows.Fixed; r < ogdSaleDoc.Rows.Count; r++)
                            {
                                // Data cells start at Cols.Fixed, and a comma precedes every cell
                                // except column 0.
                                for (int c = ogdSaleDoc.Cols.Fixed; c < ogdSaleDoc.Cols.Count; c++)
                                {
                                    if (c != 0)
                                    {
                                        oSW.Write(",");
                                    }
                                    object o = ogdSaleDoc.GetData(r, c);
                                    // Commas inside values are removed rather than quoted, so no
                                    // value can split into extra fields; a null cell becomes empty
                                    // text.
                                    oSW.Write(Convert.ToString(o).Replace(",", ""));
                                }
                                oSW.WriteLine();
                            }

                            // The success message is shown inside the writer's using block, before
                            // the file is closed.
                            oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgExpSuccess"));
                        }
                    }
                }
            }
            catch (Exception oExc)
            {
                // Failures while choosing or writing the file are logged through cLog.
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }
        }

        #endregion Event
    }
}
