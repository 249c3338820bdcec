/*
 * A modal popup that lists receivable-payment documents for one chosen document type, lets the
 * user tick some of them, and returns the ticked rows to its caller. Pressing Refresh first asks
 * cSyncDoc to download documents into local temp tables (W_PRCxDownloadDoc), then queries those
 * tables and fills the grid (W_PRCxLoadData), which W_SETxColGrid created and sizes. Tick clicks
 * and Select All rebuild the total label through W_PRCxSummaryTotal, and Accept copies the ticked
 * rows into oW_TblDataSelect and closes with DialogResult.OK. Only the search type "RcvPayment"
 * does anything: tW_Para "1" offers types 3, 5 and 6, and any other value offers types 1, 2 and 4.
 * The form reads shared settings from cVB and, for "RcvPayment", also clears its customer fields
 * when either the name or the code is missing.
 */
using TeldeVan.Class;
using TeldeVan.Models.Webservice.Required.RevDeposit;
using TeldeVan.Models.Webservice.Required.Sale;
using TeldeVan.Models.Webservice.Required.Tax;
using TeldeVan.Models.Webservice.Required.WithHoldingTax;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using static TeldeVan.Class.cMaster;

namespace TeldeVan.Popup.All
{
    public partial class wChooseDoc : Form
    {
        /// <summary>
        /// Resource set for the current POS language, picked in W_SETxText. W_PRCxLoadData also
        /// reads it for the type titles in the grid, so it must be set before the first load.
        /// </summary>
        private ResourceManager oW_Resource;
        private cSP oW_SP;
        /// <summary>
        /// ptPara split on commas; a value without commas, such as "1", gives a list with one item.
        /// </summary>
        private List<string> aoW_Para;

        /// <summary>
        /// Every method compares this with "RcvPayment". Any other value leaves the combo box
        /// empty, the grid without columns or rows, and Accept without a result.
        /// </summary>
        private string tW_SearchType;
        /// <summary>
        /// "1" selects the Paid list (types 3, 5, 6), and W_PRCxSummaryTotal then adds up
        /// otbColTotalAmt. Any other value, including the default "", selects the Pay list (types
        /// 1, 2, 4) and adds up otbColLefAmt.
        /// </summary>
        public string tW_Para;
        /// <summary>
        /// Result read by the caller after DialogResult.OK. ocmAccept_Click replaces it with a new
        /// table named after tW_SearchType that holds the ticked grid rows, every cell stored as a
        /// string.
        /// </summary>
        public DataTable oW_TblDataSelect;

        /// <summary>
        /// ptPara defaults to "", which falls on the Pay side of every tW_Para check.
        /// </summary>
        public wChooseDoc(string ptSearchType, string ptPara = "")
        {
            try
            {
                // Controls must exist before the design and text steps below, which set their
                // colours, items and columns.
                InitializeComponent();

                // oW_SP must be created before W_SETxDesign, which uses it for the customer type
                // and the grid format.
                oW_SP = new cSP();
                aoW_Para = new List<string >();
                oW_TblDataSelect = new DataTable();
                oW_SP.SP_PRCxFlickering(Handle);

                // Both values are stored before W_SETxDesign and W_SETxText run, because both
                // branch on them.
                tW_SearchType = ptSearchType;
                tW_Para = ptPara;
                // If ptPara is null, Split throws after tW_Para has been stored; the catch below
                // logs it and the design and text steps are skipped.
                aoW_Para = ptPara.Split(',').ToList();

                // Design runs first, so SP_SETxSetGridFormat has worked on the grid before
                // W_SETxText adds and sizes its columns.
                W_SETxDesign();
                W_SETxText();
            }
            catch (Exception oEx)
            {
                // Failures are only logged, so the form still opens with whatever setup finished.
                new cLog().C_WRTxLog(Name, MethodBase.GetCurrentMethod().Name + " : " + oEx.Message);
            }
        }

        #region "Set Control"

        /// <summary>
        /// Applies the cVB theme colours and, for "RcvPayment", decides whether the branch search
        /// button can be used.
        /// </summary>
        private void W_SETxDesign()
        {
            try
            {
                opnHD.BackColor = cVB.oVB_ColDark;

                ocmBack.BackColor = cVB.oVB_ColDark;
                ocmShwKb.BackColor = cVB.oVB_ColDark;
                ocmAccept.BackColor = cVB.oVB_ColDark;
                olaTitle.BackColor = cVB.oVB_ColDark;

                ocmRefresh.BackColor = cVB.oVB_ColNormal;

                // Branch search is allowed when the chosen customer is of branch type, or when the
                // current branch is the HQ branch. Otherwise the button is disabled and grey. The
                // text box is enabled in all three cases; the designer makes it read-only, so only
                // ocmSchBch_Click and W_SETxText change its value.
                if (tW_SearchType == "RcvPayment")
                {
                    // The && short-circuit means SP_GETnCstType is only called when a customer
                    // code is set.
                    if (!string.IsNullOrEmpty(cVB.tVB_CstCode) && oW_SP.SP_GETnCstType(cVB.tVB_CstCode) == (int)eCstType.eBranch)
                    {
                        otbBranch.Enabled = true;
                        ocmSchBch.Enabled = true;
                        ocmSchBch.BackColor = cVB.oVB_ColNormal;
                    }
                    else if (cVB.tVB_HQBchCode == cVB.tVB_BchCode)
                    {
                        otbBranch.Enabled = true;
                        ocmSchBch.Enabled = true;
                        ocmSchBch.BackColor = cVB.oVB_ColNormal;
                    }
                    else
                    {
                        // For a branch other than HQ, W_PRCxDownloadDoc sends its own branch code
                        // whatever otbBranch.Tag holds, so this branch has no picker.
                        otbBranch.Enabled = true;
                        ocmSchBch.Enabled = false;
                        ocmSchBch.BackColor = Color.Gray;
                    }
                }

                oW_SP.SP_SETxSetGridFormat(ogdDataDoc);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(Name, MethodBase.GetCurrentMethod().Name + " : " + oEx.Message);
            }
        }

        /// <summary>
        /// กำหนด Text Control
        /// </summary>
        private void W_SETxText()
        {
            try
            {
                // Thai, Lao, Vietnamese and Khmer each have their own popup resource. Every other
                // nVB_Language value falls back to English.
                switch (cVB.nVB_Language)
                {
                    case (int)cVB.ePOSLang.Thai:
                        oW_Resource = new ResourceManager(typeof(Resources_String.Local.resPopup_TH));
                        break;
                    case (int)cVB.ePOSLang.Laos:
                        oW_Resource = new ResourceManager(typeof(Resources_String.Local.resPopup_LAO));
                        break;
                    case (int)cVB.ePOSLang.Vietnam:
                        oW_Resource = new ResourceManager(typeof(Resources_String.Local.resPopup_VN));
                        break;
                    case (int)cVB.ePOSLang.Cambodia:
                        oW_Resource = new ResourceManager(typeof(Resources_String.Local.resPopup_KHM));
                        break;
                    default:
                        oW_Resource = new ResourceManager(typeof(Resources_String.Local.resPopup_EN));
                        break;
                }

                // Only "RcvPayment" fills the labels and the combo box. For other search types
                // they keep their designer text and the combo box stays empty.
                if (tW_SearchType == "RcvPayment")
                {
                    // The numbers stored as item values are the keys that ocmRefresh_Click and
                    // W_PRCxLoadData switch on. Changing a value here means changing both switches
                    // and the type-title switch too.
                    if (tW_Para == "1") // ใบกำกับภาษีขาย (Paid)
                    {
                        olaTitle.Text = oW_Resource.GetString("tSelDocForPaid");
                        olaTitleBranch.Text = oW_Resource.GetString("tBranch");
                        olaTitleDoc.Text = oW_Resource.GetString("tPaidDocList");
                        olaTitleTotal.Text = oW_Resource.GetString("tSumAmtTotalSelect");
                        // The customer caption comes from the global resource cVB.oVB_GBResource
                        // rather than the popup resource picked above.
                        olaTitleCst.Text = cVB.oVB_GBResource.GetString("tCst") + " : ";
                        // The total starts at zero, formatted with nVB_DecShow decimal places, the
                        // same way W_PRCxSummaryTotal writes it later.
                        olaTotal.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);

                        ockSelectAll.Text = oW_Resource.GetString("tSelectAll");

                        // Items are KeyValuePair<string, int> values added straight to Items.
                        // Other methods cast SelectedItem back to that type, so an item of any
                        // other type would make that cast throw.
                        ocbDocType.Items.Clear();
                        ocbDocType.DisplayMember = "key";
                        ocbDocType.ValueMember = "value";

                        ocbDocType.Items.Add(new KeyValuePair<string, int>(oW_Resource.GetString("tCNDoc"), 3));       // เอกสารรับชำระหนี้ใบลดหนี้
                        ocbDocType.Items.Add(new KeyValuePair<string, int>(oW_Resource.GetString("tWHTaxDoc"), 5));    // เอกสารรับชำระหนี้หัก ณ ที่จ่าย 
                        ocbDocType.Items.Add(new KeyValuePair<string, int>(oW_Resource.GetString("tRcvDep"), 6));      // เอกสารรับชำระหนี้ค่ามัดจำรับ

                        // Selecting index 0 picks the first type, so SelectedItem is set before
                        // Refresh can be pressed.
                        ocbDocType.SelectedIndex = 0;
                    }
                    else // ใบกำกับภาษีซื้อ (Pay) = 2
                    {
                        // Pay side: the same labels are set from Pay-specific resource keys, and
                        // the combo box offers types 1, 2 and 4 below.
                        olaTitle.Text = oW_Resource.GetString("tSelDocForPay");
                        olaTitleBranch.Text = oW_Resource.GetString("tBranch");
                        olaTitleDoc.Text = oW_Resource.GetString("tRcvDocList");
                        olaTitleTotal.Text = oW_Resource.GetString("tSumAmtTotalSelect");
                        olaTitleCst.Text = cVB.oVB_GBResource.GetString("tCst") + " : ";
                        olaTotal.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);

                        ockSelectAll.Text = oW_Resource.GetString("tSelectAll");

                        ocbDocType.Items.Clear();
                        ocbDocType.DisplayMember = "key";
                        ocbDocType.ValueMember = "value";

                        ocbDocType.Items.Add(new KeyValuePair<string, int>(oW_Resource.GetString("tSaleDoc"), 1));      // เอกสารขาย 
                        ocbDocType.Items.Add(new KeyValuePair<string, int>(oW_Resource.GetString("tRcvDep"), 2));       // เอกสารรับมัดจำ
                        ocbDocType.Items.Add(new KeyValuePair<string, int>(oW_Resource.GetString("tDNDoc"), 4));        // เอกสารรับชำระหนี้ใบเพิ่มหนี้

                        // As on the Paid side, the first type is preselected so the cast in the
                        // handlers always finds an item.
                        ocbDocType.SelectedIndex = 0;
                    }
                }               
        
