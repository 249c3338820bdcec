/*
 * Draws a full tax invoice as a narrow paper slip on a Graphics surface. It calls W_GETxDataTax
 * first, then reads the form's header, item, discount, payment and address fields (oW_TaxHD,
 * aoW_TaxDT, aoW_TaxDTDis, aoW_TaxRC, oW_Addr) and the customer text boxes, and paints everything
 * from top to bottom. A single running y value, nTop, is advanced before each row, so the order of
 * the blocks in the code is the order on paper. Rows that may be too wide go through the same
 * greedy word wrap, which is repeated inline for each block. When drawing finishes, the final y is
 * stored in cVB.nVB_StartY; any exception is only logged, and the Graphics and the two
 * StringFormat objects are disposed at the end.
 */
using TeldeVan.Class;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TeldeVan.Models.Other;
using TeldeVan.Models.Database;

namespace TeldeVan.Forms
{
    public partial class wFullTax : Form
    {
        /// <summary>
        /// Paints the whole slip in one pass on poGraphic. Rows are 18 pixels high, with 28-pixel
        /// or 10-pixel gaps between sections. Every horizontal position is computed from the
        /// clamped nWidth except a few fixed boxes. An exception at any point stops the drawing
        /// where it is, so the surface can be left with only part of the slip, and nVB_StartY is
        /// then not updated.
        /// </summary>
        public void W_PRNxDrawTax(Graphics poGraphic)
        {
            // These three start as null so the finally block can tell whether they were ever
            // assigned before it disposes them.
            Graphics oGraphic = null;
            StringFormat soRight = null;
            StringFormat soCenter = null;
            cSlipMsg oSlipMsg;
            cSP oSP = new cSP();
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql = new StringBuilder();
            // Convert.ToSingle(11.5) yields 11.5f. The regular and bold fonts are used for body
            // rows and headings, and the 14.5 bold font only for the grand total.
            Font oFont = new Font("CordiaUPC", Convert.ToSingle(11.5), FontStyle.Regular);
            Font oFontBold = new Font("CordiaUPC", Convert.ToSingle(11.5), FontStyle.Bold);
            Font oFontBoldHead = new Font("CordiaUPC", Convert.ToSingle(14.5), FontStyle.Bold);
            string tText = "";
            int nCheckWidth = 0;
            int nWidthTmp = 0;
            List<cmlTaxRate> aoTaxRate = new List<cmlTaxRate>();

            try
            {
                // Runs before any drawing, because everything below reads the header, item,
                // discount, payment and address fields that are read after this call.
                W_GETxDataTax();
                
                // The usable width is the visible clip width, capped by paper size: for example, a
                // clip 300 wide becomes 215 when nVB_PaperSize is 1 and 280 otherwise, while a
                // clip 200 wide stays 200.
                int nWidth = Convert.ToInt32(poGraphic.VisibleClipBounds.Width);
                if (cVB.nVB_PaperSize == 1)
                {
                    if (nWidth > 215) { nWidth = 215; }
                }
                else
                {
                    if (nWidth > 280) { nWidth = 280; }
                }

                // nTop is the y of the row being drawn. Each block adds its height to nTop before
                // drawing, so a rectangle's top is always the freshly advanced value.
                int nTop = 0;
                oGraphic = poGraphic;
                // Rows drawn without a StringFormat are left-aligned. soRight right-aligns values
                // against the right edge of their box, and soCenter centres headings and footer
                // lines.
                soRight = new StringFormat { Alignment = StringAlignment.Far };
                soCenter = new StringFormat { Alignment = StringAlignment.Center };
                oSlipMsg = new cSlipMsg();

                // The logo is drawn only when a branch code is set, W_PRCtGetCompanyImgPath
                // returns a non-empty path and that file exists. C_PRCxPrintPicAndResize receives
                // nTop by ref, so it can move the cursor down past the image.
                if (!string.IsNullOrEmpty(cVB.tVB_SmgCodeBch))
                {
                    string tFilePathImg = W_PRCtGetCompanyImgPath(cVB.tVB_SmgCodeBch);
                    if (!string.IsNullOrEmpty(tFilePathImg))
                    {
                        if (System.IO.File.Exists(tFilePathImg))
                        {
                            Bitmap oBmp = new Bitmap(Image.FromFile(tFilePathImg));
                            cSale.C_PRCxPrintPicAndResize(oBmp, oGraphic, nWidth, 0, ref nTop);
                        }
                    }
                }
                // The header message block is passed "1" here, and the footer call near the end
                // passes "2". The helper returns the y to continue from, which replaces nTop.
                if (!string.IsNullOrEmpty(cVB.tVB_SmgCodeBch))
                {
                    nTop = oSlipMsg.C_GETnSlipMsg(cVB.tVB_SmgCodeBch, "1", oFontBold, oGraphic, nWidth, nTop);
                }

                // Both fields are cleared first, so when oW_Addr is null the seller address prints
                // as an empty row and the tax number stays empty.
                tW_Addr = "";
                tW_AddTaxNo = "";
                if (oW_Addr != null)
                {
                    // Version "1" joins the non-null parts in this fixed order: number, soi,
                    // village, road, sub-district, district, province, postcode. A space goes
                    // before every part except the first one added; for example, number "12", soi
                    // null and road "Main" give "12 Main". A non-null empty part still adds a
                    // space once the text is non-empty.
                    if (oW_Addr.FTAddVersion == "1")
                    {
                        if (oW_Addr.FTAddV1No != null) { tW_Addr += oW_Addr.FTAddV1No; }
                        if (oW_Addr.FTAddV1Soi != null)
                        {
                            if (string.IsNullOrEmpty(tW_Addr))
                            {
                                tW_Addr += oW_Addr.FTAddV1Soi;
                            }
                            else
                            {
                                tW_Addr += " " + oW_Addr.FTAddV1Soi;
                            }
                        }
                        if (oW_Addr.FTAddV1Village != null)
                        {
                            if (string.IsNullOrEmpty(tW_Addr))
                            {
                                tW_Addr += oW_Addr.FTAddV1Village;
                            }
                            else
                            {
                                tW_Addr += " " + oW_Addr.FTAddV1Village;
                            }
                        }
                        if (oW_Addr.FTAddV1Road != null)
                        {
                            if (string.IsNullOrEmpty(tW_Addr))
                            {
                                tW_Addr += oW_Addr.FTAddV1Road;
                            }
                            else
                            {
                                tW_Addr += " " + oW_Addr.FTAddV1Road;
                            }
                        }
                        if (oW_Addr.FTSudName != null)
                        {
                            if (string.IsNullOrEmpty(tW_Addr))
                            {
                                tW_Addr += oW_Addr.FTSudName;
                            }
                            else
                            {
                                tW_Addr += " " + oW_Addr.FTSudName;
                            }
                        }
                        if (oW_Addr.FTDstName != null)
                        {
                            if (string.IsNullOrEmpty(tW_Addr))
                            {
                                tW_Addr += oW_Addr.FTDstName;
                            }
                            else
                            {
                                tW_Addr += " " + oW_Addr.FTDstName;
                            }
                        }
                        if (oW_Addr.FTPvnName != null)
                        {
                            if (string.IsNullOrEmpty(tW_Addr))
                            {
                                tW_Addr += oW_Addr.FTPvnName;
                            }
                            else
                            {
                                tW_Addr += " " + oW_Addr.FTPvnName;
                            }
                        }
                        if (oW_Addr.FTAddV1PostCode != null)
                        {
                            if (string.IsNullOrEmpty(tW_Addr))
                            {
                                tW_Addr += oW_Addr.FTAddV1PostCode;
                            }
                            else
                            {
                                tW_Addr += " " + oW_Addr.FTAddV1PostCode;
                            }
                        }
                    }
                    else
                    {
                        // Any version other than "1" uses the two free-text fields. A null field
                        // is printed as empty text.
                        tW_Addr = (oW_Addr.FTAddV2Desc1?.ToString() ?? "") + " " + (oW_Addr.FTAddV2Desc2?.ToString() ?? "");
                    }
                    // A null tax number becomes an empty string rather than null.
                    tW_AddTaxNo = oW_Addr.FTAddTaxNo?.ToString() ?? "";
                }


                // CR LF pairs are removed with nothing in their place, so "A\r\nB" prints as "AB".
                // The remaining text is then measured against nWidth in the regular font.
                tText = tW_Addr.Replace("\r\n", string.Empty);
                SizeF nSize = oGraphic.MeasureString(tText, oFont);

                // Greedy wrap: the text is split on single spaces and words are added while the
                // measured width of the row plus the next word stays within nWidth. Once it would
                // exceed nWidth, the row built so far is drawn and the next word starts a new row.
                // For example, if "A B" fits but "A B C" does not, "A B" is drawn and "C" starts
                // the next row. A single word wider than nWidth still gets a row of its own.
                if (nSize.Width > nWidth)
                {
                    string[] atText = tText.Split(new char[] { ' ' });
                    tText = "";
                    for (int i = 0; i <= atText.Length - 1; i++)
                    {
                        if (tText == "")
                        {
                            tText = atText[i];
                        }
                        else
                        {
                            nSize = oGraphic.MeasureString(tText + " " + atText[i], oFont);
                            if (nSize.Width > nWidth)
                            {
                                nTop += 18;
                                // Seller address rows are centred. Unlike the wrapped blocks
                                // further down, a new row starts with the bare word and no leading
                                // space.
                                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18), soCenter);
                                tText = atText[i];
                            }
                            else
                            {
                                tText = tText + " " + atText[i];
                            }
                        }
                    }
                    // Draws the last row still held after the loop. tText is empty only when the
                    // split produced no text at all.
                    if (tText != "")
                    {
                        nTop += 18;
                        oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18), soCenter);
                    }
                }
                else
                {
                    // The text fits, so it goes on one centred row.
                    nTop += 18;
                    oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18), soCenter);
                }


                nTop += 18;
                // The seller tax number printed here comes from cVB.tVB_TaxID, not from the
                // tW_AddTaxNo value read above.
                tText = oW_Resource.GetString("tTaxID") + " : " + cVB.tVB_TaxID;
                oGraphic.DrawString(tText, oFontBold, Brushes.Black, new RectangleF(0, nTop, nWidth, 18), soCenter);

                nTop += 18;
                // Reads oW_Addr.FTAddTel without a null test. When oW_Addr is null, the exception
                // goes to the catch block and nothing below this row is drawn.
                tText = oW_Resource.GetString("tBranch") + " " + oW_TaxHD.FTBchCode + " " + oW_Resource.GetString("tTel") + " : " + oW_Addr.FTAddTel;
                oGraphic.DrawString(tText, oFontBold, Brushes.Black, new RectangleF(0, nTop, nWidth, 18), soCenter);

                switch (cVB.nVB_Language)
                {
                    case 1:
                        tText = cSale.C_GETtGndTextTH(Convert.ToString(oW_TaxHD.FCXshGrand));
                        break;
                    case 2:
                        tText = cSale.C_GETtGndTextEN(Convert.ToDecimal(oW_TaxHD.FCXshGrand));
                        break;
                    case 4:
                        tText = cSale.C_GETtGndTextLAO(Convert.ToDecimal(oW_TaxHD.FCXshGrand));
                        break;
                    case 5:
                        tText = cSale.C_GETtGndTextVIE(Convert.ToDecimal(oW_TaxHD.FCXshGrand));
                        break;
                }

                // The title row differs only in its resource key: tTaxNewCopy when
                // cVB.bVB_PrnTaxInvoiceCopy is set, tTaxNew otherwise. A 28-pixel gap comes before
                // it either way.
                if (cVB.bVB_PrnTaxInvoiceCopy)
                {
                    nTop += 28;
                    tText = oW_Resource.GetString("tTaxNewCopy");
                    oGraphic.DrawString(tText, oFontBold, Brushes.Black, new RectangleF(0, nTop, nWidth, 18), soCenter);
                }
                else
                {
                    nTop += 28;
                    tText = oW_Resource.GetString("tTaxNew");
                    oGraphic.DrawString(tText, oFontBold, Brushes.Black, new RectangleF(0, nTop, nWidth, 18), soCenter);
                }
                
                nTop += 18;
                tText = oW_Resource.GetString("tNo") + " : " + oW_TaxHD.FTXshDocNo;
                // The document number is left-aligned, and the date on the next line shares this
                // row because nTop is not advanced between them.
                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));

                tText = oW_Resource.GetString("tDate") + " : " + Convert.ToDateTime(oW_TaxHD.FDXshDocDate).ToString("dd/MM/yyyy");
                // The date box is fixed at x 180 to 270 whatever nWidth is, and the date is
                // right-aligned inside it in dd/MM/yyyy form.
                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(180, nTop, 90, 18), soRight);

                nTop += 18;
                // Time, POS and cashier share one row, laid out left to right. Each piece is
                // measured, given its width plus 2 pixels, and the next piece starts where it
                // ends. For example, a time text 60.4 wide gets a box 62 wide, so POS starts at x
                // 62; a POS text 40.7 wide gets 42, so the cashier starts at x 104. This row is
                // not wrapped.
                tText = oW_Resource.GetString("tTime") + " : " + Convert.ToDateTime(oW_TaxHD.FDXshDocDate).ToString("HH:mm:ss");
                nSize = oGraphic.MeasureString(tText, oFont);
                nCheckWidth = (int)nSize.Width + 2;
                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nCheckWidth, 18));
                nWidthTmp += nCheckWidth;

                tText = oW_Resource.GetString("tPos") + " : " + oW_TaxHD.FTPosCode.ToString();
                nSize = oGraphic.MeasureString(tText, oFont);
                nCheckWidth = (int)nSize.Width + 2;
                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(nWidthTmp, nTop, nCheckWidth, 18));
                nWidthTmp += nCheckWidth;

                // The cashier name is looked up from FTUsrCode through W_PRCtGetUsrName.
                tText = oW_Resource.GetString("tCasheir") + " : " + W_PRCtGetUsrName(oW_TaxHD.FTUsrCode);
                nSize = oGraphic.MeasureString(tText, oFont);
                nCheckWidth = (int)nSize.Width + 2;
                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(nWidthTmp, nTop, nCheckWidth, 18));

                // Both branches print the same reference row, built from W_PRCtGetDocRefNumber
                // with true, so it appears whether or not FTXshRefInt is empty.
                if (!string.IsNullOrEmpty(oW_TaxHD.FTXshRefInt))
                {
                    nTop += 18;
                    tText = oW_Resource.GetString("tRefDoc") + " : " + W_PRCtGetDocRefNumber(oW_TaxHD.FTXshDocNo, true);
                    nSize = oGraphic.MeasureString(tText, oFont);
                    nCheckWidth = (int)nSize.Width + 2;
                    oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nCheckWidth, 18));
                }
                else
                {
                    nTop += 18;
                    tText = oW_Resource.GetString("tRefDoc") + " : " + W_PRCtGetDocRefNumber(oW_TaxHD.FTXshDocNo, true);
                    nSize = oGraphic.MeasureString(tText, oFont);
                    nCheckWidth = (int)nSize.Width + 2;
                    oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nCheckWidth, 18));
                }

                // Drawing an empty string puts nothing on the page. The 10-pixel gap comes only
                // from the nTop increase.
                nTop += 10;
                oGraphic.DrawString("", oFont, Brushes.Black, new RectangleF(nWidthTmp, nTop, nCheckWidth, 18));
                
                // The customer block is taken from the form's text boxes, not from the loaded tax
                // records, so it prints whatever is on screen at print time.
                tText = oW_Resource.GetString("tCstName") + " : " + otbCstTaxName.Text;
                nSize = oGraphic.MeasureString(tText, oFont);
                if (nSize.Width > nWidth)
                {
                    string[] atText = tText.Split(new char[] { ' ' });
                    tText = "";
                    for (int i = 0; i <= atText.Length - 1; i++)
                    {
                        if (tText == "")
                        {
                            tText = atText[i];
                        }
                        else
                        {
                            nSize = oGraphic.MeasureString(tText + " " + atText[i], oFont);
                            if (nSize.Width > nWidth)
                            {
                                nTop += 18;
                                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));
                                // Left-aligned wrapped blocks start each continuation row with a
                                // space before the carried-over word, so those rows sit one space
                                // to the right.
                                tText = " " + atText[i];
                            }
                            else
                            {
                                tText = tText + " " + atText[i];
                            }
                        }
                    }
                    if (tText != "")
                    {
                        nTop += 18;
                        oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));
                    }
                }
                else
                {
                    nTop += 18;
                    oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));
                }

                // When the house-number box is filled, the address is built from all the
                // structured boxes joined by single spaces, and empty boxes leave double spaces.
                // Otherwise the two free-text boxes are joined with no separator between them.
                if (!string.IsNullOrEmpty(otbAddV1No.Text))
                {
                    tText = oW_Resource.GetString("tAddress") + " : " + otbAddV1No.Text + " " + otbAddV1Soi.Text + " " + otbAddV1Village.Text + " " + otbAddV1Road.Text + " " + otbAddV1SubDist.Text + " " + otbAddV1DstCode.Text + " " + otbAddV1PvnCode.Text + " " + otbAddV1PostCode.Text;
                }
                else
                {
                    tText = oW_Resource.GetString("tAddress") + " : " + otbCstAddr.Text + otbCstAddr2.Text;
                }
                nSize = oGraphic.MeasureString(tText, oFont);
                if (nSize.Width > nWidth)
                {
                    string[] atText = tText.Split(new char[] { ' ' });
                    tText = "";
                    for (int i = 0; i <= atText.Length - 1; i++)
                    {
                        if (tText == "")
                        {
                            tText = atText[i];
                        }
                        else
                        {
                            nSize = oGraphic.MeasureString(tText + " " + atText[i], oFont);
                            if (nSize.Width > nWidth)
                            {
                                nTop += 18;
                                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));
                                tText = " " + atText[i];
                            }
                            else
                            {
                                tText = tText + " " + atText[i];
                            }
                        }
                    }
                    if (tText != "")
                    {
                        nTop += 18;
                        oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));
                    }
                }
                else
                {
                    nTop += 18;
                    oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));
                }

                nTop += 18;
                tText = oW_Resource.GetString("tTel") + " : " + otbCstTel.Text;
                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));

                nTop += 18;
                tText = oW_Resource.GetString("tFax") + " : " + otbCstFax.Text;
                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));

                nTop += 18;
                tText = oW_Resource.GetString("tTaxID") + " : " + otbCstTaxID.Text;
                // Both combo boxes at index 0 add the head-office text. Business type 0 with
                // head-office index 1 adds the branch label and otbBchCode. Any other combination
                // prints the tax number with no suffix.
                if (ocbBsnType.SelectedIndex == 0 && ocbStaHQ.SelectedIndex == 0)
                {
                    tText = tText + " " + oW_Resource.GetString("tHQForPrint");
                }
                else if (ocbBsnType.SelectedIndex == 0 && ocbStaHQ.SelectedIndex == 1)
                {
                    tText = tText + " " + oW_Resource.GetString("tBranch") + " : " + otbBchCode.Text;
                }
                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));

                nTop += 10;
                oGraphic.DrawString("", oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 15), soCenter);

                // Adds up each item's FCXsdQty, with null counted as 0. The total is printed as
                // the summed quantity after the item list.
                decimal? cDisChg = 0;

                // Each item takes a code row (wrapped), a name row, a quantity-and-price row, a
                // discount row and an amount row, followed by a 10-pixel gap.
                foreach (var oTaxDT in aoW_TaxDT)
                {
                    tText = oW_Resource.GetString("tPdtID") + " : " + oTaxDT.FTPdtCode;
                    nSize = oGraphic.MeasureString(tText, oFont);
                    if (nSize.Width > nWidth)
                    {
                        string[] atText = tText.Split(new char[] { ' ' });
                        tText = "";
                        for (int i = 0; i <= atText.Length - 1; i++)
                        {
                            if (tText == "")
                            {
                                tText = atText[i];
                            }
                            else
                            {
                                nSize = oGraphic.MeasureString(tText + " " + atText[i], oFont);
                                if (nSize.Width > nWidth)
                                {
                                    nTop += 18;
                                    oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));
                                    tText = " " + atText[i];
                                }
                                else
                                {
                                    tText = tText + " " + atText[i];
                                }
                            }
                        }
                        if (tText != "")
                        {
                            nTop += 18;
                            oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));
                        }
                    }
                    else
                    {
                        nTop += 18;
                        oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));
                    }

                    nTop += 18;
                    // The product name is looked up from the code through W_PRCtGetPdtName. This
                    // row is not wrapped.
                    tText = oW_Resource.GetString("tItem") + " : " + W_PRCtGetPdtName(oTaxDT.FTPdtCode);
                    oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));

                    nTop += 18;
                    // Every number on the slip goes through oSP.SP_SETtDecShwSve with first
                    // argument 1 and cVB.nVB_DecShow, so changing that setting changes the printed
                    // figures everywhere.
                    tText = oW_Resource.GetString("tQty") + " : " + oSP.SP_SETtDecShwSve(1, (decimal)oTaxDT.FCXsdQty, cVB.nVB_DecShow) + " " +
                            oW_Resource.GetString("tPrice") + " : " + oSP.SP_SETtDecShwSve(1, (decimal)oTaxDT.FCXsdSetPrice, cVB.nVB_DecShow);
                    oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));

                    decimal cSumDis = 0;

                    // The test is on the whole discount list, so an item with no matching rows
                    // still takes this branch. Its cSumDis is then 0 and its discount label is
                    // empty.
                    if (aoW_TaxDTDis != null && aoW_TaxDTDis.Count > 0)
                    {
                        // Adds up the FCXddDisChgVal of the discount rows whose FTXsdSeqNo matches
                        // this item's FNXsdSeqNo. If the sum is null, 0 is used.
                        cSumDis = aoW_TaxDTDis.Where(p => p.FTXsdSeqNo == oTaxDT.FNXsdSeqNo).Sum(p => p.FCXddDisChgVal) ?? 0;

                        tW_DisChgTxt = "";
                        // The item's rows are taken in FNXddSeq order. Type "1" texts get a
                        // leading minus and all other types print as they are, each followed by a
                        // comma. For example, "10%" of type 1 then "5" of type 2 build "-10%,5,".
                        foreach (cmlTPSTTaxDTDis oDtDis in aoW_TaxDTDis.Where(p => p.FTXsdSeqNo == oTaxDT.FNXsdSeqNo).OrderBy(p => p.FNXddSeq).ToList())
                        {
                            if (oDtDis.FTXddDisChgType == "1") // ส่วนลด
                            {
                                tW_DisChgTxt = tW_DisChgTxt + "-" + oDtDis.FTXddDisChgTxt + ",";
                            }
                            else // ชาร์จ
                            {
                                tW_DisChgTxt = tW_DisChgTxt + oDtDis.FTXddDisChgTxt + ",";
                            }
                        }

                        if (string.IsNullOrEmpty(tW_DisChgTxt))
                        {
                            nTop += 18;
                            tText = oW_Resource.GetString("tDis") + " : ";
                            oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));
                        }
                        else
                        {
                            nTop += 18;
                            // Drops the trailing comma, so "-10%,5," prints as "-10%,5". The empty
                            // case above keeps Substring from being called on an empty string.
                            tText = oW_Resource.GetString("tDis") + " : " + tW_DisChgTxt.Substring(0, tW_DisChgTxt.Length - 1);
                            oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));
                        }
                        // The discount value is FCXsdChg − FCXsdDis + cSumDis. For example, a
                        // charge of 0, a discount of 10 and cSumDis of 4 print −6.
                        tText = oSP.SP_SETtDecShwSve(1, (decimal)(oTaxDT.FCXsdChg - oTaxDT.FCXsdDis + cSumDis), cVB.nVB_DecShow);
                        // The box runs from nWidth − 100 to nWidth − 10, and the value is
                        // right-aligned against its right edge.
                        oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(nWidth - 100, nTop, 90, 18), soRight);

                        nTop += 18;
                        tText = oW_Resource.GetString("tAmt") + " : ";
                        oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));
                        // The amount is FCXsdNet − cSumDis. For example, a net of 100 and cSumDis
                        // of 4 print 96, right-aligned in the box from x 50 to nWidth − 10.
                        tText = oSP.SP_SETtDecShwSve(1, (decimal)(oTaxDT.FCXsdNet - cSumDis), cVB.nVB_DecShow);
                        oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(50, nTop, nWidth - 60, 18), soRight);
                    }
                    else
                    {
                        // With no discount rows loaded at all, the item's own FCXsdDis and
                        // FCXsdNet are printed as they are.
                        nTop += 18;
                        tText = oW_Resource.GetString("tDis") + " : ";
                        oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));
                        tText = oSP.SP_SETtDecShwSve(1, (decimal)oTaxDT.FCXsdDis, cVB.nVB_DecShow);
                        oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(nWidth - 100, nTop, 90, 18), soRight);

                        nTop += 18;
                        tText = oW_Resource.GetString("tAmt") + " : ";
                        oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));
                        tText = oSP.SP_SETtDecShwSve(1, (decimal)oTaxDT.FCXsdNet, cVB.nVB_DecShow);
                        oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(50, nTop, nWidth - 60, 18), soRight);
                    }

                    cDisChg = cDisChg + ((decimal?)oTaxDT.FCXsdQty ?? 0);

                    nTop += 10;
                    oGraphic.DrawString("", oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 15), soCenter);
                }

                nTop += 18;
                tText = oW_Resource.GetString("tSumQty") + " : ";
                // Quantity and subtotal share one row. Their labels sit at x 0 and 130, and their
                // values are right-aligned in 45 to 130 and 50 to nWidth − 10.
                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, 65, 18));
                // Prints the quantity total gathered across all items. It is 0 when the item list
                // is empty.
                tText = oSP.SP_SETtDecShwSve(1, cDisChg ?? 0, cVB.nVB_DecShow);
                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(45, nTop, 85, 18), soRight);

                tText = oW_Resource.GetString("tSubtotal") + " : ";
                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(130, nTop, 90, 18));
                // The subtotal is the header's FCXshTotal, right-aligned on the same row as the
                // quantity total.
                tText = oSP.SP_SETtDecShwSve(1, (decimal)oW_TaxHD.FCXshTotal, cVB.nVB_DecShow);
                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(50, nTop, nWidth - 60, 18), soRight);

                tW_DisChgTxt = "";
                List<string> aDisChgList = new List<string>();
                // Bill-level discounts are the rows with FTXsdSeqNo −1, in FNXddSeq order. This
                // reads aoW_TaxDTDis without the null test used in the item loop, so a null list
                // raises and ends the drawing. Types "3" and "4" get a leading plus.
                foreach (cmlTPSTTaxDTDis oDtHD in aoW_TaxDTDis.Where(p => p.FTXsdSeqNo == -1).OrderBy(p => p.FNXddSeq).ToList())
                {
                    if (oDtHD.FTXddDisChgType == "3" || oDtHD.FTXddDisChgType == "4")
                    {
                        aDisChgList.Add("+" + oDtHD.FTXddDisChgTxt);
                    }
                    else
                    {
                        aDisChgList.Add(oDtHD.FTXddDisChgTxt);
                    }
                }

                // Distinct drops repeated texts and keeps the first occurrence in place. For
                // example, "5%", "+20", "5%" become "5%,+20,", which prints as "5%,+20" after the
                // comma trim below.
                foreach (string DisTmp in aDisChgList.Distinct())
                {
                    tW_DisChgTxt = tW_DisChgTxt + DisTmp + ",";
                }
                
                if (string.IsNullOrEmpty(tW_DisChgTxt))
                {
                    nTop += 18;
                    tText = oW_Resource.GetString("tDis") + " : ";
                    oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));
                }
                else
                {
                    nTop += 18;
                    tText = oW_Resource.GetString("tDis") + " : " + tW_DisChgTxt.Substring(0, tW_DisChgTxt.Length - 1);
                    oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));
                }

                // The bill-level value is the header's FCXshChg − FCXshDis.
                tText = oSP.SP_SETtDecShwSve(1, ((decimal)oW_TaxHD.FCXshChg - (decimal)oW_TaxHD.FCXshDis), cVB.nVB_DecShow);
                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(50, nTop, nWidth - 60, 18), soRight);

                // The deposit row is printed only when cVB.bVB_AlwPrnDeposit is set. A null
                // FCXshRefAEAmt prints as 0.
                if (cVB.bVB_AlwPrnDeposit)
                {
                    nTop += 18;
                    tText = oW_Resource.GetString("tDeposit") + " : ";
                    oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));
                    tText = oSP.SP_SETtDecShwSve(1, oW_TaxHD.FCXshRefAEAmt ?? 0, cVB.nVB_DecShow);
                    oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(50, nTop, nWidth - 60, 18), soRight);
                }
                // The next three rows print the header's FCXshAmtNV, FCXshAmtV and FCXshVatable,
                // each right-aligned in the same value box.
                nTop += 18;
                tText = oW_Resource.GetString("tNonVat") + " : ";
                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));
                tText = oSP.SP_SETtDecShwSve(1, (decimal)oW_TaxHD.FCXshAmtNV, cVB.nVB_DecShow);
                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(50, nTop, nWidth - 60, 18), soRight);

                nTop += 18;
                tText = oW_Resource.GetString("tWithTax") + " : ";
                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));
                tText = oSP.SP_SETtDecShwSve(1, (decimal)oW_TaxHD.FCXshAmtV, cVB.nVB_DecShow);
                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(50, nTop, nWidth - 60, 18), soRight);

                nTop += 18;
                tText = oW_Resource.GetString("tB4Vat") + " : ";
                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, 65, 18));
                tText = oSP.SP_SETtDecShwSve(1, (decimal)oW_TaxHD.FCXshVatable, cVB.nVB_DecShow);
                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(50, nTop, nWidth - 60, 18), soRight);

                // VAT is shown per rate. Items with a non-null rate are grouped by rate, their
                // FCXsdVat values are summed, and the groups are listed from the lowest rate up.
                // For example, items at 7, 7 and 0 with VAT 7.00, 3.50 and 0 print a 0% row with 0
                // and a 7% row with 10.50. The heading still prints when every rate is null.
                if (aoW_TaxDT != null && aoW_TaxDT.Count > 0)
                {
                    nTop += 18;
                    tText = oW_Resource.GetString("tVat") + " : ";
                    oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));
                    foreach (cmlTaxRate oVat in aoW_TaxDT.Where(p => p.FCXsdVatRate != null).GroupBy(p => (decimal?)p.FCXsdVatRate).Select(p => new cmlTaxRate
                    {
                        FCXsdVatRate = p.Select(x => x.FCXsdVatRate).DefaultIfEmpty(0).FirstOrDefault(),
                        FCXsdVat = p.Sum(x => (decimal?)x.FCXsdVat),
                    }).ToList().OrderBy(p => p.FCXsdVatRate))
                    {
                        nTop += 18;
                        tText = oSP.SP_SETtDecShwSve(1, (decimal)(oVat.FCXsdVatRate ?? 0), cVB.nVB_DecShow) + "%";
                        oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));
                        tText = oSP.SP_SETtDecShwSve(1, (decimal)(oVat.FCXsdVat ?? 0), cVB.nVB_DecShow);
                        oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(50, nTop, nWidth - 60, 18), soRight);
                    }
                }
                // The rounding row is gated by the same deposit flag as the deposit row, and its
                // value sits in the narrow right-hand box.
                if (cVB.bVB_AlwPrnDeposit)
                {
                    nTop += 18;
                    tText = oW_Resource.GetString("tRnd") + " : ";
                    oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));
                    tText = oSP.SP_SETtDecShwSve(1, (decimal)oW_TaxHD.FCXshRnd, cVB.nVB_DecShow);
                    oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(nWidth - 100, nTop, 90, 18), soRight);
                }

                nTop += 28;
                // The grand total is drawn in the larger bold font in an 18-pixel-high box, and
                // only 10 pixels are added below it before the amount in words.
                tText = oW_Resource.GetString("tSumAmtNew") + "   " + oSP.SP_SETtDecShwSve(1, (decimal)oW_TaxHD.FCXshGrand, cVB.nVB_DecShow);
                oGraphic.DrawString(tText, oFontBoldHead, Brushes.Black, new RectangleF(50, nTop, nWidth - 60, 18), soRight);
                nTop += 10;

                // The amount in words comes from the cSale helper chosen by nVB_Language 1, 2, 4
                // or 5. For any other value, tText still holds the grand-total row text from
                // above, and that text is printed again here.
                switch (cVB.nVB_Language)
                {
                    case 1:
                        tText = cSale.C_GETtGndTextTH(Convert.ToString(oW_TaxHD.FCXshGrand));
                        break;
                    case 2:
                        tText = cSale.C_GETtGndTextEN(Convert.ToDecimal(oW_TaxHD.FCXshGrand));
                        break;
                    case 4:
                        tText = cSale.C_GETtGndTextLAO(Convert.ToDecimal(oW_TaxHD.FCXshGrand));
                        break;
                    case 5:
                        tText = cSale.C_GETtGndTextVIE(Convert.ToDecimal(oW_TaxHD.FCXshGrand));
                        break;
                }

                nSize = oGraphic.MeasureString(tText, oFont);
                // The amount in words is wrapped like the address but centred, and each
                // continuation row begins with a space.
                if (nSize.Width > nWidth)
                {
                    string[] atText = tText.Split(new char[] { ' ' });
                    tText = "";
                    for (int i = 0; i <= atText.Length - 1; i++)
                    {
                        if (tText == "")
                        {
                            tText = atText[i];
                        }
                        else
                        {
                            nSize = oGraphic.MeasureString(tText + " " + atText[i], oFont);
                            if (nSize.Width > nWidth)
                            {
                                nTop += 18;
                                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18), soCenter);
                                tText = " " + atText[i];
                            }
                            else
                            {
                                tText = tText + " " + atText[i];
                            }
                        }
                    }
                    if (tText != "")
                    {
                        nTop += 18;
                        oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18), soCenter);
                    }
                }
                else
                {
                    nTop += 18;
                    oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18), soCenter);
                }


                // The payment heading is followed by one row per receipt, with the payment name
                // from W_PRCtGetRcvName and the FCXrcNet value right-aligned.
                nTop += 28;
                tText = oW_Resource.GetString("tPaymentType");
                oGraphic.DrawString(tText, oFontBold, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));

                foreach (cmlTPSTTaxRC oRC in aoW_TaxRC)
                {
                    nTop += 18;
                    tText = W_PRCtGetRcvName(oRC.FTRcvCode) + " : ";
                    oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18));
                    tText = oSP.SP_SETtDecShwSve(1, (decimal)oRC.FCXrcNet, cVB.nVB_DecShow);
                    oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(50, nTop, nWidth - 60, 18), soRight);
                }

                // Two centred signature blocks follow, first for tApv and then for tReceiveBy.
                // Each has a dotted line, its label and a dotted date line, separated by fixed 38-
                // and 28-pixel gaps.
                nTop += 38;
                tText = "(........................................)";
                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18), soCenter);
                nTop += 18;
                tText = oW_Resource.GetString("tApv");
                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18), soCenter);
                nTop += 28;
                tText = oW_Resource.GetString("tDate") + "............./.........../.........";
                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18), soCenter);
                nTop += 38;
                tText = "(........................................)";
                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18), soCenter);
                nTop += 18;
                tText = oW_Resource.GetString("tReceiveBy");
                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18), soCenter);
                nTop += 28;
                tText = oW_Resource.GetString("tDate") + "............./.........../.........";
                oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18), soCenter);

                nTop += 10;
                oGraphic.DrawString("", oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 15), soCenter);

                // When W_PRCbCheckDocRefABBFullTax returns true for oW_Tax.tC_TaxDocNo, two extra
                // rows print the cancel-and-new title and the original number. That number is
                // fetched with false as the second argument, whereas the reference row near the
                // top passes true.
                if (W_PRCbCheckDocRefABBFullTax(oW_Tax.tC_TaxDocNo))
                {
                    nTop += 18;
                    tText = oW_Resource.GetString("tTitleCancelAndNewABB");
                    oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18), soCenter);
                    nTop += 18;
                    tText = oW_Resource.GetString("tTitleOriginalDocNo") + " " + W_PRCtGetDocRefNumber(oW_Tax.tC_TaxDocNo, false);
                    oGraphic.DrawString(tText, oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18), soCenter);
                    nTop += 10;
                    oGraphic.DrawString("", oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 15), soCenter);
                }


                // The footer message uses the same branch code test as the header, and the helper
                // passes "2" and starts 18 pixels below the last row.
                if (!string.IsNullOrEmpty(cVB.tVB_SmgCodeBch))
                {
                    nTop += 18;
                    oGraphic.DrawString("", oFont, Brushes.Black, new RectangleF(0, nTop, nWidth, 18), soCenter);
                    nTop = oSlipMsg.C_GETnSlipMsg(cVB.tVB_SmgCodeBch, "2", oFont, oGraphic, nWidth, nTop);
                }

                // Stores the final y in the shared cVB.nVB_StartY. An exception earlier skips this
                // line, so the previous value stays.
                cVB.nVB_StartY = nTop;
            }
            catch (Exception oEx)
            {
                // Only the exception message is logged, under the "wTax" tag, and the method
                // returns normally, so the caller gets no sign that drawing stopped.
                new cLog().C_WRTxLog("wTax", "W_PRNxDrawTax : " + oEx.Message, true);
            }
            finally
            {

                // oGraphic refers to the same object as poGraphic, so this disposes the Graphics
                // passed in by the caller. The null tests cover an exception thrown before these
                // variables were assigned.
                if (oGraphic != null) { oGraphic.Dispose(); }
                if (soRight != null) { soRight.Dispose(); }
                if (soCenter != null) { soCenter.Dispose(); }

                oGraphic = null;
                soRight = null;
                soCenter = null;
                oSlipMsg = null;
            }
        }
    }
}
