/*
 * Lays out the columns of the form's product grid and attachment grid: widths, captions, header
 * and cell alignment, visibility and editability. The layout depends on the grid's name and on
 * whether the status label shows the not-approved text. Widths are fractions of the grid's width
 * at the moment of the call, taken after fixed-width columns are removed, so the result follows
 * the control's current size. In the not-approved state the delete column is shown and several
 * product columns can be edited. Otherwise the delete column is hidden and every product column is
 * read-only. Errors are logged rather than raised.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace TeldeVan.Forms
{
    public partial class wWhTax : Form
    {
        /// <summary>
        /// Optimize Column Grid
        /// </summary>
        private void W_SETxColGrid(C1.Win.C1FlexGrid.C1FlexGrid poGD)
        {
            // Holds the pixel width still to be shared among the proportional columns; it is
            // replaced by the grid width below.
            int nWitdthGD = 0;
            try
            {
                // Reading the width here means each call sizes columns for the grid's current
                // size, not its designer size.
                nWitdthGD = poGD.Width;
                // Each proportional width is truncated to an int, and the fractions sum to 0.99 or
                // 1.0. Whatever is left over is taken up by stretching the last column to the
                // control's edge.
                poGD.ExtendLastCol = true;

                // A grid whose name matches neither case keeps its columns unchanged; only the
                // last-column stretch above is applied.
                switch (poGD.Name)
                {
                    case "ogdDataPdt":
                        // The state is chosen by comparing the label's display text with the
                        // localized resource string. The comparison only matches if the label was
                        // filled from the same resource in the current language.
                        if (olaStaDoc.Text == Class.cVB.oVB_GBResource.GetString("tNotApprove"))
                        {
                            // Takes out the two 40-pixel columns, sequence and delete, before
                            // sharing the rest. Example: a 1000-pixel grid leaves 920, so code or
                            // barcode gets 138, name 230, type, rate and total 92 each, remark 119
                            // and withholding amount 147.
                            nWitdthGD = nWitdthGD - 80;
                            poGD.Cols["otbColPdtSeq"].Width = 40;
                            // A value of 1 shows the barcode column in place of the code column.
                            // Only the one that will be visible receives a proportional width.
                            if (Class.cVB.nVB_FmtShwPdt == 1)
                            {
                                poGD.Cols["otbColPdtBar"].Width = (int)((decimal)nWitdthGD * 0.15m);
                            }
                            else
                            {
                                poGD.Cols["otbColPdtCode"].Width = (int)((decimal)nWitdthGD * 0.15m);
                            }
                            // The fractions here (0.15, 0.25, 0.1, 0.1, 0.1, 0.13, 0.16) add up to
                            // 0.99 of the remaining width.
                            poGD.Cols["otbColPdtName"].Width = (int)((decimal)nWitdthGD * 0.25m);
                            poGD.Cols["ocbColPdtType"].Width = (int)((decimal)nWitdthGD * 0.1m);
                            poGD.Cols["ocbColPdtWhRte"].Width = (int)((decimal)nWitdthGD * 0.10m);
                            poGD.Cols["otbColPdtTotalAmt"].Width = (int)((decimal)nWitdthGD * 0.10m);
                            poGD.Cols["otbColPdtRemark"].Width = (int)((decimal)nWitdthGD * 0.13m);
                            poGD.Cols["otbColPdtWhtAmt"].Width = (int)((decimal)nWitdthGD * 0.16m);
                            // The delete column has a fixed width so its icon does not scale with
                            // the grid.
                            poGD.Cols["ocmColPdtDel"].Width = 40;

                            poGD.Cols["ocmColPdtDel"].Visible = true;

                            // Most captions come from the form's own resource set, but the barcode
                            // caption comes from the global resource set.
                            poGD.Cols["otbColPdtSeq"].Caption = oW_Resource.GetString("tSeq");
                            poGD.Cols["otbColPdtCode"].Caption = oW_Resource.GetString("tPdtID");
                            poGD.Cols["otbColPdtBar"].Caption = Class.cVB.oVB_GBResource.GetString("tBarcode");
                            poGD.Cols["otbColPdtName"].Caption = oW_Resource.GetString("tItem");
                            poGD.Cols["ocbColPdtType"].Caption = oW_Resource.GetString("tType");
                            poGD.Cols["ocbColPdtWhRte"].Caption = oW_Resource.GetString("tVateRate");
                            poGD.Cols["otbColPdtTotalAmt"].Caption = oW_Resource.GetString("tAmt");
                            poGD.Cols["otbColPdtRemark"].Caption = oW_Resource.GetString("tRemark");
                            poGD.Cols["otbColPdtWhtAmt"].Caption = oW_Resource.GetString("tWhtAmt");
                            poGD.Cols["ocmColPdtDel"].Caption = oW_Resource.GetString("tDel");

                            // TextAlignFixed affects the header cells; all headers are centred,
                            // while the cell alignment below varies by column.
                            poGD.Cols["otbColPdtSeq"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtCode"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtBar"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtName"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["ocbColPdtType"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["ocbColPdtWhRte"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtTotalAmt"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtRemark"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtWhtAmt"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["ocmColPdtDel"].TextAlignFixed = TextAlignEnum.CenterCenter;

                            // Amount columns are right-aligned so their digits line up; text
                            // columns are left-aligned.
                            poGD.Cols["otbColPdtSeq"].TextAlign = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtCode"].TextAlign = TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColPdtBar"].TextAlign = TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColPdtName"].TextAlign = TextAlignEnum.LeftCenter;
                            poGD.Cols["ocbColPdtType"].TextAlign = TextAlignEnum.CenterCenter;
                            poGD.Cols["ocbColPdtWhRte"].TextAlign = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtTotalAmt"].TextAlign = TextAlignEnum.RightCenter;
                            poGD.Cols["otbColPdtRemark"].TextAlign = TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColPdtWhtAmt"].TextAlign = TextAlignEnum.RightCenter;
                            poGD.Cols["ocmColPdtDel"].TextAlign = TextAlignEnum.CenterCenter;

                            // Identifying columns (sequence, code or barcode, name, type) stay
                            // locked even while the document is open for changes.
                            poGD.Cols["otbColPdtSeq"].AllowEditing = false;
                            if (Class.cVB.nVB_FmtShwPdt == 1)
                            {
                                poGD.Cols["otbColPdtCode"].Visible = false;
                                poGD.Cols["otbColPdtBar"].Visible = true;

                                poGD.Cols["otbColPdtBar"].AllowEditing = false;
                            }
                            else
                            {
                                poGD.Cols["otbColPdtCode"].Visible = true;
                                poGD.Cols["otbColPdtBar"].Visible = false;

                                poGD.Cols["otbColPdtCode"].AllowEditing = false;
                            }
                            poGD.Cols["otbColPdtName"].AllowEditing = false;
                            poGD.Cols["ocbColPdtType"].AllowEditing = false;
                            // Only rate, total amount, remark and withholding amount can be edited
                            // in the not-approved state.
                            poGD.Cols["ocbColPdtWhRte"].AllowEditing = true;
                            poGD.Cols["otbColPdtTotalAmt"].AllowEditing = true;
                            poGD.Cols["otbColPdtRemark"].AllowEditing = true;
                            poGD.Cols["otbColPdtWhtAmt"].AllowEditing = true;
                            // An Image data type makes the delete cells render a picture rather
                            // than text.
                            poGD.Cols["ocmColPdtDel"].DataType = typeof(Image);

                        }
                        else
                        {
                            // Only the sequence column is taken out, since the delete column is
                            // hidden here. For a 1000-pixel grid, 960 remains and the name column
                            // gets 240.
                            nWitdthGD = nWitdthGD - 40;
                            poGD.Cols["otbColPdtSeq"].Width = 40;
                            if (Class.cVB.nVB_FmtShwPdt == 1)
                            {
                                poGD.Cols["otbColPdtBar"].Width = (int)((decimal)nWitdthGD * 0.15m);
                            }
                            else
                            {
                                poGD.Cols["otbColPdtCode"].Width = (int)((decimal)nWitdthGD * 0.15m);
                            }
                            poGD.Cols["otbColPdtName"].Width = (int)((decimal)nWitdthGD * 0.25m);
                            poGD.Cols["ocbColPdtType"].Width = (int)((decimal)nWitdthGD * 0.1m);
                            poGD.Cols["ocbColPdtWhRte"].Width = (int)((decimal)nWitdthGD * 0.10m);
                            poGD.Cols["otbColPdtTotalAmt"].Width = (int)((decimal)nWitdthGD * 0.10m);
                            poGD.Cols["otbColPdtRemark"].Width = (int)((decimal)nWitdthGD * 0.13m);
                            poGD.Cols["otbColPdtWhtAmt"].Width = (int)((decimal)nWitdthGD * 0.16m);

                            // Without the delete column, no width or caption is assigned to it in
                            // this branch.
                            poGD.Cols["ocmColPdtDel"].Visible = false;

                            poGD.Cols["otbColPdtSeq"].Caption = oW_Resource.GetString("tSeq");
                            poGD.Cols["otbColPdtCode"].Caption = oW_Resource.GetString("tPdtID");
                            poGD.Cols["otbColPdtBar"].Caption = Class.cVB.oVB_GBResource.GetString("tBarcode");
                            poGD.Cols["otbColPdtName"].Caption = oW_Resource.GetString("tItem");
                            poGD.Cols["ocbColPdtType"].Caption = oW_Resource.GetString("tType");
                            poGD.Cols["ocbColPdtWhRte"].Caption = oW_Resource.GetString("tVateRate");
                            poGD.Cols["otbColPdtTotalAmt"].Caption = oW_Resource.GetString("tAmt");
                            poGD.Cols["otbColPdtRemark"].Caption = oW_Resource.GetString("tRemark");
                            poGD.Cols["otbColPdtWhtAmt"].Caption = oW_Resource.GetString("tWhtAmt");

                            poGD.Cols["otbColPdtSeq"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtCode"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtBar"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtName"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["ocbColPdtType"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["ocbColPdtWhRte"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtTotalAmt"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtRemark"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtWhtAmt"].TextAlignFixed = TextAlignEnum.CenterCenter;

                            poGD.Cols["otbColPdtSeq"].TextAlign = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtCode"].TextAlign = TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColPdtBar"].TextAlign = TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColPdtName"].TextAlign = TextAlignEnum.LeftCenter;
                            poGD.Cols["ocbColPdtType"].TextAlign = TextAlignEnum.CenterCenter;
                            poGD.Cols["ocbColPdtWhRte"].TextAlign = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColPdtTotalAmt"].TextAlign = TextAlignEnum.RightCenter;
                            poGD.Cols["otbColPdtRemark"].TextAlign = TextAlignEnum.LeftCenter;
                            poGD.Cols["otbColPdtWhtAmt"].TextAlign = TextAlignEnum.RightCenter;

                            // Every product column is read-only in this state, including those
                            // editable before approval.
                            poGD.Cols["otbColPdtSeq"].AllowEditing = false;
                            if (Class.cVB.nVB_FmtShwPdt == 1)
                            {
                                poGD.Cols["otbColPdtCode"].Visible = false;
                                poGD.Cols["otbColPdtBar"].Visible = true;

                                poGD.Cols["otbColPdtBar"].AllowEditing = false;
                            }
                            else
                            {
                                poGD.Cols["otbColPdtCode"].Visible = true;
                                poGD.Cols["otbColPdtBar"].Visible = false;

                                poGD.Cols["otbColPdtCode"].AllowEditing = false;
                            }
                            poGD.Cols["otbColPdtName"].AllowEditing = false;
                            poGD.Cols["ocbColPdtType"].AllowEditing = false;
                            poGD.Cols["ocbColPdtWhRte"].AllowEditing = false;
                            poGD.Cols["otbColPdtTotalAmt"].AllowEditing = false;
                            poGD.Cols["otbColPdtRemark"].AllowEditing = false;
                            poGD.Cols["otbColPdtWhtAmt"].AllowEditing = false;
                        }

                        // Word wrap lets long item names spread over the taller rows set below.
                        poGD.Cols["otbColPdtName"].Style.WordWrap = true;

                        // These bounds limit how far row heights can be sized, between 35 and 55
                        // pixels.
                        poGD.Rows.MaxSize = 55;
                        poGD.Rows.MinSize = 35;
                        // The font size depends on the primary screen's working-area width. The
                        // screen the form is actually on is not consulted. Widths of 1366 or less
                        // get 9 point, wider screens get 12 point.
                        if (Screen.PrimaryScreen.WorkingArea.Width <= 1366)
                        {
                            poGD.Font = new Font(new FontFamily("Segoe UI Light"), 9F);
                        }
                        else
                        {
                            poGD.Font = new Font(new FontFamily("Segoe UI Light"), 12F);
                        }

                        // Starts at Rows.Fixed to skip the header rows. Only rows that exist at
                        // the time of the call are set to 55 pixels.
                        for (int i = poGD.Rows.Fixed; i < poGD.Rows.Count; i++)
                        {
                            poGD.Rows[i].Height = 55;
                        }
                        break;
                    case "ogdDataAttach":
                        if (olaStaDoc.Text == Class.cVB.oVB_GBResource.GetString("tNotApprove"))
                        {
                            // No fixed columns are taken out here, so the fractions apply to the
                            // full width. Example: a 500-pixel grid gives 75, 350 and 70, and the
                            // last column is stretched over the remaining 5.
                            poGD.Cols["otbColFileSeq"].Width = (int)((decimal)nWitdthGD * 0.15m);
                            poGD.Cols["otbColFileName"].Width = (int)((decimal)nWitdthGD * 0.70m);
                            poGD.Cols["ocmColFileDel"].Width = (int)((decimal)nWitdthGD * 0.14m);

                            poGD.Cols["ocmColFileDel"].Visible = true;

                            poGD.Cols["otbColFileSeq"].Caption = oW_Resource.GetString("tSeq");
                            poGD.Cols["otbColFileName"].Caption = oW_Resource.GetString("tFileName");
                            poGD.Cols["ocmColFileDel"].Caption = oW_Resource.GetString("tDel");

                            poGD.Cols["otbColFileSeq"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColFileName"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["ocmColFileDel"].TextAlignFixed = TextAlignEnum.CenterCenter;

                            poGD.Cols["otbColFileSeq"].TextAlign = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColFileName"].TextAlign = TextAlignEnum.LeftCenter;
                            poGD.Cols["ocmColFileDel"].TextAlign = TextAlignEnum.CenterCenter;

                            // As in the product grid, the delete cells hold images; ImageAlign
                            // centres the picture in the cell.
                            poGD.Cols["ocmColFileDel"].DataType = typeof(Image);
                            poGD.Cols["ocmColFileDel"].ImageAlign = ImageAlignEnum.CenterCenter;
                        }
                        else
                        {
                            // Sequence and file name together take the full width (0.15 + 0.85)
                            // once the delete column is hidden.
                            poGD.Cols["otbColFileSeq"].Width = (int)((decimal)nWitdthGD * 0.15m);
                            poGD.Cols["otbColFileName"].Width = (int)((decimal)nWitdthGD * 0.85m);

                            poGD.Cols["ocmColFileDel"].Visible = false;

                            poGD.Cols["otbColFileSeq"].Caption = oW_Resource.GetString("tSeq");
                            poGD.Cols["otbColFileName"].Caption = oW_Resource.GetString("tFileName");

                            poGD.Cols["otbColFileSeq"].TextAlignFixed = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColFileName"].TextAlignFixed = TextAlignEnum.CenterCenter;

                            poGD.Cols["otbColFileSeq"].TextAlign = TextAlignEnum.CenterCenter;
                            poGD.Cols["otbColFileName"].TextAlign = TextAlignEnum.LeftCenter;
                        }
                        break;
                }
            }
            catch (Exception oEx)
            {
                // Any exception, including one from a column lookup by name, stops the layout
                // part-way. Settings already applied stay in place, and the method name is
                // prefixed so the log entry shows its source.
                new Class.cLog().C_WRTxLog("wWhTax", "W_SETxColGrid : " + oEx.Message, true);
            }
        }
    }
}
