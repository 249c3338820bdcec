using System;
using TeldeVan.Class;

namespace TeldeVan.Popup.wSaleInternal
{
    public partial class wBwsDoc : System.Windows.Forms.Form
    {
            #region Function
            private void W_SETxColGrid(C1.Win.C1FlexGrid.C1FlexGrid poGD)
            {
                int nW = 0;

                try
                {
                    switch (tW_TableName)
                    {
                        case "TSVTSalTwoHD":
                            nW = poGD.Width;
                            poGD.ExtendLastCol = true;
                            poGD.Cols["otbColDocNo"].Width = (nW * 28) / 100;
                            poGD.Cols["otbColCstName"].Width = (nW * 20) / 100;
                            poGD.Cols["otbColCarCode"].Width = (nW * 15) / 100;
                            poGD.Cols["otbColDocDate"].Width = (nW * 15) / 100;
                            poGD.Cols["otbColTable"].Width = 0;
                            poGD.Cols["otbColGand"].Width = (nW * 15) / 100;
                            poGD.Cols["otbColDocNo"].Caption = cVB.oVB_GBResource.GetString("tTitleDocNo");
                            poGD.Cols["otbColCstName"].Caption = cVB.oVB_GBResource.GetString("tCst");
                            poGD.Cols["otbColCarCode"].Caption = cVB.oVB_GBResource.GetString("tCarReg");
                            poGD.Cols["otbColDocDate"].Caption = cVB.oVB_GBResource.GetString("tTitleDocDate");
                            poGD.Cols["otbColGand"].Caption = cVB.oVB_GBResource.GetString("tSummary");
                            poGD.Cols["otbColTable"].Visible = false;
                            poGD.Cols["otbColStaDoc"].Visible = false;
                            poGD.Cols["otbColRefDocNo"].Visible = false;
                            poGD.Cols["otbColDocNo"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColCstName"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColCarCode"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColDocDate"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColGand"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColDocNo"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColCstName"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColCarCode"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColDocDate"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColGand"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                            poGD.Cols["otbColGand"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                            if (poGD.Name == "ogdTable")
                            {
                                poGD.Cols["otbColDocNo"].Width = (nW * 30) / 100;
                                poGD.Cols["otbColCstName"].Width = (nW * 25) / 100;
                                poGD.Cols["otbColCarCode"].Width = (nW * 10) / 100;
                                poGD.Cols["otbColDocDate"].Width = (nW * 15) / 100;
                                poGD.Cols["otbColGand"].Width = (nW * 10) / 100;
                                poGD.Cols["otbColStaDoc"].Width = (nW * 9) / 100;
                                poGD.Cols["otbColStaDoc"].Caption = cVB.oVB_GBResource.GetString("tDocStatus");
                                poGD.Cols["otbColStaDoc"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColStaDoc"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                this.W_CHKxSelectObjStaDoc();
                            }
                            break;
                        case "TSVTJob2OrdHD":
                            nW = poGD.Width;
                            poGD.ExtendLastCol = true;
                            poGD.Cols["otbColDocNo"].Width = (nW * 30) / 100;
                            poGD.Cols["otbColCstName"].Width = (nW * 20) / 100;
                            poGD.Cols["otbColCarCode"].Width = (nW * 15) / 100;
                            poGD.Cols["otbColDocDate"].Width = (nW * 20) / 100;
                            poGD.Cols["otbColGand"].Width = (nW * 10) / 100;
                            poGD.Cols["otbColStaDoc"].Visible = false;
                            poGD.Cols["otbColRefDocNo"].Visible = false;
                            poGD.Cols["otbColDocNo"].Caption = cVB.oVB_GBResource.GetString("tTitleDocNo");
                            poGD.Cols["otbColCstName"].Caption = cVB.oVB_GBResource.GetString("tCst");
                            poGD.Cols["otbColCarCode"].Caption = cVB.oVB_GBResource.GetString("tCarReg");
                            poGD.Cols["otbColDocDate"].Caption = cVB.oVB_GBResource.GetString("tTitleDocDate");
                            poGD.Cols["otbColGand"].Caption = cVB.oVB_GBResource.GetString("tSummary");
                            poGD.Cols["otbColStaDoc"].Caption = cVB.oVB_GBResource.GetString("tDocStatus");
                            poGD.Cols["otbColRefDocNo"].Caption = cVB.oVB_GBResource.GetString("tDocRef");
                            poGD.Cols["otbColDocNo"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColCstName"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColCarCode"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColDocDate"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColGand"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColStaDoc"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColRefDocNo"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColDocNo"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColCstName"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColCarCode"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColDocDate"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColGand"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                            poGD.Cols["otbColStaDoc"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColRefDocNo"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColTable"].Visible = false;
                            poGD.Cols["otbColGand"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                            this.W_CHKxSelectObjStaDoc();
                            break;
                        case "TSVTJob1ReqHD":
                        case "TSVTJob2OrdHD(Page)":
                            nW = poGD.Width;
                            poGD.ExtendLastCol = true;
                            if (poGD.Name == "ogdTable")
                            {
                            // ปรับขนาดให้แสดงผล column เพิ่มเติม
                            if ((tW_TableName == "TSVTJob1ReqHD") && (nW_Mode == 1))
                                {
                                poGD.Cols["otbColDocNo"].Width = (nW * 20) / 100;
                                poGD.Cols["otbColCstName"].Width = (nW * 18) / 100;
                                poGD.Cols["otbColCarCode"].Width = (nW * 10) / 100;
                                poGD.Cols["otbColDocDate"].Width = (nW * 14) / 100;
                                poGD.Cols["otbColGand"].Width = (nW * 10) / 100;
                                poGD.Cols["otbColStaDoc"].Width = (nW * 9) / 100;
                                poGD.Cols["otbColRefDocNo"].Width = (nW * 18) / 100;
                                poGD.Cols["otbColRefDocNo"].Visible = true;
                            }
                            else
                                {
                                    poGD.Cols["otbColDocNo"].Width = (nW * 25) / 100;
                                    poGD.Cols["otbColCstName"].Width = (nW * 20) / 100;
                                    poGD.Cols["otbColCarCode"].Width = (nW * 15) / 100;
                                    poGD.Cols["otbColDocDate"].Width = (nW * 20) / 100;
                                    poGD.Cols["otbColGand"].Width = (nW * 10) / 100;
                                    poGD.Cols["otbColStaDoc"].Width = (nW * 9) / 100;
                                    poGD.Cols["otbColRefDocNo"].Visible = false;
                                }
                                poGD.Cols["otbColDocNo"].Caption = cVB.oVB_GBResource.GetString("tTitleDocNo");
                                poGD.Cols["otbColCstName"].Caption = cVB.oVB_GBResource.GetString("tCst");
                                poGD.Cols["otbColCarCode"].Caption = cVB.oVB_GBResource.GetString("tCarReg");
                                poGD.Cols["otbColDocDate"].Caption = cVB.oVB_GBResource.GetString("tTitleDocDate");
                                poGD.Cols["otbColGand"].Caption = cVB.oVB_GBResource.GetString("tSummary");
                                poGD.Cols["otbColStaDoc"].Caption = cVB.oVB_GBResource.GetString("tDocStatus");
                                poGD.Cols["otbColRefDocNo"].Caption = cVB.oVB_GBResource.GetString("tDocRef");
                                poGD.Cols["otbColDocNo"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColCstName"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColCarCode"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColDocDate"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColGand"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColStaDoc"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColRefDocNo"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColDocNo"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                                poGD.Cols["otbColCstName"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                                poGD.Cols["otbColCarCode"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                                poGD.Cols["otbColDocDate"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColGand"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                                poGD.Cols["otbColStaDoc"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColRefDocNo"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColTable"].Visible = false;
                                poGD.Cols["otbColGand"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                                this.W_CHKxSelectObjStaDoc();
                            }
                            else
                            {
                            if ((tW_TableName == "TSVTJob1ReqHD") && (nW_Mode == 1))
                            {
                                poGD.Cols["otbColDocNo"].Width = (nW * 20) / 100;
                                poGD.Cols["otbColCstName"].Width = (nW * 18) / 100;
                                poGD.Cols["otbColCarCode"].Width = (nW * 10) / 100;
                                poGD.Cols["otbColDocDate"].Width = (nW * 14) / 100;
                                poGD.Cols["otbColGand"].Width = (nW * 10) / 100;
                                poGD.Cols["otbColStaDoc"].Width = (nW * 9) / 100;
                                poGD.Cols["otbColRefDocNo"].Width = (nW * 18) / 100;
                                poGD.Cols["otbColRefDocNo"].Visible = true;
                            }
                            else
                            {
                                poGD.Cols["otbColDocNo"].Width = (nW * 30) / 100;
                                poGD.Cols["otbColCstName"].Width = (nW * 20) / 100;
                                poGD.Cols["otbColCarCode"].Width = (nW * 15) / 100;
                                poGD.Cols["otbColDocDate"].Width = (nW * 20) / 100;
                                poGD.Cols["otbColGand"].Width = (nW * 10) / 100;
                                poGD.Cols["otbColStaDoc"].Visible = false;
                                poGD.Cols["otbColRefDocNo"].Visible = false;
                            }
                            poGD.Cols["otbColDocNo"].Caption = cVB.oVB_GBResource.GetString("tTitleDocNo");
                                poGD.Cols["otbColCstName"].Caption = cVB.oVB_GBResource.GetString("tCst");
                                poGD.Cols["otbColCarCode"].Caption = cVB.oVB_GBResource.GetString("tCarReg");
                                poGD.Cols["otbColDocDate"].Caption = cVB.oVB_GBResource.GetString("tTitleDocDate");
                                poGD.Cols["otbColGand"].Caption = cVB.oVB_GBResource.GetString("tSummary");
                                poGD.Cols["otbColStaDoc"].Caption = cVB.oVB_GBResource.GetString("tDocStatus");
                                poGD.Cols["otbColRefDocNo"].Caption = cVB.oVB_GBResource.GetString("tDocRef");
                                poGD.Cols["otbColDocNo"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColCstName"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColCarCode"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColDocDate"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColGand"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColStaDoc"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColRefDocNo"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColDocNo"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                                poGD.Cols["otbColCstName"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                                poGD.Cols["otbColCarCode"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                                poGD.Cols["otbColDocDate"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColGand"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                                poGD.Cols["otbColStaDoc"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColTable"].Visible = false;
                                poGD.Cols["otbColGand"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                            }
                            break;
                        case "TPSTTaxHD":
                            nW = poGD.Width;
                            poGD.ExtendLastCol = true;
                            poGD.Cols["otbColDocNo"].Width = (nW * 28) / 100;
                            poGD.Cols["otbColCstName"].Width = (nW * 25) / 100;
                            poGD.Cols["otbColCarCode"].Width = (nW * 12) / 100;
                            poGD.Cols["otbColDocDate"].Width = (nW * 25) / 100;
                            poGD.Cols["otbColTable"].Width = 0;
                            poGD.Cols["otbColGand"].Width = (nW * 10) / 100;
                            poGD.Cols["otbColDocNo"].Caption = cVB.oVB_GBResource.GetString("tTitleDocNo");
                            poGD.Cols["otbColCstName"].Caption = cVB.oVB_GBResource.GetString("tCst");
                            poGD.Cols["otbColCarCode"].Caption = cVB.oVB_GBResource.GetString("tDocStatus");
                            poGD.Cols["otbColDocDate"].Caption = cVB.oVB_GBResource.GetString("tTitleDocDate");
                            poGD.Cols["otbColGand"].Caption = cVB.oVB_GBResource.GetString("tSummary");
                            poGD.Cols["otbColTable"].Visible = false;
                            poGD.Cols["otbColCarCode"].Visible = false;
                            poGD.Cols["otbColStaDoc"].Visible = false;
                            poGD.Cols["otbColRefDocNo"].Visible = false;
                            poGD.Cols["otbColDocNo"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColCstName"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColCarCode"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColDocDate"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColGand"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColDocNo"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColCstName"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColCarCode"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColDocDate"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColGand"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                            poGD.Cols["otbColGand"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                            if (poGD.Name == "ogdTable")
                            {
                                poGD.Cols["otbColDocNo"].Width = (nW * 30) / 100;
                                poGD.Cols["otbColCstName"].Width = (nW * 25) / 100;
                                poGD.Cols["otbColCarCode"].Width = (nW * 10) / 100;
                                poGD.Cols["otbColDocDate"].Width = (nW * 15) / 100;
                                poGD.Cols["otbColGand"].Width = (nW * 10) / 100;
                                poGD.Cols["otbColStaDoc"].Width = (nW * 9) / 100;
                                poGD.Cols["otbColStaDoc"].Caption = cVB.oVB_GBResource.GetString("tDocStatus");
                                poGD.Cols["otbColStaDoc"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColStaDoc"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                this.W_CHKxSelectObjStaDoc();
                            }
                            break;
                        case "TPSTWhTaxHD":
                            nW = poGD.Width;
                            poGD.ExtendLastCol = true;
                            poGD.Cols["otbColDocNo"].Width = (nW * 30) / 100;
                            poGD.Cols["otbColCstName"].Width = (nW * 25) / 100;
                            poGD.Cols["otbColCarCode"].Width = (nW * 15) / 100;
                            poGD.Cols["otbColDocDate"].Width = (nW * 20) / 100;
                            poGD.Cols["otbColTable"].Width = 0;
                            poGD.Cols["otbColGand"].Width = (nW * 10) / 100;
                            poGD.Cols["otbColDocNo"].Caption = cVB.oVB_GBResource.GetString("tTitleDocNo");
                            poGD.Cols["otbColCstName"].Caption = cVB.oVB_GBResource.GetString("tCst");
                            poGD.Cols["otbColCarCode"].Caption = cVB.oVB_GBResource.GetString("tDocStatus");
                            poGD.Cols["otbColDocDate"].Caption = cVB.oVB_GBResource.GetString("tTitleDocDate");
                            poGD.Cols["otbColGand"].Caption = cVB.oVB_GBResource.GetString("tSummary");
                            poGD.Cols["otbColTable"].Visible = false;
                            poGD.Cols["otbColStaDoc"].Visible = false;
                            poGD.Cols["otbColRefDocNo"].Visible = false;
                            poGD.Cols["otbColDocNo"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColCstName"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColCarCode"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColDocDate"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColGand"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColDocNo"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColCstName"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColCarCode"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColDocDate"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColGand"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                            poGD.Cols["otbColGand"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                            if (poGD.Name == "ogdTable")
                            {
                                poGD.Cols["otbColDocNo"].Width = (nW * 30) / 100;
                                poGD.Cols["otbColCstName"].Width = (nW * 25) / 100;
                                poGD.Cols["otbColCarCode"].Width = (nW * 10) / 100;
                                poGD.Cols["otbColDocDate"].Width = (nW * 15) / 100;
                                poGD.Cols["otbColGand"].Width = (nW * 10) / 100;
                                poGD.Cols["otbColStaDoc"].Width = (nW * 9) / 100;
                                poGD.Cols["otbColStaDoc"].Visible = true;
                                poGD.Cols["otbColStaDoc"].Caption = cVB.oVB_GBResource.GetString("tDocStatus");
                                poGD.Cols["otbColStaDoc"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColStaDoc"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                this.W_CHKxSelectObjStaDoc();
                            }
                            break;
                        case "TARTSqHD":
                            nW = poGD.Width;
                            poGD.ExtendLastCol = true;
                            poGD.Cols["otbColDocNo"].Width = (nW * 30) / 100;
                            poGD.Cols["otbColCstName"].Width = (nW * 25) / 100;
                            poGD.Cols["otbColDocDate"].Width = (nW * 30) / 100;
                            poGD.Cols["otbColTable"].Width = 0;
                            poGD.Cols["otbColGand"].Width = (nW * 15) / 100;
                            poGD.Cols["otbColDocNo"].Caption = cVB.oVB_GBResource.GetString("tTitleDocNo");
                            poGD.Cols["otbColCstName"].Caption = cVB.oVB_GBResource.GetString("tCst");
                            poGD.Cols["otbColCarCode"].Caption = cVB.oVB_GBResource.GetString("tDocStatus");
                            poGD.Cols["otbColDocDate"].Caption = cVB.oVB_GBResource.GetString("tTitleDocDate");
                            poGD.Cols["otbColGand"].Caption = cVB.oVB_GBResource.GetString("tSummary");
                            poGD.Cols["otbColTable"].Visible = false;
                            poGD.Cols["otbColCarCode"].Visible = false;
                            poGD.Cols["otbColDocNo"].Visible = true;
                            poGD.Cols["otbColCstName"].Visible = true;
                            poGD.Cols["otbColRefDocNo"].Visible = false;
                            poGD.Cols["otbColDocNo"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColCstName"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColCarCode"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColDocDate"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColGand"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColDocNo"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColCstName"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColCarCode"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColDocDate"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColGand"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                            poGD.Cols["otbColGand"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                            if (poGD.Name == "ogdTable")
                            {
                                poGD.Cols["otbColDocNo"].Width = (nW * 30) / 100;
                                poGD.Cols["otbColCstName"].Width = (nW * 25) / 100;
                                poGD.Cols["otbColCarCode"].Width = (nW * 10) / 100;
                                poGD.Cols["otbColDocDate"].Width = (nW * 15) / 100;
                                poGD.Cols["otbColGand"].Width = (nW * 10) / 100;
                                poGD.Cols["otbColStaDoc"].Width = (nW * 9) / 100;
                                poGD.Cols["otbColStaDoc"].Caption = cVB.oVB_GBResource.GetString("tDocStatus");
                                poGD.Cols["otbColStaDoc"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColStaDoc"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                this.W_CHKxSelectObjStaDoc();
                            }
                            break;
                        case "TPSTSalHD":
                            nW = poGD.Width;
                            poGD.ExtendLastCol = true;
                            poGD.Cols["otbColDocNo"].Width = (nW * 30) / 100;
                            poGD.Cols["otbColCstName"].Width = (nW * 30) / 100;
                            poGD.Cols["otbColDocDate"].Width = (nW * 25) / 100;
                            poGD.Cols["otbColGand"].Width = (nW * 10) / 100;
                            poGD.Cols["otbColDocNo"].Caption = cVB.oVB_GBResource.GetString("tTitleDocNo");
                            poGD.Cols["otbColCstName"].Caption = cVB.oVB_GBResource.GetString("tCst");
                            poGD.Cols["otbColCarCode"].Caption = cVB.oVB_GBResource.GetString("tDocStatus");
                            poGD.Cols["otbColDocDate"].Caption = cVB.oVB_GBResource.GetString("tTitleDocDate");
                            poGD.Cols["otbColGand"].Caption = cVB.oVB_GBResource.GetString("tSummary");
                            poGD.Cols["otbColCarCode"].Visible = false;
                            poGD.Cols["otbColTable"].Visible = false;
                            poGD.Cols["otbColRefDocNo"].Visible = false;
                            poGD.Cols["otbColStaDoc"].Visible = false;
                            poGD.Cols["otbColDocNo"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColCstName"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColDocDate"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColGand"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColDocNo"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColCstName"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColDocDate"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColGand"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                            poGD.Cols["otbColGand"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                            if (poGD.Name == "ogdTable")
                            {
                                poGD.Cols["otbColStaDoc"].Caption = cVB.oVB_GBResource.GetString("tDocStatus");
                                poGD.Cols["otbColStaDoc"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColStaDoc"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                this.W_CHKxSelectObjStaDoc();
                            }
                            break;
                        case "TSVTBookHD":
                            nW = poGD.Width;
                            poGD.ExtendLastCol = true;
                            poGD.Cols["otbColDocNo"].Width = (nW * 20) / 100;
                            poGD.Cols["otbColCstName"].Width = (nW * 25) / 100;
                            poGD.Cols["otbColDocDate"].Width = (nW * 20) / 100;
                            poGD.Cols["otbColBookDate"].Width = (nW * 20) / 100;
                            poGD.Cols["otbColGand"].Width = (nW * 15) / 100;
                            poGD.Cols["otbColDocNo"].Caption = cVB.oVB_GBResource.GetString("tTitleDocNo");
                            poGD.Cols["otbColCstName"].Caption = cVB.oVB_GBResource.GetString("tCst");
                            poGD.Cols["otbColCarCode"].Caption = cVB.oVB_GBResource.GetString("tDocStatus");
                            poGD.Cols["otbColDocDate"].Caption = cVB.oVB_GBResource.GetString("tTitleDocDate");
                            poGD.Cols["otbColBookDate"].Caption = oW_Resource.GetString("tTitleBookDate");
                            poGD.Cols["otbColGand"].Caption = cVB.oVB_GBResource.GetString("tSummary");
                            poGD.Cols["otbColBookDate"].Visible = true;
                            poGD.Cols["otbColCarCode"].Visible = false;
                            poGD.Cols["otbColRefDocNo"].Visible = false;
                            poGD.Cols["otbColTable"].Visible = false;
                            poGD.Cols["otbColDocNo"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColCstName"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColCarCode"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColDocDate"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColBookDate"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColGand"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColDocNo"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColCstName"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColCarCode"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColDocDate"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColBookDate"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColGand"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                            poGD.Cols["otbColGand"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                            if (poGD.Name == "ogdTable")
                            {
                                poGD.Cols["otbColDocNo"].Width = (nW * 20) / 100;
                                poGD.Cols["otbColCstName"].Width = (nW * 15) / 100;
                                poGD.Cols["otbColDocDate"].Width = (nW * 20) / 100;
                                poGD.Cols["otbColBookDate"].Width = (nW * 20) / 100;
                                poGD.Cols["otbColGand"].Width = (nW * 15) / 100;
                                poGD.Cols["otbColStaDoc"].Width = (nW * 10) / 100;
                                poGD.Cols["otbColStaDoc"].Visible = true;
                                poGD.Cols["otbColStaDoc"].Caption = cVB.oVB_GBResource.GetString("tDocStatus");
                                poGD.Cols["otbColStaDoc"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColStaDoc"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                this.W_CHKxSelectObjStaDoc();
                            }
                            break;
                        case "TARTSpHD":
                        case "TARTRcvDepositHD":
                            nW = poGD.Width;
                            poGD.ExtendLastCol = true;
                            poGD.Cols["otbColDocNo"].Width = (nW * 25) / 100;
                            poGD.Cols["otbColCstName"].Width = (nW * 25) / 100;
                            poGD.Cols["otbColCarCode"].Width = (nW * 10) / 100;
                            poGD.Cols["otbColDocDate"].Width = (nW * 20) / 100;
                            poGD.Cols["otbColTable"].Width = 0;
                            poGD.Cols["otbColGand"].Width = (nW * 10) / 100;
                            poGD.Cols["otbColTable"].Width = (nW * 8) / 100;
                            poGD.Cols["otbColDocNo"].Caption = cVB.oVB_GBResource.GetString("tTitleDocNo");
                            poGD.Cols["otbColCstName"].Caption = cVB.oVB_GBResource.GetString("tCst");
                            poGD.Cols["otbColCarCode"].Caption = cVB.oVB_GBResource.GetString("tDocStatus");
                            poGD.Cols["otbColDocDate"].Caption = cVB.oVB_GBResource.GetString("tTitleDocDate");
                            poGD.Cols["otbColGand"].Caption = cVB.oVB_GBResource.GetString("tSummary");
                            poGD.Cols["otbColCarCode"].Visible = false;
                            poGD.Cols["otbColTable"].Visible = false;
                            poGD.Cols["otbColStaDoc"].Visible = false;
                            poGD.Cols["otbColRefDocNo"].Visible = false;
                            poGD.Cols["otbColDocNo"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColCstName"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColCarCode"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColDocDate"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColGand"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColDocNo"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColCstName"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColCarCode"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColDocDate"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColGand"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                            poGD.Cols["otbColGand"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                            if (poGD.Name == "ogdTable")
                            {
                                poGD.Cols["otbColDocNo"].Width = (nW * 30) / 100;
                                poGD.Cols["otbColCstName"].Width = (nW * 25) / 100;
                                poGD.Cols["otbColCarCode"].Width = (nW * 10) / 100;
                                poGD.Cols["otbColDocDate"].Width = (nW * 15) / 100;
                                poGD.Cols["otbColGand"].Width = (nW * 10) / 100;
                                poGD.Cols["otbColStaDoc"].Width = (nW * 9) / 100;
                                poGD.Cols["otbColStaDoc"].Caption = cVB.oVB_GBResource.GetString("tDocStatus");
                                poGD.Cols["otbColStaDoc"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColStaDoc"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                this.W_CHKxSelectObjStaDoc();
                            }
                            break;
                    case "TARTSoHD":
                        if(nW_Mode == 1)
                        {
                            if(poGD.Name == "ogdDocOnline")
                            {
                                nW = poGD.Width;
                                poGD.ExtendLastCol = true;
                                this.W_CHKxSelectObjStaDoc();
                                poGD.Cols["otbColDocNo"].Width = (nW * 18) / 100;
                                poGD.Cols["otbColDocDate"].Width = (nW * 18) / 100;
                                poGD.Cols["otbColCstName"].Width = (nW * 18) / 100;
                                poGD.Cols["otbColGand"].Width = (nW * 10) / 100;
                                poGD.Cols["otbColUsrKey"].Width = (nW * 10) / 100;
                                poGD.Cols["otbColUsrApv"].Width = (nW * 10) / 100;
                                poGD.Cols["otbColCshOrCrd"].Width = (nW * 10) / 100;
                                poGD.Cols["otbColDocNo"].Caption = cVB.oVB_GBResource.GetString("tTitleDocNo");
                                poGD.Cols["otbColDocDate"].Caption = cVB.oVB_GBResource.GetString("tTitleDocDate");
                                poGD.Cols["otbColCstName"].Caption = cVB.oVB_GBResource.GetString("tCst");
                                poGD.Cols["otbColGand"].Caption = cVB.oVB_GBResource.GetString("tSummary");
                                poGD.Cols["otbColUsrKey"].Caption = cVB.oVB_GBResource.GetString("tReferSOUsrKey");
                                poGD.Cols["otbColUsrApv"].Caption = cVB.oVB_GBResource.GetString("tReferSOUsrApv");
                                poGD.Cols["otbColCshOrCrd"].Caption = cVB.oVB_GBResource.GetString("tReferSOCshOrCrd");
                                poGD.Cols["otbColDocNo"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColDocDate"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColCstName"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColGand"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColUsrKey"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColUsrApv"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColCshOrCrd"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColDocNo"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColDocDate"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                poGD.Cols["otbColCstName"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                                poGD.Cols["otbColGand"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
                                poGD.Cols["otbColUsrKey"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                                poGD.Cols["otbColUsrApv"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                                poGD.Cols["otbColCshOrCrd"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                            }
                        }
                        break;
                }
                }
                catch (Exception ex)
                {
                    new cLog().C_WRTxLog("wBwsDoc", "W_SETxColGrid : " + ex.Message, true);
                }
            }
            #endregion Function
        }
}
