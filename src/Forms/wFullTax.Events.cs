using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;
using TeldeVan.Class;
using TeldeVan.Models.Database;
using TeldeVan.Popup.All;
using TeldeVan.Properties;

namespace TeldeVan.Forms
{
    /// <summary>
    /// Full tax invoice screen: the handlers the designer wires that the first commit's pieces do
    /// not hold (address lookups, document type, print), the menu bar, and reading the saved
    /// document for the slip.
    /// </summary>
    public partial class wFullTax : Form
    {
        /// <summary>
        /// Menu bar from the function keys of this screen (cVB.tVB_KbdScreen, current language):
        /// page 1 in the top panel, page 2 in the bottom one; a page without keys keeps the designed
        /// buttons.
        /// </summary>
        private void W_SHWxButtonBar()
        {
            try
            {
                List<cmlTPSMFunc> aoList = new cFunctionKeyboard().C_GETaMenuBar(cVB.tVB_KbdScreen).Where(oBar => oBar.FNLngID == cVB.nVB_Language).ToList();
                W_SETxMenuPanel(opnMenuT, aoList.Where(oBar => oBar.FNGdtPage == 1).OrderBy(oBar => oBar.FNGdtUsrSeq).ToList());
                W_SETxMenuPanel(opnMenuB, aoList.Where(oBar => oBar.FNGdtPage == 2).OrderBy(oBar => oBar.FNGdtUsrSeq).ToList());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wFullTax", "W_SHWxButtonBar : " + oEx.Message, true);
            }
        }