                // 1 : บิลขาย, 2 : เอกสารรับมัดจำ, 3 : ใบลดหนี้, 4 : ใบเพิ่มหนี้, 5 : หัก ณ ที่จ่าย 

                // 1. ใบกำกับภาษีซื้อ (Pay) 1 : บิลขาย, 4 : เอกสารรับชำระหนี้ใบเพิ่มหนี้ (Debit Note), 2 : เอกสารรับมัดจำ
                // 2. ใบกำกับภาษีขาย (Paid) 3 : ใบลดหนี้ (Credit Note), 5 : หัก ณ ที่จ่าย, 6 : เอกสารรับชำระหนี้ใบค่าตัดจำรับ

                if (tW_SearchType == "RcvPayment")
                {
                    // The three FC fields in cVB are emptied each time this popup opens for
                    // "RcvPayment", so values left by an earlier screen do not carry over.
                    cVB.tVB_CstFCAgnCode = "";
                    cVB.tVB_CstFCBchCode = "";
                    cVB.tVB_CstFCBchName = "";

                    // A branch-type customer fills the branch box from the FC fields. Otherwise
                    // the box shows the current POS branch, and its code in Tag is what
                    // W_PRCxDownloadDoc sends from HQ until another branch is picked.
                    if (!string.IsNullOrEmpty(cVB.tVB_CstCode) && oW_SP.SP_GETnCstType(cVB.tVB_CstCode) == (int)eCstType.eBranch)
                    {
                        if (oW_SP.SP_GETnCstType(cVB.tVB_CstCode) == (int)eCstType.eBranch)
                        {
                            otbBranch.Text = cVB.tVB_CstFCBchName;
                            otbBranch.Tag = cVB.tVB_CstFCBchCode;

                            cCustomer.C_GETbBranchFC(cVB.tVB_CstFCAgnCode);
                        }
                        else
                        {
                            otbBranch.Text = cVB.tVB_CstName;
                            otbBranch.Tag = cVB.tVB_CstCode;
                        }
                    }
                    else
                    {
                        // The Tag holds the branch code and the Text holds only the name shown to
                        // the user.
                        otbBranch.Text = cVB.tVB_BchName;
                        otbBranch.Tag = cVB.tVB_BchCode;
                    }

                    // A customer counts as chosen only when both name and code are set. If either
                    // is missing, both are cleared in cVB. As a result the grid shows the
                    // customer-name column, and the downloads send an empty customer code.
                    if (string.IsNullOrEmpty(cVB.tVB_CstName) || string.IsNullOrEmpty(cVB.tVB_CstCode))
                    {
                        cVB.tVB_CstName = "";
                        cVB.tVB_CstCode = "";

                        olaCstName.Text = "-";
                        olaCstName.Tag = "";
                    }
                    else
                    {
                        // The Tag keeps the customer code next to the shown name.
                        olaCstName.Text = cVB.tVB_CstName;
                        olaCstName.Tag = cVB.tVB_CstCode;
                    }
                }

                // The first call creates the columns. W_PRCxLoadData calls this again after
                // filling rows, to resize them.
                W_SETxColGrid(ogdDataDoc);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(Name, MethodBase.GetCurrentMethod().Name + " : " + oEx.Message);
            }
        }

        /// <summary>
        /// Creates the grid columns on the first call, then sizes, captions and aligns them on
        /// every call. The column names are the keys that W_PRCxLoadData, ocmAccept_Click,
        /// ogdDataDoc_Click and W_PRCxSummaryTotal use. The grid-name check lets only ogdDataDoc
        /// through.
        /// </summary>
        private void W_SETxColGrid(C1.Win.C1FlexGrid.C1FlexGrid poGD)
        {
            // nWidth starts as the grid width. The fixed 50 pixels for the tick column are taken
            // off, and the rest is split by percent.
            int nWidth = 0;
            try
            {
                poGD.ExtendLastCol = true;
                nWidth = poGD.Width;

                if (tW_SearchType == "RcvPayment")
                {
                    if (tW_Para == "1") // ใบกำกับภาษีขาย (Paid) ใช้แค่   3 : ใบลดหนี้, 5 : หัก ณ ที่จ่าย, 6 : เอกสารรับชำระหนี้ใบค่าตัดจำรับ
                    {
                        if (poGD.Name == "ogdDataDoc")
                        {
                            // Columns are only created while the grid has none, so later calls
                            // just resize. The names and their order must match loTblTmp in
                            // W_PRCxLoadData.
                            if (poGD.Cols.Count == 0)
                            {
                                poGD.Cols.Add(9);
                                poGD.Cols[0].Name = "ockColSelect";
                                poGD.Cols[1].Name = "otbColTitleDocType";
                                poGD.Cols[2].Name = "otbColDocNo";
                                poGD.Cols[3].Name = "otbColDocDate";
                                poGD.Cols[4].Name = "otbColCstName";
                                poGD.Cols[5].Name = "otbColRefDoc";
                                poGD.Cols[6].Name = "otbColRmk";
                                poGD.Cols[7].Name = "otbColTotalAmt";
                                poGD.Cols[8].Name = "otbColDocType";
                            }

                            poGD.Cols["ockColSelect"].Width = 50;
                            nWidth -= 50;

                            if (string.IsNullOrEmpty(cVB.tVB_CstCode))
                            {
                                // The int cast applies to the product, then /100 is integer
                                // division, which truncates. Example for a 982-pixel grid: nWidth
                                // = 932; 10% gives 9320 / 100 = 93, 15% gives 139 and 20% gives
                                // 186. The seven shares add up to 928 pixels. The last one is also
                                // reduced by the grid's non-scrollable width (Width minus
                                // ScrollableRectangle.Width).
                                poGD.Cols["otbColTitleDocType"].Width = (int)(nWidth * (decimal)10) / 100;
                                poGD.Cols["otbColDocNo"].Width = (int)(nWidth * (decimal)15) / 100;
                                poGD.Cols["otbColDocDate"].Width = (int)(nWidth * (decimal)15) / 100;
                                poGD.Cols["otbColCstName"].Width = (int)(nWidth * (decimal)20) / 100;
                                poGD.Cols["otbColRefDoc"].Width = (int)(nWidth * (decimal)15) / 100;
                                poGD.Cols["otbColRmk"].Width = (int)(nWidth * (decimal)15) / 100;
                                poGD.Cols["otbColTotalAmt"].Width = ((int)(nWidth * (decimal)10) / 100) - (poGD.Width - poGD.ScrollableRectangle.Width);
                            }
                            else
                            {
                                // With a customer, the shares 10/20/15/20/20/15 add up to 100
                                // percent. The customer-name column is hidden, and W_PRCxLoadData
                                // leaves its cells empty.
                                poGD.Cols["otbColTitleDocType"].Width = (int)(nWidth * (decimal)10) / 100;
                                poGD.Cols["otbColDocNo"].Width = (int)(nWidth * (decimal)20) / 100;
                                poGD.Cols["otbColDocDate"].Width = (int)(nWidth * (decimal)15) / 100;
                                poGD.Cols["otbColRefDoc"].Width = (int)(nWidth * (decimal)20) / 100;
                                poGD.Cols["otbColRmk"].Width = (int)(nWidth * (decimal)20) / 100;
                                poGD.Cols["otbColTotalAmt"].Width = ((int)(nWidth * (decimal)15) / 100) - (poGD.Width - poGD.ScrollableRectangle.Width);

                                poGD.Cols["otbColCstName"].Visible = false;
                            }

                            // Column captions come from the global resource, while the type texts
                            // inside the rows come from the popup resource.
                            poGD.Cols["ockColSelect"].Caption = cVB.oVB_GBResource.GetString("tSelect");
                            poGD.Cols["otbColTitleDocType"].Caption = cVB.oVB_GBResource.GetString("tType");
                            poGD.Cols["otbColDocNo"].Caption = cVB.oVB_GBResource.GetString("tDoc");
                            poGD.Cols["otbColDocDate"].Caption = cVB.oVB_GBResource.GetString("tTitleDocDate");
                            poGD.Cols["otbColCstName"].Caption = cVB.oVB_GBResource.GetString("tCstName");
                            poGD.Cols["otbColRefDoc"].Caption = cVB.oVB_GBResource.GetString("tDocRef");
                            poGD.Cols["otbColRmk"].Caption = cVB.oVB_GBResource.GetString("tRemark");
                            poGD.Cols["otbColTotalAmt"].Caption = cVB.oVB_GBResource.GetString("tAmt");

                            poGD.Cols["ockColSelect"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColTitleDocType"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColDocNo"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColDocDate"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColCstName"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColRefDoc"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColRmk"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColTotalAmt"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;

                            // The header row is centred for every column, hidden ones included.
                            for (int nC = 0; nC < poGD.Cols.Count; nC++)
                            {
                                poGD.Cols[nC].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            }

                            // A bool column shows a check box. The designer turns editing off, so
                            // ogdDataDoc_Click toggles the ticks itself.
                            poGD.Cols["ockColSelect"].DataType = typeof(bool);
                            // Hidden but kept: it carries the numeric type of each row into
                            // oW_TblDataSelect.
                            poGD.Cols["otbColDocType"].Visible = false;
                        }
                    }
                    else // ใบกำกับภาษีซื้อ (Pay) = 2 : ใช้แค่  1 : บิลขาย, 4 : เอกสารรับชำระหนี้ใบเพิ่มหนี้ (Debit Note) , 2 : เอกสารรับมัดจำ 
                    {
                        if (poGD.Name == "ogdDataDoc")
                        {
                            if (poGD.Cols.Count == 0)
                            {
                                // Pay side has 13 columns. DueDate, RefDoc, Rmk and Amt get no
                                // width, because they are hidden below.
                                poGD.Cols.Add(13);
                                poGD.Cols[0].Name = "ockColSelect";
                                poGD.Cols[1].Name = "otbColTitleDocType";
                                poGD.Cols[2].Name = "otbColDocNo";
                                poGD.Cols[3].Name = "otbColDocDate";
                                poGD.Cols[4].Name = "otbColCstName";
                                poGD.Cols[5].Name = "otbColDueDate";
                                poGD.Cols[6].Name = "otbColRefDoc";
                                poGD.Cols[7].Name = "otbColRmk";
                                poGD.Cols[8].Name = "otbColTotalAmt";
                                poGD.Cols[9].Name = "otbColPaidAmt";
                                poGD.Cols[10].Name = "otbColLefAmt";
                                poGD.Cols[11].Name = "otbColAmt";
                                poGD.Cols[12].Name = "otbColDocType";
                            }

                            poGD.Cols["ockColSelect"].Width = 50;
                            nWidth -= 50;

                            if (string.IsNullOrEmpty(cVB.tVB_CstCode))
                            {
                                // Without a customer, the shares 12/18/16/16/13/11/11 add up to 97
                                // percent. For a 982-pixel grid: nWidth = 932, giving 111, 167,
                                // 149, 149, 121, 102 and 102 pixels, a total of 901. The last
                                // column then also loses the non-scrollable width.
                                poGD.Cols["otbColTitleDocType"].Width = (int)(nWidth * (decimal)12) / 100;
                                poGD.Cols["otbColDocNo"].Width = (int)(nWidth * (decimal)18) / 100;
                                poGD.Cols["otbColDocDate"].Width = (int)(nWidth * (decimal)16) / 100;
                                poGD.Cols["otbColCstName"].Width = (int)(nWidth * (decimal)16) / 100;
                                poGD.Cols["otbColTotalAmt"].Width = (int)(nWidth * (decimal)13) / 100;
                                poGD.Cols["otbColPaidAmt"].Width = (int)(nWidth * (decimal)11) / 100;
                                poGD.Cols["otbColLefAmt"].Width = ((int)(nWidth * (decimal)11) / 100) - (poGD.Width - poGD.ScrollableRectangle.Width);
                            }
                            else
                            {
                                // With a customer, the shares 15/20/20/15/15/15 add up to 100
                                // percent, and the customer-name column is hidden.
                                poGD.Cols["otbColTitleDocType"].Width = (int)(nWidth * (decimal)15) / 100;
                                poGD.Cols["otbColDocNo"].Width = (int)(nWidth * (decimal)20) / 100;
                                poGD.Cols["otbColDocDate"].Width = (int)(nWidth * (decimal)20) / 100;
                                poGD.Cols["otbColTotalAmt"].Width = (int)(nWidth * (decimal)15) / 100;
                                poGD.Cols["otbColPaidAmt"].Width = (int)(nWidth * (decimal)15) / 100;
                                poGD.Cols["otbColLefAmt"].Width = ((int)(nWidth * (decimal)15) / 100) - (poGD.Width - poGD.ScrollableRectangle.Width);

                                poGD.Cols["otbColCstName"].Visible = false;
                            }

                            poGD.Cols["ockColSelect"].Caption = cVB.oVB_GBResource.GetString("tSelect");
                            poGD.Cols["otbColTitleDocType"].Caption = cVB.oVB_GBResource.GetString("tType");
                            poGD.Cols["otbColDocNo"].Caption = cVB.oVB_GBResource.GetString("tDoc");
                            poGD.Cols["otbColDocDate"].Caption = cVB.oVB_GBResource.GetString("tTitleDocDate");
                            poGD.Cols["otbColCstName"].Caption = cVB.oVB_GBResource.GetString("tCstName");
                            poGD.Cols["otbColDueDate"].Caption = cVB.oVB_GBResource.GetString("tTitleDueDate");
                            poGD.Cols["otbColRefDoc"].Caption = cVB.oVB_GBResource.GetString("tDocRef");
                            poGD.Cols["otbColRmk"].Caption = cVB.oVB_GBResource.GetString("tRemark");
                            poGD.Cols["otbColTotalAmt"].Caption = cVB.oVB_GBResource.GetString("tAmt");
                            poGD.Cols["otbColPaidAmt"].Caption = cVB.oVB_GBResource.GetString("tPaid");
                            poGD.Cols["otbColLefAmt"].Caption = cVB.oVB_GBResource.GetString("tLefPay");
                            poGD.Cols["otbColAmt"].Caption = cVB.oVB_GBResource.GetString("tPayAmt");

                            poGD.Cols["ockColSelect"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColTitleDocType"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColDocNo"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColDocDate"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColCstName"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColDueDate"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColRefDoc"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColRmk"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColTotalAmt"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                            poGD.Cols["otbColPaidAmt"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                            poGD.Cols["otbColLefAmt"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                            poGD.Cols["otbColAmt"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;

                            for (int nC = 0; nC < poGD.Cols.Count; nC++)
                            {
                                poGD.Cols[nC].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            }

                            // Hidden columns still receive data in W_PRCxLoadData, and
                            // ocmAccept_Click still copies them, so the caller gets otbColAmt,
                            // otbColDocType and the others too.
                            poGD.Cols["ockColSelect"].DataType = typeof(bool);
                            poGD.Cols["otbColDueDate"].Visible = false;
                            poGD.Cols["otbColRefDoc"].Visible = false;
                            poGD.Cols["otbColRmk"].Visible = false;
                            poGD.Cols["otbColAmt"].Visible = false;
                            poGD.Cols["otbColDocType"].Visible = false;
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(Name, MethodBase.GetCurrentMethod().Name + " : " + oEx.Message);
            }
        }


        #endregion Set Control

        #region "Load Data"

        /// <summary>
        /// ค้นหา
        /// </summary>
        private void ocmRefresh_Click(object sender, EventArgs e)
        {
            StringBuilder loStr = new StringBuilder();
            cDatabase loDB = new cDatabase();
            DataTable loTbl = new DataTable();
            cSyncDoc loSyncDoc = new cSyncDoc();

            try
            {
                // The wait cursor is restored in finally, even when the download or the load
                // fails.
                Cursor = Cursors.WaitCursor;

                // 1 : บิลขาย, 2 : เอกสารรับมัดจำ, 3 : ใบลดหนี้, 4 : ใบเพิ่มหนี้, 5 : หัก ณ ที่จ่าย 

                // 1. ใบกำกับภาษีซื้อ (Pay) 1 : บิลขาย, 4 : เอกสารรับชำระหนี้ใบเพิ่มหนี้ (Debit Note), 2 : เอกสารรับมัดจำ
                // 2. ใบกำกับภาษีขาย (Paid) 3 : ใบลดหนี้ (Credit Note), 5 : หัก ณ ที่จ่าย, 6 : เอกสารรับชำระหนี้ใบค่าตัดจำรับ

                if (tW_SearchType == "RcvPayment")
                {
                    if (tW_Para == "1") // ใบกำกับภาษีขาย (Paid) ใช้แค่   3 : ใบลดหนี้, 5 : หัก ณ ที่จ่าย, 6 : เอกสารรับชำระหนี้ใบค่าตัดจำรับ
                    {
                        // The selected item's value picks the download key. A value with no case
                        // downloads nothing, but the local tables are still read below.
                        switch (((KeyValuePair<string, int>)ocbDocType.SelectedItem).Value.SP_PRCnParseInt(0))
                        {
                            case 3:
                                W_PRCxDownloadDoc("CN");
                                break;
                            case 5:
                                W_PRCxDownloadDoc("WHTAX");
                                break;
                            case 6:
                                W_PRCxDownloadDoc("RCVDEPPaid");
                                break;
                        }
                    }
                    else // ใบกำกับภาษีซื้อ (Pay) = 2 : ใช้แค่  1 : บิลขาย, 4 : เอกสารรับชำระหนี้ใบเพิ่มหนี้ (Debit Note) , 2 : เอกสารรับมัดจำ 
                    {
                        // Pay side keys: 1 maps to "ABB", 2 to "RCVDEP" and 4 to "DN". These keys
                        // must match the cases in W_PRCxDownloadDoc.
                        switch (((KeyValuePair<string, int>)ocbDocType.SelectedItem).Value.SP_PRCnParseInt(0))
                        {
                            case 1:
                                W_PRCxDownloadDoc("ABB");
                                break;
                            case 2:
                                W_PRCxDownloadDoc("RCVDEP");
                                break;
                            case 4:
                                W_PRCxDownloadDoc("DN"); //เอกสารรับชำระหนี้ใบเพิ่มหนี้ (Debit Note)
                                break;
                        }
                    }
                }

                // Runs after every download attempt, whether or not it worked, because
                // W_PRCxDownloadDoc logs its own errors. The grid then shows whatever the local
                // temp tables hold.
                W_PRCxLoadData();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(Name, MethodBase.GetCurrentMethod().Name + " : " + oEx.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Rebuilds the grid rows from the local temp tables for the selected type. Each query's
        /// rows are copied into the typed table loTblTmp, then written cell by cell into the grid,
        /// with titles and formatted amounts.
        /// </summary>
        private void W_PRCxLoadData()
        {
            StringBuilder loStr = new StringBuilder();
            cDatabase loDB = new cDatabase();
            DataTable loTbl = new DataTable();
            DataTable loTblTmp = new DataTable();

            try
            {
                // Setting Rows.Count to Rows.Fixed removes every data row and keeps the header, so
                // each load starts empty. If a later step throws, the grid stays partly filled.
                ogdDataDoc.Rows.Count = ogdDataDoc.Rows.Fixed;

                // 1 : บิลขาย, 2 : เอกสารรับมัดจำ, 3 : ใบลดหนี้, 4 : ใบเพิ่มหนี้, 5 : หัก ณ ที่จ่าย 

                // 1. ใบกำกับภาษีซื้อ (Pay) 1 : บิลขาย, 4 : เอกสารรับชำระหนี้ใบเพิ่มหนี้ (Debit Note), 2 : เอกสารรับมัดจำ
                // 2. ใบกำกับภาษีขาย (Paid) 3 : ใบลดหนี้ (Credit Note), 5 : หัก ณ ที่จ่าย, 6 : เอกสารรับชำระหนี้ใบค่าตัดจำรับ

                if (tW_SearchType == "RcvPayment")
                {
                    if (tW_Para == "1") // ใบกำกับภาษีขาย (Paid) ใช้แค่   3 : ใบลดหนี้, 5 : หัก ณ ที่จ่าย, 6 : เอกสารรับชำระหนี้ใบค่าตัดจำรับ
                    {
                        // The column order here must equal the SELECT order below once
                        // FDXshDocDate is dropped, because rows are copied by position through
                        // ItemArray.
                        loTblTmp.Columns.Add("ockColSelect", typeof(bool));
                        loTblTmp.Columns.Add("otbColTitleDocType", typeof(int));
                        loTblTmp.Columns.Add("otbColDocNo", typeof(string));
                        loTblTmp.Columns.Add("otbColDocDate", typeof(string));
                        loTblTmp.Columns.Add("otbColCstName", typeof(string));
                        loTblTmp.Columns.Add("otbColRefDoc", typeof(string));
                        loTblTmp.Columns.Add("otbColRmk", typeof(string));
                        loTblTmp.Columns.Add("otbColTotalAmt", typeof(decimal));
                        loTblTmp.Columns.Add("otbColDocType", typeof(int));

                        // Same cast and switch as in ocmRefresh_Click. The combo box has not
                        // changed in between, so the rows loaded match the type just downloaded.
                        switch (((KeyValuePair<string, int>)ocbDocType.SelectedItem).Value.SP_PRCnParseInt(0))
                        {
                            case 3: // ใบลดหนี้
                                loStr.Clear();
                                // SQL Server requires ORDER BY items to be in the select list when
                                // DISTINCT is used. That is why FDXshDocDate is selected here and
                                // removed after the query.
                                loStr.AppendLine("SELECT DISTINCT 0 AS ockColSelect ");
                                // CONVERT style 121 cut to 19 characters gives "yyyy-mm-dd
                                // hh:mi:ss". The Paid side shows this text as it is, and the Pay
                                // side reformats it.
                                loStr.AppendLine(", 3 AS otbColTitleDocType, HD.FTXshDocNo AS otbColDocNo, CONVERT(VARCHAR(19),HD.FDXshDocDate,121) AS otbColDocDate ");
                                loStr.AppendLine(", ISNULL(HDCst.FTXshCstName, '') AS otbColCstName, ISNULL(HD.FTXshDocVatFull, '') AS otbColRefDoc ");
                                loStr.AppendLine(", ISNULL(HD.FTXshRmk, '') AS otbColRmk ");
                                loStr.AppendLine(", ISNULL(HD.FCXshGrand, 0.0) AS otbColTotalAmt ");
                                loStr.AppendLine(", HD.FDXshDocDate ");
                                loStr.AppendLine(", 3 AS otbColDocType ");
                                loStr.AppendLine("FROM TPSTTaxHDTmp HD WITH(NOLOCK) ");
                                loStr.AppendLine("LEFT JOIN TPSTTaxHDCstTmp HDCst WITH(NOLOCK) ON ");
                                loStr.AppendLine("	  HD.FTBchCode = HDCst.FTBchCode AND HD.FTXshDocNo = HDCst.FTXshDocNo ");
                                // The query has no branch, customer or date condition; those only
                                // go into the download request. This list shows credit notes:
                                // document types 5 and 10 with a paid amount above zero, active
                                // and approved.
                                loStr.AppendLine("WHERE ISNULL(HD.FCXshPaid,0) > 0 AND HD.FTXshStaDoc = '1'  ");
                                loStr.AppendLine("	  AND HD.FNXshDocType IN ('5', '10') AND HD.FTXshStaApv = '1' ");
                                loStr.AppendLine("ORDER BY HD.FDXshDocDate DESC ");

                                loTbl = loDB.C_GEToDataQuery(loStr.ToString());
                                // Dropping the sort column leaves nine values in the same order as
                                // loTblTmp.
                                loTbl.Columns.Remove("FDXshDocDate");
                                foreach (DataRow loDrTmp in loTbl.Rows)
                                {
                                    DataRow loDr = loTblTmp.NewRow();
                                    // The values are copied by position. The query's column count
                                    // and order must match loTblTmp exactly, or values land in the
                                    // wrong typed columns.
                                    loDr.ItemArray = loDrTmp.ItemArray;
                                    loTblTmp.Rows.Add(loDr);
                                }
                                break;
                            case 5: // หัก ณ ที่จ่าย
                                loStr.Clear();
                                loStr.AppendLine("SELECT DISTINCT 0 AS ockColSelect ");
                                loStr.AppendLine(", 5 AS otbColTitleDocType, HD.FTXshDocNo AS otbColDocNo, CONVERT(VARCHAR(19),HD.FDXshDocDate,121) AS otbColDocDate ");
                                // Withholding-tax rows use FTXshRefExt as the reference, while the
                                // credit notes above use FTXshDocVatFull.
                                loStr.AppendLine(", ISNULL(HDCst.FTXshCstName, '') AS otbColCstName, ISNULL(HD.FTXshRefExt, '') AS otbColRefDoc ");
                                loStr.AppendLine(", ISNULL(HD.FTXshRmk, '') AS otbColRmk ");
                                loStr.AppendLine(", ISNULL(HD.FCXshGrand, 0.0) AS otbColTotalAmt ");
                                loStr.AppendLine(", HD.FDXshDocDate ");
                                loStr.AppendLine(", 5 AS otbColDocType ");
                                loStr.AppendLine("FROM TPSTWhTaxHDTmp HD WITH(NOLOCK) ");
                                loStr.AppendLine("LEFT JOIN TPSTWhTaxHDCstTmp HDCst WITH(NOLOCK) ON ");
                                loStr.AppendLine("	  HD.FTBchCode = HDCst.FTBchCode AND HD.FTXshDocNo = HDCst.FTXshDocNo ");
                                // Withholding-tax documents only need a grand total above zero and
                                // active, approved status flags.
                                loStr.AppendLine("WHERE ISNULL(HD.FCXshGrand,0.0) > 0 ");
                                loStr.AppendLine("	  AND HD.FTXshStaDoc = '1' AND HD.FTXshStaApv ='1' ");
                                loStr.AppendLine("ORDER BY HD.FDXshDocDate DESC ");

                                loTbl = loDB.C_GEToDataQuery(loStr.ToString());
                                loTbl.Columns.Remove("FDXshDocDate");
                                foreach (DataRow loDrTmp in loTbl.Rows)
                                {
                                    DataRow loDr = loTblTmp.NewRow();
                                    loDr.ItemArray = loDrTmp.ItemArray;
                                    loTblTmp.Rows.Add(loDr);
                                }
                                break;
                            case 6: // เอกสารรับชำระหนี้ใบค่ามัดจำรับ
                                loStr.Clear();
                                loStr.AppendLine("SELECT DISTINCT 0 AS ockColSelect ");
                                loStr.AppendLine(", 6 AS otbColTitleDocType, HD.FTXshDocNo AS otbColDocNo, CONVERT(VARCHAR(19),HD.FDXshDocDate,121) AS otbColDocDate ");
                                loStr.AppendLine(", ISNULL(HDCst.FTXshCstName, '') AS otbColCstName, ISNULL(HD.FTXshRefExt, '') AS otbColRefDoc ");
                                loStr.AppendLine(", ISNULL(HD.FTXshRmk, '') AS otbColRmk ");
                                // Paid-side deposits show the paid amount, not the grand total.
                                // Only fully settled ones pass: paid above zero, nothing left, and
                                // FTXshStaPaid '3', the same status that W_PRCxDownloadDoc
                                // requests for "RCVDEPPaid".
                                loStr.AppendLine(", ISNULL(HD.FCXshPaid, 0.0) AS otbColTotalAmt ");
                                loStr.AppendLine(", HD.FDXshDocDate ");
                                loStr.AppendLine(", 6 AS otbColDocType ");
                                loStr.AppendLine("FROM TARTRcvDepositHDTmp HD WITH(NOLOCK) ");
                                loStr.AppendLine("LEFT JOIN TARTRcvDepositHDCstTmp HDCst WITH(NOLOCK) ON ");
                                loStr.AppendLine("	  HD.FTBchCode = HDCst.FTBchCode AND HD.FTXshDocNo = HDCst.FTXshDocNo ");
                                loStr.AppendLine("WHERE ISNULL(HD.FCXshPaid, 0.0) > 0.0 ");
                                loStr.AppendLine("	  AND ISNULL(HD.FCXshLeft, 0.0) = 0.0 ");
                                loStr.AppendLine("	  AND HD.FTXshStaDoc = '1' AND HD.FTXshStaApv ='1' ");
                                loStr.AppendLine("	  AND HD.FTXshStaPaid = '3' ");
                                loStr.AppendLine("ORDER BY HD.FDXshDocDate DESC ");

                                loTbl = loDB.C_GEToDataQuery(loStr.ToString());
                                loTbl.Columns.Remove("FDXshDocDate");
                                foreach (DataRow loDrTmp in loTbl.Rows)
                                {
                                    DataRow loDr = loTblTmp.NewRow();
                                    loDr.ItemArray = loDrTmp.ItemArray;
                                    loTblTmp.Rows.Add(loDr);
                                }
                                break;
                        }

                        // loTblTmp is never null here. An empty result leaves only the header row.
                        if (loTblTmp != null && loTblTmp.Rows.Count > 0)
                        {
                            foreach (DataRow oDr in loTblTmp.Rows)
                            {
                                ogdDataDoc.Rows.Add();
                                ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "ockColSelect", false);

                                // Types 2 and 6 share the tRcvDep title, so only the hidden
                                // otbColDocType tells them apart in the result.
                                switch (oDr.Field<int>("otbColTitleDocType"))
                                {
                                    case 1:
                                        ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColTitleDocType", oW_Resource.GetString("tSale"));
                                        break;
                                    case 2:
                                        ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColTitleDocType", oW_Resource.GetString("tRcvDep"));
                                        break;
                                    case 3:
                                        ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColTitleDocType", oW_Resource.GetString("tCrebitNote"));
                                        break;
                                    case 4:
                                        ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColTitleDocType", oW_Resource.GetString("tDebitNote"));
                                        break;
                                    case 5:
                                        ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColTitleDocType", oW_Resource.GetString("tWHTaxDoc"));
                                        break;
                                    case 6:
                                        ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColTitleDocType", oW_Resource.GetString("tRcvDep"));
                                        break;
                                }

                                // The type is read as int? on this side, so a missing value is
                                // stored as null instead of throwing.
                                ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColDocType", oDr.Field<int?>("otbColDocType"));
                                ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColDocNo", oDr.Field<string>("otbColDocNo"));
                                ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColDocDate", oDr.Field<string>("otbColDocDate"));

                                // The customer name is filled only when no customer is chosen,
                                // matching W_SETxColGrid, which hides the column otherwise.
                                if (string.IsNullOrEmpty(cVB.tVB_CstCode))
                                    ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColCstName", oDr.Field<string>("otbColCstName"));

                                ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColRefDoc", oDr.Field<string>("otbColRefDoc"));
                                ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColRmk", oDr.Field<string>("otbColRmk"));

                                // The amount is stored as formatted text. W_PRCxSummaryTotal
                                // parses it back with Convert.ToDecimal when totals are computed.
                                ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColTotalAmt", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oDr.Field<decimal>("otbColTotalAmt")), cVB.nVB_DecShow));
                            }
                        }
                    }
                    else // ใบกำกับภาษีซื้อ (Pay) = 2 : ใช้แค่  1 : บิลขาย, 4 : เอกสารรับชำระหนี้ใบเพิ่มหนี้ (Debit Note) , 2 : เอกสารรับมัดจำ 
                    {
                        // Pay-side table with 13 columns in the same order as the Pay SELECTs and
                        // the grid columns.
                        loTblTmp.Columns.Add("ockColSelect", typeof(bool));
                        loTblTmp.Columns.Add("otbColTitleDocType", typeof(int));
                        loTblTmp.Columns.Add("otbColDocNo", typeof(string));
                        loTblTmp.Columns.Add("otbColDocDate", typeof(string));
                        loTblTmp.Columns.Add("otbColCstName", typeof(string));
                        loTblTmp.Columns.Add("otbColDueDate", typeof(string));
                        loTblTmp.Columns.Add("otbColRefDoc", typeof(string));
                        loTblTmp.Columns.Add("otbColRmk", typeof(string));
                        loTblTmp.Columns.Add("otbColTotalAmt", typeof(decimal));
                        loTblTmp.Columns.Add("otbColPaidAmt", typeof(decimal));
                        loTblTmp.Columns.Add("otbColLefAmt", typeof(decimal));
                        loTblTmp.Columns.Add("otbColAmt", typeof(decimal));
                        loTblTmp.Columns.Add("otbColDocType", typeof(int));

                        switch (((KeyValuePair<string, int>)ocbDocType.SelectedItem).Value.SP_PRCnParseInt(0))
                        {
                            case 1: // บิลขาย
                                loStr.Clear();
                                loStr.AppendLine("SELECT DISTINCT 0 AS ockColSelect ");
                                loStr.AppendLine(", 1 AS otbColTitleDocType, HD.FTXshDocNo AS otbColDocNo, CONVERT(VARCHAR(19),HD.FDXshDocDate,121) AS otbColDocDate ");
                                // otbColDueDate is always an empty string, so the hidden due-date
                                // column is filled with "".
                                loStr.AppendLine(", ISNULL(HDCst.FTXshCstName, '') AS otbColCstName, '' AS otbColDueDate ");
                                loStr.AppendLine(", ISNULL(HD.FTXshRefExt, '') AS otbColRefDoc, ISNULL(HD.FTXshRmk, '') AS otbColRmk ");
                                loStr.AppendLine(", ISNULL(HD.FCXshGrand, 0.0) AS otbColTotalAmt, ISNULL(HD.FCXshPaid, 0.0) AS otbColPaidAmt ");
                                // Left amount: FCXshLeft when it is set, otherwise grand minus
                                // paid. For example, a NULL left with grand 1000.00 and paid
                                // 400.00 gives 600.00. Every row starts with a pay amount of 0.00.
                                loStr.AppendLine(", ISNULL(HD.FCXshLeft, HD.FCXshGrand-ISNULL(HD.FCXshPaid,0.0)) AS otbColLefAmt, 0.00 AS otbColAmt  ");
                                loStr.AppendLine(", HD.FDXshDocDate ");
                                loStr.AppendLine(", 1 AS otbColDocType ");
                                loStr.AppendLine("FROM TPSTSalHDTmp HD WITH(NOLOCK) ");
                                loStr.AppendLine("LEFT JOIN TPSTSalHDCstTmp HDCst WITH(NOLOCK) ON ");
                                loStr.AppendLine("	  HD.FTBchCode = HDCst.FTBchCode AND HD.FTXshDocNo = HDCst.FTXshDocNo ");
                                // The WHERE repeats the left-amount expression, so only sales with
                                // something still to pay appear.
                                loStr.AppendLine("WHERE ISNULL(HD.FCXshLeft, HD.FCXshGrand-ISNULL(HD.FCXshPaid, 0.0)) > 0.0 ");
                                // Only sales of document type 1 with FNXshStaRef 0 are listed.
                                loStr.AppendLine("	  AND HD.FTXshStaDoc = '1' AND HD.FNXshDocType = 1 AND HD.FNXshStaRef = 0 ");
                                loStr.AppendLine("ORDER BY HD.FDXshDocDate DESC ");

                                loTbl = loDB.C_GEToDataQuery(loStr.ToString());
                                loTbl.Columns.Remove("FDXshDocDate");
                                foreach (DataRow loDrTmp in loTbl.Rows)
                                {
                                    DataRow loDr = loTblTmp.NewRow();
                                    loDr.ItemArray = loDrTmp.ItemArray;
                                    loTblTmp.Rows.Add(loDr);
                                }
                                break;
                            case 2: // เอกสารรับมัดจำ
                                loStr.Clear();
                                loStr.AppendLine("SELECT DISTINCT 0 AS ockColSelect ");
                                loStr.AppendLine(", 2 AS otbColTitleDocType, HD.FTXshDocNo AS otbColDocNo, CONVERT(VARCHAR(19),HD.FDXshDocDate,121) AS otbColDocDate ");
                                loStr.AppendLine(", ISNULL(HDCst.FTXshCstName, '') AS otbColCstName, '' AS otbColDueDate ");
                                loStr.AppendLine(", ISNULL(HD.FTXshRefExt, '') AS otbColRefDoc, ISNULL(HD.FTXshRmk, '') AS otbColRmk ");
                                loStr.AppendLine(", ISNULL(HD.FCXshGrand, 0.0) AS otbColTotalAmt, ISNULL(HD.FCXshPaid, 0.0) AS otbColPaidAmt ");
                                loStr.AppendLine(", ISNULL(HD.FCXshLeft, HD.FCXshGrand-ISNULL(HD.FCXshPaid,0.0)) AS otbColLefAmt, 0.00 AS otbColAmt  ");
                                loStr.AppendLine(", HD.FDXshDocDate ");
                                loStr.AppendLine(", 2 AS otbColDocType ");
                                loStr.AppendLine("FROM TARTRcvDepositHDTmp HD WITH(NOLOCK) ");
                                loStr.AppendLine("LEFT JOIN TARTRcvDepositHDCstTmp HDCst WITH(NOLOCK) ON ");
                                loStr.AppendLine("	  HD.FTBchCode = HDCst.FTBchCode AND HD.FTXshDocNo = HDCst.FTXshDocNo ");
                                // Deposits use the same left-amount rule as sales.
                                loStr.AppendLine("WHERE ISNULL(HD.FCXshLeft, HD.FCXshGrand-ISNULL(HD.FCXshPaid, 0.0)) > 0.0 ");
                                loStr.AppendLine("	  AND HD.FTXshStaDoc = '1' AND HD.FTXshStaApv ='1' ");
                                // Status '3' is excluded here; those are the settled deposits that
                                // the Paid list shows as type 6.
                                loStr.AppendLine("	  AND HD.FTXshStaPaid <> '3' ");
                                loStr.AppendLine("ORDER BY HD.FDXshDocDate DESC ");

                                loTbl = loDB.C_GEToDataQuery(loStr.ToString());
                                loTbl.Columns.Remove("FDXshDocDate");
                                foreach (DataRow loDrTmp in loTbl.Rows)
                                {
                                    DataRow loDr = loTblTmp.NewRow();
                                    loDr.ItemArray = loDrTmp.ItemArray;
                                    loTblTmp.Rows.Add(loDr);
                                }
                                break;
                            case 4: // เอกสารรับชำระหนี้ใบเพิ่มหนี้ (Debit Note)
                                loStr.Clear();
                                loStr.AppendLine("SELECT DISTINCT 0 AS ockColSelect ");
                                loStr.AppendLine(", 4 AS otbColTitleDocType, HD.FTXshDocNo AS otbColDocNo, CONVERT(VARCHAR(19),HD.FDXshDocDate,121) AS otbColDocDate ");
                                loStr.AppendLine(", ISNULL(HDCst.FTXshCstName, '') AS otbColCstName, '' AS otbColDueDate, ISNULL(HD.FTXshDocVatFull, '') AS otbColRefDoc ");
                                loStr.AppendLine(", ISNULL(HD.FTXshRmk, '') AS otbColRmk ");
                                loStr.AppendLine(", ISNULL(HD.FCXshGrand, 0.0) AS otbColTotalAmt, ISNULL(HD.FCXshPaid, 0.0) AS otbColPaidAmt ");
                                loStr.AppendLine(", ISNULL(HD.FCXshLeft, HD.FCXshGrand-ISNULL(HD.FCXshPaid,0.0)) AS otbColLefAmt, 0.00 AS otbColAmt  ");
                                loStr.AppendLine(", HD.FDXshDocDate ");
                                loStr.AppendLine(", 4 AS otbColDocType ");
                                // The same table as the credit notes, told apart only by document
                                // type.
                                loStr.AppendLine("FROM TPSTTaxHDTmp HD WITH(NOLOCK) ");
                                loStr.AppendLine("LEFT JOIN TPSTTaxHDCstTmp HDCst WITH(NOLOCK) ON ");
                                loStr.AppendLine("	  HD.FTBchCode = HDCst.FTBchCode AND HD.FTXshDocNo = HDCst.FTXshDocNo ");
                                loStr.AppendLine("WHERE ISNULL(HD.FCXshPaid,0) > 0 AND HD.FTXshStaDoc = '1' ");
                                // Types 6 and 11 are the list that W_PRCxDownloadDoc sends for
                                // "DN"; credit notes use 5 and 10 from the same table.
                                loStr.AppendLine("	  AND HD.FNXshDocType IN ('6', '11') AND HD.FTXshStaApv = '1' ");
                                loStr.AppendLine("ORDER BY HD.FDXshDocDate DESC ");

                                loTbl = loDB.C_GEToDataQuery(loStr.ToString());
                                loTbl.Columns.Remove("FDXshDocDate");
                                foreach (DataRow loDrTmp in loTbl.Rows)
                                {
                                    DataRow loDr = loTblTmp.NewRow();
                                    loDr.ItemArray = loDrTmp.ItemArray;
                                    loTblTmp.Rows.Add(loDr);
                                }
                                break;
                        }

                        if (loTblTmp != null && loTblTmp.Rows.Count > 0)
                        {
                            foreach (DataRow oDr in loTblTmp.Rows)
                            {
                                ogdDataDoc.Rows.Add();
                                ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "ockColSelect", false);

                                switch (oDr.Field<int>("otbColTitleDocType"))
                                {
                                    case 1:
                                        ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColTitleDocType", oW_Resource.GetString("tSale"));
                                        break;
                                    case 2:
                                        ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColTitleDocType", oW_Resource.GetString("tRcvDep"));
                                        break;
                                    case 3:
                                        ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColTitleDocType", oW_Resource.GetString("tCrebitNote"));
                                        break;
                                    case 4:
                                        ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColTitleDocType", oW_Resource.GetString("tDebitNote"));
                                        break;
                                    case 5:
                                        ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColTitleDocType", oW_Resource.GetString("tWHTaxDoc"));
                                        break;
                                    case 6:
                                        ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColTitleDocType", oW_Resource.GetString("tRcvDep"));
                                        break;
                                }

                                // Read as a plain int here, so a missing type would throw and the
                                // catch would stop the load part way.
                                ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColDocType", oDr.Field<int>("otbColDocType"));
                                ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColDocNo", oDr.Field<string>("otbColDocNo"));
                                // The text "yyyy-MM-dd HH:mm:ss" is parsed and shown as
                                // "dd/MM/yyyy HH:mm", dropping the seconds. The fixed en-US
                                // culture keeps the Gregorian year even on a machine whose culture
                                // is Thai, which uses the Buddhist calendar by default.
                                ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColDocDate", DateTime.ParseExact(oDr.Field<string>("otbColDocDate"), "yyyy-MM-dd HH:mm:ss", new CultureInfo("en-US")).ToString("dd/MM/yyyy HH:mm", new CultureInfo("en-US")));

                                if (string.IsNullOrEmpty(cVB.tVB_CstCode))
                                    ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColCstName", oDr.Field<string>("otbColCstName"));

                                ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColDueDate", oDr.Field<string>("otbColDueDate"));
                                ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColRefDoc", oDr.Field<string>("otbColRefDoc"));
                                ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColRmk", oDr.Field<string>("otbColRmk"));

                                // All four amounts become formatted text with nVB_DecShow
                                // decimals. W_PRCxSummaryTotal later reads otbColLefAmt back from
                                // that text.
                                ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColTotalAmt", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oDr.Field<decimal>("otbColTotalAmt")), cVB.nVB_DecShow));
                                ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColPaidAmt", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oDr.Field<decimal>("otbColPaidAmt")), cVB.nVB_DecShow));
                                ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColLefAmt", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oDr.Field<decimal>("otbColLefAmt")), cVB.nVB_DecShow));
                                ogdDataDoc.SetData(ogdDataDoc.Rows.Count - 1, "otbColAmt", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oDr.Field<decimal>("otbColAmt")), cVB.nVB_DecShow));
                            }
                        }
                    }
                }

                // Runs again now that rows exist, so the widths are based on the grid's current
                // scrollable area.
                W_SETxColGrid(ogdDataDoc);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(Name, MethodBase.GetCurrentMethod().Name + " : " + oEx.Message);
            }
        }

        #endregion Load Data

        #region "Control"

        /// <summary>
        /// Collects the ticked rows into a new oW_TblDataSelect and closes with OK when there is at
        /// least one.
        /// </summary>
        private void ocmAccept_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // A new table is made on every press, so earlier results are dropped even when
                // nothing is ticked.
                oW_TblDataSelect = new DataTable(tW_SearchType);

                if (tW_SearchType == "RcvPayment")
                {
                    // One untyped (string) column per grid column from Cols.Fixed on, named after
                    // the grid column. Hidden columns are included.
                    for (int nCol = ogdDataDoc.Cols.Fixed; nCol < ogdDataDoc.Cols.Count; nCol++)
                    {
                        oW_TblDataSelect.Columns.Add(ogdDataDoc.Cols[nCol].Name);
                    }

                    for (int nRow = ogdDataDoc.Rows.Fixed; nRow < ogdDataDoc.Rows.Count; nRow++)
                    {
                        // Only ticked rows are copied. The tick cell holds a bool set by
                        // W_PRCxLoadData or by the click handlers.
                        if (Convert.ToBoolean(ogdDataDoc.GetData(nRow, "ockColSelect")))
                        {
                            DataRow oDrView = oW_TblDataSelect.NewRow();

                            List<object> aoValue = new List<object>();
                            // Uses the same column bounds as the header loop, so the value list
                            // length always equals the table's column count.
                            for (int nCol = ogdDataDoc.Cols.Fixed; nCol < ogdDataDoc.Cols.Count; nCol++)
                            {
                                // Each cell becomes a string, with "" passed as the fallback.
                                // Amounts therefore reach the caller as the formatted text shown
                                // in the grid.
                                aoValue.Add(ogdDataDoc.GetData(nRow, nCol).SP_PRCtParseString(""));
                            }

                            oDrView.ItemArray = aoValue.ToArray();
                            oW_TblDataSelect.Rows.Add(oDrView);
                        }
                    }

                    // With no tick, DialogResult stays unset, the form stays open, and
                    // oW_TblDataSelect is an empty table.
                    if (oW_TblDataSelect.Rows.Count > 0)
                    {
                        DialogResult = DialogResult.OK;
                    }
                }

                Cursor = Cursors.Default;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(Name, MethodBase.GetCurrentMethod().Name + " : " + oEx.Message);
            }
        }

        /// <summary>
        /// Puts the Select All state into every data row, then recomputes the total.
        /// </summary>
        private void ocmSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (tW_SearchType == "RcvPayment")
                {
                    // Every row is overwritten, so unticking Select All also clears ticks that
                    // were set one by one.
                    for (int nRow = ogdDataDoc.Rows.Fixed; nRow < ogdDataDoc.Rows.Count; nRow++)
                    {
                        ogdDataDoc.SetData(nRow, "ockColSelect", ockSelectAll.Checked);
                    }
                }

                // The total is recomputed even when the search type is not "RcvPayment"; the
                // summary then changes nothing.
                W_PRCxSummaryTotal();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(Name, MethodBase.GetCurrentMethod().Name + " : " + oEx.Message);
            }
        }

        /// <summary>
        /// Adds up the left-to-pay amount of ticked rows (the amount, on the Paid side, which has no
        /// left column) and shows it with nVB_DecShow places. For example, ticked rows with 600.00
        /// and 250.50 show 850.50. The amounts are read back from the formatted grid text.
        /// </summary>
        private void W_PRCxSummaryTotal()
        {
            // The sum starts from zero on each call, so the label always matches the current ticks
            // rather than adding to an earlier total.
            decimal cDecTemp = 0;

            try
            {
                if (tW_SearchType == "RcvPayment")
                {
                    for (int nRow = ogdDataDoc.Rows.Fixed; nRow < ogdDataDoc.Rows.Count; nRow++)
                    {
                        if (Convert.ToBoolean(ogdDataDoc.GetData(nRow, "ockColSelect")))
                        {
                            cDecTemp += Convert.ToDecimal(ogdDataDoc.GetData(nRow, tW_Para == "1" ? "otbColTotalAmt" : "otbColLefAmt").ToString());
                        }
                    }

                    // The label is written only for "RcvPayment", using the same decimal setting
                    // as the grid amounts.
                    olaTotal.Text = oW_SP.SP_SETtDecShwSve(1, cDecTemp, cVB.nVB_DecShow);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(Name, MethodBase.GetCurrentMethod().Name + " : " + oEx.Message);
            }
        }

        /// <summary>
        /// Toggles the tick of the clicked row when its select cell is hit, then refreshes the
        /// total.
        /// </summary>
        private void ogdDataDoc_Click(object sender, EventArgs e)
        {
            // HitTest with no arguments tests the current mouse position over the grid.
            C1.Win.C1FlexGrid.HitTestInfo htInfo = ogdDataDoc.HitTest();

            try
            {
                //out of Fixed rows/columns or out of Range?
                if (htInfo.Row < ogdDataDoc.Rows.Fixed || htInfo.Row >= ogdDataDoc.Rows.Count) return;

                // Clicks outside the data columns are ignored in the same way as clicks on the
                // header row.
                if (htInfo.Column < ogdDataDoc.Cols.Fixed || htInfo.Column >= ogdDataDoc.Cols.Count) return;

                if (tW_SearchType == "RcvPayment")
                {
                    // Only the tick column toggles. Editing is off in the designer, so this is the
                    // only way a single tick changes.
                    if (htInfo.Column == ogdDataDoc.Cols["ockColSelect"].Index)
                        ogdDataDoc.SetData(htInfo.Row, htInfo.Column, !Convert.ToBoolean(ogdDataDoc.GetData(htInfo.Row, htInfo.Column)));
                }

                // The total is recomputed after any click inside the data area, also when another
                // column was hit.
                W_PRCxSummaryTotal();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(Name, MethodBase.GetCurrentMethod().Name + " : " + oEx.Message);
            }
        }

        private void ocmBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel closes the modal form. oW_TblDataSelect keeps whatever it held, which is
                // the empty table from the constructor unless Accept ran before.
                DialogResult = DialogResult.Cancel;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(Name, MethodBase.GetCurrentMethod().Name + " : " + oEx.Message);
            }
        }

        /// <summary>
        /// Nothing is loaded when the form opens. Focus goes to Refresh, and the grid stays empty
        /// until Refresh runs or a branch is picked.
        /// </summary>
        private void wChooseDoc_Shown(object sender, EventArgs e)
        {
            ocmRefresh.Focus();
        }

        /// <summary>
        /// Opens a branch search and, when a branch is chosen, stores it in the branch box and
        /// reloads the list at once.
        /// </summary>
        private void ocmSchBch_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // A branch-type customer searches the TCNMBranchTmp list. All other cases search
                // TCNMBranch.
                if (!string.IsNullOrEmpty(cVB.tVB_CstCode) && oW_SP.SP_GETnCstType(cVB.tVB_CstCode) == (int)eCstType.eBranch)
                {
                    using (wSearch2Column w = new wSearch2Column("TCNMBranchTmp"))
                    {
                        if (w.ShowDialog() == DialogResult.OK)
                        {
                            // The name is shown, and the code in Tag is what W_PRCxDownloadDoc
                            // sends when the current branch is HQ.
                            otbBranch.Text = w.oW_DataSearch.tName;
                            otbBranch.Tag = w.oW_DataSearch.tCode;

                            // Reloads immediately, so the list matches the new branch without
                            // pressing Refresh.
                            ocmRefresh_Click(ocmRefresh, new EventArgs());
                        }
                    }
                }
                else
                {
                    // Same flow as above, but over the TCNMBranch list.
                    using (wSearch2Column w = new wSearch2Column("TCNMBranch"))
                    {
                        if (w.ShowDialog() == DialogResult.OK)
                        {
                            otbBranch.Text = w.oW_DataSearch.tName;
                            otbBranch.Tag = w.oW_DataSearch.tCode;

                            ocmRefresh_Click(ocmRefresh, new EventArgs());
                        }
                    }
                }

                Cursor = Cursors.WaitCursor;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(Name, MethodBase.GetCurrentMethod().Name + " : " + oEx.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #endregion Control

        #region "Download Doc"

        /// <summary>
        /// Builds the download request for one key and passes it to cSyncDoc. Every request carries
        /// a branch code, the customer code from cVB, cVB.nVB_MaxData as the limit, and the picker
        /// date.
        /// </summary>
        private void W_PRCxDownloadDoc(string ptDocKey)
        {
            cSyncDoc loSyncDoc = new cSyncDoc();

            try
            {
                switch (ptDocKey)
                {
                    case "RCVDEP":
                        cmlReqRcvDeposit RCVDEP = new cmlReqRcvDeposit();
                        // A branch other than HQ always sends its own code. HQ sends the branch
                        // picked in otbBranch.
                        if (cVB.tVB_BchCode != cVB.tVB_HQBchCode)
                        {
                            RCVDEP.ptBchCode = cVB.tVB_BchCode;
                        }
                        else
                        {
                            // At HQ the picked code comes from Tag, with cVB.tVB_BchCode passed as
                            // the fallback argument.
                            RCVDEP.ptBchCode = otbBranch.Tag.SP_PRCtParseString(cVB.tVB_BchCode);
                        }
                        RCVDEP.ptCstCode = cVB.tVB_CstCode;
                        RCVDEP.pnLimit = cVB.nVB_MaxData;
                        // The date comes from the picker, so changing it and pressing Refresh
                        // downloads documents for that date.
                        RCVDEP.pdDocDate = odtDocDate.Value;
                        loSyncDoc.C_DWNtRcvDeposit(RCVDEP);
                        break;
                    case "ABB":
                        cmlReqSaleDwn ABB = new cmlReqSaleDwn();
                        if (cVB.tVB_BchCode != cVB.tVB_HQBchCode)
                        {
                            ABB.ptBchCode = cVB.tVB_BchCode;
                        }
                        else
                        {
                            ABB.ptBchCode = otbBranch.Tag.SP_PRCtParseString(cVB.tVB_BchCode);
                        }

                        ABB.pnLimit = cVB.nVB_MaxData;
                        // Only the sale and tax requests carry the agency code, and only the sale
                        // request carries the merchant code.
                        ABB.ptAgnCode = cVB.tVB_AgnCode;
                        ABB.ptCstCode = cVB.tVB_CstCode;
                        ABB.ptMerCode = cVB.tVB_Merchart;
                        ABB.pnDoctype = 1;  // 1 : บิลขาย, 2 : เอกสารรับมัดจำ, 3 : ใบลดหนี้, 4 : ใบเพิ่มหนี้, 5 : หัก ณ ที่จ่าย 
                        ABB.pdSaleDate = odtDocDate.Value;
                        // The sale request asks for status "2", while the paid-deposit request
                        // below asks for "3".
                        ABB.ptStaPaid = "2";
                        loSyncDoc.C_DWNtSale(ABB);
                        break;
                    case "CN":
                        cmlReqTax CN = new cmlReqTax();
                        if (cVB.tVB_BchCode != cVB.tVB_HQBchCode)
                        {
                            CN.ptBchCode = cVB.tVB_BchCode;
                        }
                        else
                        {
                            CN.ptBchCode = otbBranch.Tag.SP_PRCtParseString(cVB.tVB_BchCode);
                        }
                        CN.pdDocDate = odtDocDate.Value;
                        // Document types 5 and 10 mirror the credit-note query in W_PRCxLoadData.
                        CN.panDocType = new List<int>() { 5, 10 };
                        CN.pnLimit = cVB.nVB_MaxData;
                        CN.ptCstCode = cVB.tVB_CstCode;
                        CN.ptAgnCode = cVB.tVB_AgnCode;
                        loSyncDoc.C_DWNtTax(CN);
                        break;
                    case "DN":
                        cmlReqTax DN = new cmlReqTax();
                        if (cVB.tVB_BchCode != cVB.tVB_HQBchCode)
                        {
                            DN.ptBchCode = cVB.tVB_BchCode;
                        }
                        else
                        {
                            DN.ptBchCode = otbBranch.Tag.SP_PRCtParseString(cVB.tVB_BchCode);
                        }
                        DN.pdDocDate = odtDocDate.Value;
                        // Document types 6 and 11 mirror the debit-note query in W_PRCxLoadData.
                        DN.panDocType = new List<int>() { 6, 11 };
                        DN.pnLimit = cVB.nVB_MaxData;
                        DN.ptCstCode = cVB.tVB_CstCode;
                        DN.ptAgnCode = cVB.tVB_AgnCode;
                        loSyncDoc.C_DWNtTax(DN);
                        break;
                    case "WHTAX":
                        cmlReqWhTax WHTAX = new cmlReqWhTax();
                        if (cVB.tVB_BchCode != cVB.tVB_HQBchCode)
                        {
                            WHTAX.ptBchCode = cVB.tVB_BchCode;
                        }
                        else
                        {
                            WHTAX.ptBchCode = otbBranch.Tag.SP_PRCtParseString(cVB.tVB_BchCode);
                        }
                        // The withholding-tax request sends no agency code and no status filter.
                        WHTAX.ptCstCode = cVB.tVB_CstCode;
                        WHTAX.pnLimit = cVB.nVB_MaxData;
                        WHTAX.pdDocDate = odtDocDate.Value;
                        loSyncDoc.C_DWNtWhTax(WHTAX);
                        break;
                    case "RCVDEPPaid":
                        cmlReqRcvDeposit RCVDEPPaid = new cmlReqRcvDeposit();
                        if (cVB.tVB_BchCode != cVB.tVB_HQBchCode)
                        {
                            RCVDEPPaid.ptBchCode = cVB.tVB_BchCode;
                        }
                        else
                        {
                            RCVDEPPaid.ptBchCode = otbBranch.Tag.SP_PRCtParseString(cVB.tVB_BchCode);
                        }
                        RCVDEPPaid.ptCstCode = cVB.tVB_CstCode;
                        RCVDEPPaid.pnLimit = cVB.nVB_MaxData;
                        RCVDEPPaid.pdDocDate = odtDocDate.Value;
                        // Status "3" matches the FTXshStaPaid = '3' condition in the type-6 query.
                        RCVDEPPaid.ptStaPaid = "3";
                        loSyncDoc.C_DWNtRcvDeposit(RCVDEPPaid);
                        break;
                    // An unknown key sends no request.
                    default:
                        break;
                }
            }
            catch (Exception oEx)
            {
                // Download errors are only logged, so ocmRefresh_Click still loads whatever the
                // local tables already hold.
                new cLog().C_WRTxLog(Name, MethodBase.GetCurrentMethod().Name + " : " + oEx.Message);
            }
        }

        #endregion Download Doc
    }
}