        /// <summary>One button per function key, its call name in Tag for ocmMenuBar_Click.</summary>
        private void W_SETxMenuPanel(TableLayoutPanel popnPanel, List<cmlTPSMFunc> paoBar)
        {
            if (paoBar.Count == 0) return;
            popnPanel.Controls.Clear();
            popnPanel.RowStyles.Clear();
            popnPanel.RowCount = paoBar.Count + 1;
            int nRow = 0;
            foreach (cmlTPSMFunc oBar in paoBar)
            {
                Button ocmBar = new Button
                {
                    Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left,
                    FlatStyle = FlatStyle.Flat,
                    Font = new Font("Segoe UI Semibold", 10),
                    ForeColor = Color.White,
                    Text = "".PadLeft(5) + oBar.FTGdtName,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Name = oBar.FTGdtCallByName,
                    Tag = oBar.FTGdtCallByName,
                    BackColor = cVB.oVB_ColDark,
                    TextImageRelation = TextImageRelation.ImageBeforeText,
                    ImageAlign = ContentAlignment.MiddleLeft,
                    Height = 50,
                    Width = 260
                };
                ocmBar.FlatAppearance.BorderSize = 0;
                try
                {
                    ocmBar.Image = (Image)Resources.ResourceManager.GetObject(oBar.FTGdtCallByName);
                }
                catch { }
                ocmBar.Click += new EventHandler(ocmMenuBar_Click);
                popnPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 55));
                popnPanel.Controls.Add(ocmBar, popnPanel.ColumnCount > 1 ? 1 : 0, nRow);
                nRow++;
            }
            popnPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        }

        /// <summary>
        /// Read the saved document oW_Tax.tC_TaxDocNo (TPSTTaxHD and its parts, address names in
        /// the current language) for the slip: oW_TaxHD, oW_TaxHDCst, aoW_TaxDT, aoW_TaxDTDis,
        /// aoW_TaxRC, oW_Addr.
        /// </summary>
        private void W_GETxDataTax()
        {
            cDatabase oDatabase = new cDatabase();
            var oPrm = new { ptDocNo = oW_Tax.tC_TaxDocNo ?? "", pnLng = cVB.nVB_Language };
            oW_TaxHD = oDatabase.C_GETaDataQueryPrm<cmlTPSTTaxHD>("SELECT * FROM TPSTTaxHD WHERE FTXshDocNo = @ptDocNo", oPrm, cVB.nVB_CmdTimeout).FirstOrDefault();
            oW_TaxHDCst = oDatabase.C_GETaDataQueryPrm<cmlTPSTTaxHDCst>("SELECT * FROM TPSTTaxHDCst WHERE FTXshDocNo = @ptDocNo", oPrm, cVB.nVB_CmdTimeout).FirstOrDefault();
            aoW_TaxHDDis = oDatabase.C_GETaDataQueryPrm<cmlTPSTTaxHDDis>("SELECT * FROM TPSTTaxHDDis WHERE FTXshDocNo = @ptDocNo", oPrm, cVB.nVB_CmdTimeout);
            aoW_TaxDT = oDatabase.C_GETaDataQueryPrm<cmlTPSTTaxDT>("SELECT * FROM TPSTTaxDT WHERE FTXshDocNo = @ptDocNo ORDER BY FNXsdSeqNo", oPrm, cVB.nVB_CmdTimeout);
            aoW_TaxDTDis = oDatabase.C_GETaDataQueryPrm<cmlTPSTTaxDTDis>("SELECT * FROM TPSTTaxDTDis WHERE FTXshDocNo = @ptDocNo", oPrm, cVB.nVB_CmdTimeout);
            aoW_TaxRC = oDatabase.C_GETaDataQueryPrm<cmlTPSTTaxRC>("SELECT * FROM TPSTTaxRC WHERE FTXshDocNo = @ptDocNo ORDER BY FNXrcSeqNo", oPrm, cVB.nVB_CmdTimeout);
            oW_Addr = oDatabase.C_GETaDataQueryPrm<cmlTCNMAddress>(
                "SELECT A.FTAddTaxNo, A.FTAddName, A.FTAddVersion, A.FTAddV1No, A.FTAddV1Soi, A.FTAddV1Village, A.FTAddV1Road, A.FTAddV1SubDist, A.FTAddV1DstCode" +
                ", A.FTAddV1PvnCode, A.FTAddV1PostCode, A.FTAddV2Desc1, A.FTAddV2Desc2, A.FTAddTel, A.FTAddFax, A.FTAddEmail, A.FTAddPostCode, A.FTAddCountry" +
                ", SUD.FTSudName, DST.FTDstName, PVN.FTPvnName FROM TPSTTaxHDAddress A" +
                " LEFT JOIN TCNMSubDistrict_L SUD ON A.FTAddV1SubDist = SUD.FTSudCode AND SUD.FNLngID = @pnLng" +
                " LEFT JOIN TCNMDistrict_L DST ON A.FTAddV1DstCode = DST.FTDstCode AND DST.FNLngID = @pnLng" +
                " LEFT JOIN TCNMProvince_L PVN ON A.FTAddV1PvnCode = PVN.FTPvnCode AND PVN.FNLngID = @pnLng" +
                " WHERE A.FTXshDocNo = @ptDocNo", oPrm, cVB.nVB_CmdTimeout).FirstOrDefault();
            if (oW_TaxHD == null)
            {
                throw new Exception("Document " + oW_Tax.tC_TaxDocNo + " not found");
            }
        }

        /// <summary>
        /// Print the saved document through the report preview (wReportPreview, mode 1 full tax,
        /// 2 credit note): the report carries the document's header, lines, payments and address
        /// as data and the variables the preview reads (SP_tDocNo, SP_tDocBch, SP_tGrdStr,
        /// SP_tStaPrn = earlier prints + 1, so 1 is the original). Printing from the preview
        /// raises the document's print count (cVB.tVB_DocNoResetPrint) as wReportPreview does.
        /// The report stand-in has no templates: the report's template is written to a temporary
        /// file and loaded from there, so the preview can load its copies from the same file.
        /// </summary>
        private void ocmPrint_Click(object sender, EventArgs e)
        {
            try
            {
                W_GETxDataTax();
                cVB.tVB_DocNoResetPrint = oW_TaxHD.FTXshDocNo;

                string tRptFile = Path.Combine(Path.GetTempPath(), "TeldeVan_FullTax.mrt");
                using (StiReport oTemplate = new StiReport { ReportName = "FullTax" })
                {
                    oTemplate.Dictionary.Databases.Add(new StiSqlDatabase("SaleInv", cVB.tVB_ConStr));
                    oTemplate.Save(tRptFile);
                }

                using (StiReport oReport = new StiReport())
                {
                    oReport.Load(tRptFile);
                    oReport.Dictionary.Variables["SP_nLang"].ValueObject = cVB.nVB_Language;
                    oReport.Dictionary.Variables["nLanguage"].ValueObject = cVB.nVB_Language;
                    oReport.Dictionary.Variables["SP_tCompCode"].ValueObject = cVB.tVB_CmpCode;
                    oReport.Dictionary.Variables["SP_tCmpBch"].ValueObject = cVB.tVB_HQBchCode;
                    oReport.Dictionary.Variables["SP_nAddSeq"].ValueObject = "1";
                    oReport.Dictionary.Variables["SP_tDocNo"].ValueObject = oW_TaxHD.FTXshDocNo;
                    oReport.Dictionary.Variables["SP_tDocBch"].ValueObject = oW_TaxHD.FTBchCode;
                    oReport.Dictionary.Variables["SP_tGrdStr"].ValueObject = otbGrandTxt.Text;
                    oReport.Dictionary.Variables["SP_tStaPrn"].ValueObject = ((oW_TaxHD.FNXshDocPrint ?? 0) + 1).ToString();

                    cDatabase oDatabase = new cDatabase();
                    var oPrm = new { ptDocNo = oW_TaxHD.FTXshDocNo };
                    foreach (string tTable in new[] { "TPSTTaxHD", "TPSTTaxDT", "TPSTTaxRC", "TPSTTaxHDAddress" })
                    {
                        DataTable oTbl = oDatabase.C_GEToDataTablePrm("SELECT * FROM " + tTable + " WHERE FTXshDocNo = @ptDocNo", oPrm, cVB.nVB_CmdTimeout);
                        if (oTbl == null) continue;
                        oTbl.TableName = tTable;
                        oReport.RegData(oTbl);
                    }

                    PrinterSettings oPrnSetting = new PrinterSettings();
                    if (!string.IsNullOrEmpty(cVB.tVB_PrinterName)) oPrnSetting.PrinterName = cVB.tVB_PrinterName;
                    using (wReportPreview oPreview = new wReportPreview(oW_TaxHD.FNXshDocType == 5 ? 2 : 1, oReport, oPrnSetting))
                    {
                        oPreview.ShowDialog();
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wFullTax", "ocmPrint_Click : " + oEx.Message, true);
            }
        }

        /// <summary>Document type chosen: 0 full tax, 1 credit note; a new document of that type starts.</summary>
        private void ocbDocType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (oW_Tax == null || oW_Resource == null) return;
                if ((ocbDocType.SelectedIndex == 1 ? 5 : 4) == oW_Tax.nC_DocType) return;
                W_SETxGenNewDoc();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wFullTax", "ocbDocType_SelectedIndexChanged : " + oEx.Message, true);
            }
        }

        /// <summary>Business type chosen: the head-office and branch boxes follow it.</summary>
        private void ocbBsnType_SelectedIndexChanged(object sender, EventArgs e)
        {
            W_CHKxOptionPost(1);
        }

        /// <summary>Cancel button shows its enabled / disabled picture.</summary>
        private void ocmCancel_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                ocmCancel.BackgroundImage = ocmCancel.Enabled ? Resources.CancelCirW_24 : Resources.CancelCirB_24;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wFullTax", "ocmCancel_EnabledChanged : " + oEx.Message, true);
            }
        }

        /// <summary>Print is possible only for a document that has a number.</summary>
        private void otbDocNo_TextChanged(object sender, EventArgs e)
        {
            tW_TaxDocNo = otbDocNo.Text;
        }

        /// <summary>
        /// A click on the delete picture of a referenced receipt takes every receipt off the
        /// document (W_PRCxClearData) after the user agrees.
        /// </summary>
        private void ogdDataABB_Click(object sender, EventArgs e)
        {
            try
            {
                int nRow = ogdDataABB.RowSel;
                if (nRow < ogdDataABB.Rows.Fixed || !ogdDataABB.Cols["otbColABBDel"].Visible) return;
                if (ogdDataABB.ColSel != ogdDataABB.Cols["otbColABBDel"].Index) return;
                if (oW_SP.SP_SHWoMsg(oW_Resource.GetString("tMsgDelItem"), 1, "") == DialogResult.Yes)
                {
                    W_PRCxClearData();
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wFullTax", "ogdDataABB_Click : " + oEx.Message, true);
            }
        }

        /// <summary>Province picked: district and sub-district are cleared.</summary>
        private void ocmSchPvt_Click(object sender, EventArgs e)
        {
            try
            {
                using (wSearch2Column oSearch = new wSearch2Column("TCNMProvince", ""))
                {
                    if (oSearch.ShowDialog() == DialogResult.OK)
                    {
                        otbAddV1PvnCode.Tag = oSearch.oW_DataSearch.tCode;
                        otbAddV1PvnCode.Text = oSearch.oW_DataSearch.tName;
                        otbAddV1DstCode.Tag = "";
                        otbAddV1DstCode.Text = "";
                        otbAddV1SubDist.Tag = "";
                        otbAddV1SubDist.Text = "";
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wFullTax", "ocmSchPvt_Click : " + oEx.Message, true);
            }
        }

        /// <summary>District of the province picked: the sub-district is cleared.</summary>
        private void ocmSchDis_Click(object sender, EventArgs e)
        {
            try
            {
                using (wSearch2Column oSearch = new wSearch2Column("TCNMDistrict", otbAddV1PvnCode.Tag.SP_PRCtParseString("")))
                {
                    if (oSearch.ShowDialog() == DialogResult.OK)
                    {
                        otbAddV1DstCode.Tag = oSearch.oW_DataSearch.tCode;
                        otbAddV1DstCode.Text = oSearch.oW_DataSearch.tName;
                        otbAddV1SubDist.Tag = "";
                        otbAddV1SubDist.Text = "";
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wFullTax", "ocmSchDis_Click : " + oEx.Message, true);
            }
        }

        /// <summary>Sub-district of the district picked.</summary>
        private void ocmSchSDis_Click(object sender, EventArgs e)
        {
            try
            {
                using (wSearch2Column oSearch = new wSearch2Column("TCNMSubDistrict", otbAddV1DstCode.Tag.SP_PRCtParseString("")))
                {
                    if (oSearch.ShowDialog() == DialogResult.OK)
                    {
                        otbAddV1SubDist.Tag = oSearch.oW_DataSearch.tCode;
                        otbAddV1SubDist.Text = oSearch.oW_DataSearch.tName;
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wFullTax", "ocmSchSDis_Click : " + oEx.Message, true);
            }
        }
    }
}
