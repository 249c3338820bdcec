/*
 * Draws a sales receipt onto a System.Drawing Graphics surface, one section at a time, in the
 * order set by the header slip configuration list cVB.aoVB_CfgSlipHD. C_PRNxSlipOption maps each
 * section code to one print method. All the methods share a vertical cursor pnStartY passed by
 * ref, so each section starts below whatever the previous one drew; most rows first add 18 to the
 * cursor and then draw at the new Y. Sale data comes from the tables held on cSale and fonts come
 * from cVB.aoVB_PInvLayout. Some sections also arrange fields into rows from detail configuration
 * fetched with C_GEToGetSlipDT. Several sections return early when cVB.bVB_StaPreviewSlip is set,
 * and each print method catches and logs its own exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using TeldeVan.Class;
using TeldeVan.Models.Other;
using BarcodeLib;

namespace TeldeVan.Class
{
    public static class cSlip
    {
        /// <summary>
        /// Walks the header slip configuration in list order and calls one print method per section
        /// code from "001" to "019". Each call gets the same Graphics, string formats and ref
        /// cursor pnStartY, so reordering the configuration reorders the slip. ptDateExpire is
        /// handed only to the member section ("012") and pbTrans only to the coupon section
        /// ("017").
        /// </summary>
        public static void C_PRNxSlipOption(ref Graphics poGraphic, StringFormat poFormatFar, StringFormat poFormatCenter, ref int pnStartY, 
            int pnWidth, string ptDateExpire = "", bool pbTrans = false)
        {
            try
            {
                // Start and end trace lines pass cVB.bVB_AlwPrnLog as the third logging argument,
                // while the error path in the catch below passes true.
                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : Start.", cVB.bVB_AlwPrnLog);

                // A null or empty section list prints nothing; only the two trace lines are
                // written and pnStartY comes back unchanged.
                if (cVB.aoVB_CfgSlipHD != null && cVB.aoVB_CfgSlipHD.Count > 0)
                {
                    // A code not matched by any case below is skipped without notice. A code
                    // listed twice is printed twice, each time at the then-current cursor.
                    foreach (cmlCfgSlipHD oCfgSlip in cVB.aoVB_CfgSlipHD)
                    {
                        switch (oCfgSlip.tGshCode)
                        {
                            case "001": // Print Logo
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintLogo --> 001 Print Logo start.", cVB.bVB_AlwPrnLog);
                                C_PRNxPrintLogo(ref poGraphic, ref pnStartY, pnWidth);
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintLogo --> 001 Print Logo end.", cVB.bVB_AlwPrnLog);
                                break;
                            case "002":
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintNewLine --> 002 Print New line start.", cVB.bVB_AlwPrnLog);
                                C_PRNxPrintNewLine(ref pnStartY);
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintNewLine --> 002 Print New line end.", cVB.bVB_AlwPrnLog);
                                break;
                            case "003":
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintSlipMsgHeader --> 003 Print slip message header start.", cVB.bVB_AlwPrnLog);
                                C_PRNxPrintSlipMsgHeader(ref poGraphic, ref pnStartY, pnWidth);
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintSlipMsgHeader --> 003 Print slip message header end.", cVB.bVB_AlwPrnLog);
                                break;
                            case "004":
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintPosData --> 004 Print POS data start.", cVB.bVB_AlwPrnLog);
                                C_PRNxPrintPosData(ref poGraphic, poFormatFar, ref pnStartY, pnWidth);
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintPosData --> 004 Print POS data end.", cVB.bVB_AlwPrnLog);
                                break;
                            case "005":
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintDocNo --> 005 Print document no start.", cVB.bVB_AlwPrnLog);
                                C_PRNxPrintDocNo(ref poGraphic, poFormatFar, ref pnStartY, pnWidth);
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintDocNo --> 005 Print document no end.", cVB.bVB_AlwPrnLog);
                                break;
                            case "006":
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintItems --> 006 Print items start.", cVB.bVB_AlwPrnLog);
                                C_PRNxPrintItems(ref poGraphic, poFormatFar, poFormatCenter, ref pnStartY, pnWidth);
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintItems --> 006 Print items end.", cVB.bVB_AlwPrnLog);
                                break;
                            case "007":
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintDiscountPromotion --> 007 Print discount promotion start.", cVB.bVB_AlwPrnLog);
                                C_PRNxPrintDiscountPromotion(ref poGraphic, poFormatFar, ref pnStartY, pnWidth);
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintDiscountPromotion --> 007 Print discount promotion end.", cVB.bVB_AlwPrnLog);
                                break;
                            case "008":
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintSubTotal --> 008 Print subtotal start.", cVB.bVB_AlwPrnLog);
                                C_PRNxPrintSubTotal(ref poGraphic, poFormatFar, ref pnStartY, pnWidth);
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintSubTotal --> 008 Print subtotal end.", cVB.bVB_AlwPrnLog);
                                break;
                            case "009":
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintDiscountBill --> 009 Print discount bill start.", cVB.bVB_AlwPrnLog);
                                C_PRNxPrintDiscountBill(ref poGraphic, poFormatFar, ref pnStartY, pnWidth);
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintDiscountBill --> 009 Print discount bill end.", cVB.bVB_AlwPrnLog);
                                break;
                            case "010":
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintGrandTotal --> 010 Print grand total start.", cVB.bVB_AlwPrnLog);
                                C_PRNxPrintGrandTotal(ref poGraphic, poFormatFar, ref pnStartY, pnWidth);
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintGrandTotal --> 010 Print grand total end.", cVB.bVB_AlwPrnLog);
                                break;
                            case "011":
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintReceiveType --> 011 Print receive type start.", cVB.bVB_AlwPrnLog);
                                C_PRNxPrintReceiveType(ref poGraphic, poFormatFar, ref pnStartY, pnWidth);
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintReceiveType --> 011 Print receive type end.", cVB.bVB_AlwPrnLog);
                                break;
                            case "012":
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintMember --> 012 Print member and point start.", cVB.bVB_AlwPrnLog);
                                C_PRNxPrintMember(ref poGraphic, poFormatFar, ref pnStartY, pnWidth, ptDateExpire);
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintMember --> 012 Print member and point end.", cVB.bVB_AlwPrnLog);
                                break;
                            case "013":
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintCashier --> 013 Print cashier start.", cVB.bVB_AlwPrnLog);
                                C_PRNxPrintCashier(ref poGraphic, poFormatFar, ref pnStartY, pnWidth);
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintCashier --> 013 Print cashier end.", cVB.bVB_AlwPrnLog);
                                break;
                            case "014":
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintReferAndCopy --> 014 Print refer/copy start.", cVB.bVB_AlwPrnLog);
                                C_PRNxPrintReferAndCopy(ref poGraphic, poFormatCenter, ref pnStartY, pnWidth);
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintReferAndCopy --> 014 Print refer/copy end.", cVB.bVB_AlwPrnLog);
                                break;
                            case "015":
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintSlipMsgFooter --> 015 Print slip message footer start.", cVB.bVB_AlwPrnLog);
                                C_PRNxPrintSlipMsgFooter(ref poGraphic, poFormatCenter, ref pnStartY, pnWidth);
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintSlipMsgFooter --> 015 Print slip message footer end.", cVB.bVB_AlwPrnLog);
                                break;
                            case "016":
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintQRCodeBill --> 016 Print QR/Barcode bill start.", cVB.bVB_AlwPrnLog);
                                C_PRNxPrintQRCodeBill(ref poGraphic, poFormatCenter, ref pnStartY, pnWidth);
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintQRCodeBill --> 016 Print QR/Barcode bill end.", cVB.bVB_AlwPrnLog);
                                break;
                            case "017":
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintCoupon --> 017 Print coupon promotion start.", cVB.bVB_AlwPrnLog);
                                C_PRNxPrintCoupon(ref poGraphic, poFormatCenter, poFormatFar, ref pnStartY, pnWidth, pbTrans);
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintCoupon --> 017 Print coupon promotion end.", cVB.bVB_AlwPrnLog);
                                break;
                            case "018":
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintSpecialMessage --> 018 Print special message start.", cVB.bVB_AlwPrnLog);
                                C_PRNxPrintSpecialMessage(ref poGraphic, poFormatCenter, ref pnStartY, pnWidth);
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintSpecialMessage --> 018 Print special message end.", cVB.bVB_AlwPrnLog);
                                break;
                            case "019":
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintRound --> 019 Print round start.", cVB.bVB_AlwPrnLog);
                                C_PRNxPrintRound(ref poGraphic, poFormatFar, poFormatCenter, ref pnStartY, pnWidth);
                                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : C_PRNxPrintRound --> 019 Print round end.", cVB.bVB_AlwPrnLog);
                                break;
                        }
                    }
                }
                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : end.", cVB.bVB_AlwPrnLog);
            }
            catch (Exception oEx)
            {
                // The sections catch their own errors, so this handler only sees failures from the
                // loop itself or from the trace calls. When it fires, the sections still left in
                // the list are not printed.
                new cLog().C_WRTxLog("cSlip", "C_PRNxSlipOption : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Print Logo
        /// </summary>
        /// <param name="poGraphic"></param>
        public static void C_PRNxPrintLogo(ref Graphics poGraphic, ref int pnStartY, int pnWidth)
        {
            try
            {
                // The logo is drawn only when cVB.tVB_PathLogo names an existing file. A missing
                // file reserves no space and leaves pnStartY untouched.
                if (!string.IsNullOrEmpty(cVB.tVB_PathLogo) && File.Exists(cVB.tVB_PathLogo))
                {
                    Image oImgLogo = Image.FromFile(cVB.tVB_PathLogo);
                    // An 18-unit gap is added only when something has already been printed, so a
                    // logo placed first starts at the very top instead of one row down.
                    if (pnStartY > 0)
                    {
                        pnStartY += 18;
                    }
                    // The resize helper receives pnStartY by ref, so the cursor after this call
                    // depends on the height it gives the scaled image.
                    cSale.C_PRCxPrintPicAndResize(oImgLogo, poGraphic, pnWidth, 0, ref pnStartY);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSlip", "C_PRNxPrintLogo : " + oEx.Message, true);
            }
            finally
            {
 
            }
        }

        /// <summary>
        /// Print New Line (Separate)
        /// </summary>
        /// <param name="pnStartY"></param>
        public static void C_PRNxPrintNewLine(ref int pnStartY)
        {
            try
            {
                // A separator is 12 units, two thirds of the 18-unit text row used elsewhere, so
                // it spaces sections without taking a full row.
                pnStartY += 12;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSlip", "C_PRNxPrintLine : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Print Slip Message Header
        /// </summary>
        /// <param name="poGraphic"></param>
        /// <param name="pnStartY"></param>
        public static void C_PRNxPrintSlipMsgHeader(ref Graphics poGraphic, ref int pnStartY, int pnWidth)
        {
            cSlipMsg poSlipMsg = new cSlipMsg();
            try
            {
                // The message routine gets a cursor one row lower and returns its own cursor, from
                // which one row is then taken back. For example, with pnStartY at 100 the routine
                // starts at 118; if it returns 172, the section ends with pnStartY at 154.
                pnStartY += 18;
                pnStartY = poSlipMsg.C_GETnSlipMsg("1", poGraphic, pnWidth, pnStartY);
                pnStartY = pnStartY - 18;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSlip", "C_PRNxPrintSlipMsgHeader : " + oEx.Message, true);
            }
            finally
            {
                poSlipMsg = null;
            }
        }

        /// <summary>
        /// Print POS data
        /// </summary>
        /// <param name="poGraphic"></param>
        /// <param name="pnStartY"></param>
        public static void C_PRNxPrintPosData(ref Graphics poGraphic, StringFormat poFormatFar, ref int pnStartY, int pnWidth)
        {
            try
            {
                // Nothing is drawn, and the cursor does not move, when the sale header table is
                // missing or empty.
                if (cSale.oC_DbTblHD != null && cSale.oC_DbTblHD.Rows.Count > 0)
                {
                    pnStartY += 18;
                    // PadRight(30) pads the register number to 30 characters, so the user and
                    // terminal fields start at a fixed character offset. A register number longer
                    // than 30 is not cut and pushes them right. The whole row is one string drawn
                    // from x 0 with layout font 1.
                    poGraphic.DrawString("ID: " + cVB.tVB_PosRegNo.PadRight(30) + "USR: " + cSale.oC_DbTblHD.Rows[0].Field<string>("FTUsrCode") + " T: " + cVB.tVB_PosCode,
                        cVB.aoVB_PInvLayout[1], Brushes.Black, 0, pnStartY);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSlip", "C_PRNxPrintPosData : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Print Document No.
        /// </summary>
        /// <param name="poGraphic"></param>
        /// <param name="pnStartY"></param>
        public static void C_PRNxPrintDocNo(ref Graphics poGraphic, StringFormat poFormatFar, ref int pnStartY, int pnWidth)
        {
            try
            {
                if (cSale.oC_DbTblHD != null && cSale.oC_DbTblHD.Rows.Count > 0)
                {
                    // FDXshDocDate must be text in exactly yyyy-MM-dd HH:mm:ss and is reprinted as
                    // dd/MM/yyyy HH:mm. Any other shape makes ParseExact throw before the cursor
                    // moves, so the section is logged and skipped with pnStartY unchanged.
                    string tDocDate = DateTime.ParseExact(cSale.oC_DbTblHD.Rows[0].Field<string>("FDXshDocDate"), "yyyy-MM-dd HH:mm:ss",null).ToString("dd/MM/yyyy HH:mm");
                    
                    pnStartY += 18;
                    // Slips up to 215 units wide print the date and bill number on two rows. Wider
                    // slips put both on one row: the date from the left, and the bill number
                    // right-aligned in a rectangle as wide as the slip.
                    if (pnWidth <= 215)
                    {
                        poGraphic.DrawString(tDocDate, cVB.aoVB_PInvLayout[1], Brushes.Black, 0, pnStartY);

                        pnStartY += 18;
                        poGraphic.DrawString("BNO:" + cVB.tVB_DocNoPrn,
							cVB.aoVB_PInvLayout[1], Brushes.Black, 0, pnStartY);
                    }
                    else
                    {
                        poGraphic.DrawString(tDocDate, cVB.aoVB_PInvLayout[1], Brushes.Black, 0, pnStartY);

                        poGraphic.DrawString(" BNO:" + cVB.tVB_DocNoPrn,
							cVB.aoVB_PInvLayout[1], Brushes.Black, new RectangleF(0, pnStartY, pnWidth, 18), poFormatFar);
                    }                 
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSlip", "C_PRNxPrintDocNo : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Print Item Header (Col. Names)
        /// </summary>
        /// <param name="poGraphic"></param>
        /// <param name="pnStartY"></param>
        public static void C_PRNxPrintItems(ref Graphics poGraphic, StringFormat poFormatFar, StringFormat poFormatCenter, ref int pnStartY, int pnWidth)
        {
            // Lays out each sale line from Tables[0] of cSale.oC_DbSetPri using the "006" detail
            // configuration. Entries sharing an nLine are joined into one text row, while a total
            // and a VAT mark can be held back for fixed right-hand columns at pnWidth - 70 (60
            // wide) and pnWidth - 10 (10 wide). With pnWidth 280 the total column spans x 210 to
            // 270 and the VAT column 270 to 280. Serial numbers, set components and per-line
            // discounts and charges follow each line.
            cSP poSPFunction = new cSP();
            List<cmlCfgSlipDT> paoSlipDT = new List<cmlCfgSlipDT>();
            DataTable poDtPri = new DataTable();
            DataTable poDtPriDis = new DataTable();
            DataTable poDtPriPmt = new DataTable();

            int nI;
            string tNumber = "";
            string tText = "";
            string tPrice = "";
            string tVatType = "";
            string tNextSub = "";
            long nP = 1;
            int nCount = 0; int nCountLine = 0; int nRpaTotalLen = 0; int nRpaTotalAmtLen = 0;
            try
            {
                // With no "006" configuration (null or empty list) the method returns before
                // reading any table, so no items are printed.
                paoSlipDT = C_GEToGetSlipDT("006");
                if (paoSlipDT == null || paoSlipDT.Count <= 0) { return; }

                // Tables[0] holds the sale lines and Tables[1] the line discounts and charges. A
                // missing table index throws, and the whole item section is logged and skipped.
                poDtPri = cSale.oC_DbSetPri.Tables[0];
                poDtPriDis = cSale.oC_DbSetPri.Tables[1];

                foreach (DataRow oRow in poDtPri.Rows)
                {
                    // Per-line state is reset for each sale line. nCount counts configuration
                    // entries visited, nP is the configured line being assembled, tText the row
                    // text, and tPrice and tVatType the values waiting for the right-hand columns.
                    nCount = 0; nP = 1; tText = ""; tPrice = ""; tVatType = "";
                    
                    // When row numbers are enabled, the 1-based position of the row in the table
                    // is prefixed, such as "3." for the third row. The prefix becomes the start of
                    // the first configured line.
                    if (cVB.bVB_PrnRownum) { nI = poDtPri.Rows.IndexOf(oRow) + 1; tNumber = nI.ToString() + "."; }
                    else { tNumber = ""; }                    

                    foreach (cmlCfgSlipDT oCfg in paoSlipDT)
                    {
                        nCount++;
                        if (nCount == 1) { tText = tNumber; }
                        
                        // PdtName and TotalAmt entries record the line they sit on into
                        // nRpaTotalLen and nRpaTotalAmtLen before the line-change check below.
                        switch(oCfg.tSubCode)
                        {
                            case "PdtName":
                                nRpaTotalLen = Convert.ToInt32(oCfg.nLine);
                                break;
                            case "TotalAmt":
                                nRpaTotalAmtLen = Convert.ToInt32(oCfg.nLine);
                                break;
                        }
                        
                        // A change of nLine means the previous configured line is finished. Its
                        // text is printed through C_FNCxPrintMsgSplitLine with font 2, cut at 25
                        // characters on slips up to 215 wide and at 35 on wider ones. This relies
                        // on C_GEToGetSlipDT returning entries sorted by nLine, so each line
                        // appears as one block.
                        if (nP != oCfg.nLine)
                        {
                            if(!string.IsNullOrEmpty(tText))
                            {
                                if (nRpaTotalLen > 0 && nRpaTotalAmtLen > 0)
                                {
                                    if (nRpaTotalLen == nRpaTotalAmtLen)
                                    {
                                        if (pnWidth <= 215) { C_FNCxPrintMsgSplitLine(ref poGraphic, ref pnStartY, pnWidth, tText, 2, 25); }
                                        else { C_FNCxPrintMsgSplitLine(ref poGraphic, ref pnStartY, pnWidth, tText, 2, 35); }
                                    }
                                    else
                                    {
                                        if (pnWidth <= 215) { C_FNCxPrintMsgSplitLine(ref poGraphic, ref pnStartY, pnWidth, tText, 2, 25); }
                                        else { C_FNCxPrintMsgSplitLine(ref poGraphic, ref pnStartY, pnWidth, tText, 2, 35); }
                                    }

                                    nRpaTotalLen = 0; nRpaTotalAmtLen = 0;
                                }
                                else
                                {
                                    if (pnWidth <= 215) { C_FNCxPrintMsgSplitLine(ref poGraphic, ref pnStartY, pnWidth, tText, 2, 25); }
                                    else { C_FNCxPrintMsgSplitLine(ref poGraphic, ref pnStartY, pnWidth, tText, 2, 35); }
                                }
                            }
                            
                            // A total or VAT mark held back for a finished line is drawn in its
                            // right-hand columns here, before tPrice and tVatType are cleared.
                            if (!string.IsNullOrEmpty(tPrice)) { poGraphic.DrawString(tPrice, cVB.aoVB_PInvLayout[3], Brushes.Black, new RectangleF(pnWidth - 70, pnStartY, 60, 18), poFormatFar); }
                            if (!string.IsNullOrEmpty(tVatType)) { poGraphic.DrawString(tVatType, cVB.aoVB_PInvLayout[3], Brushes.Black, new RectangleF(pnWidth - 70 + 60, pnStartY, 10, 18), poFormatCenter); }
                            // All pending text is cleared and nP moves to the new line number, so
                            // values from one configured line do not spill into the next.
                            tText = ""; tPrice = ""; tVatType = ""; tNextSub = "";
                            nP = oCfg.nLine.Value;

                            nCountLine = 0;
                        }
                        // nCountLine counts the entries handled on the current configured line,
                        // this one included. The TotalAmt and VatType cases compare it with the
                        // number of "006" entries on the line to decide whether their value goes
                        // to a right-hand column.
                        nCountLine++;

                        // Each case appends one field to tText, separated from earlier text by a
                        // single space unless the case chooses " x ".
                        switch (oCfg.tSubCode)
                        {
                            case "PdtCode":
                                if (!string.IsNullOrEmpty(tText)) { tText = tText + " "; }
                                tText = tText + oRow.Field<string>("FTPdtCode");
                                break;
                            case "BarCode":
                                if (!string.IsNullOrEmpty(tText)) { tText = tText + " "; }
                                tText = tText + oRow.Field<string>("FTXsdBarCode");
                                break;
                            case "PdtName":
                                if (!string.IsNullOrEmpty(tText)) { tText = tText + " "; }
                                tText = tText + oRow.Field<string>("FTXsdPdtName");
                                break;
                            case "Qty":
                                // tNextSub holds the subcode handled just before this entry, so a
                                // quantity directly after a price is joined with " x " instead of
                                // a space.
                                if (!string.IsNullOrEmpty(tText))
                                {
                                    if (tNextSub == "Price") { tText = tText + " x "; }
                                    else { tText = tText + " "; }
                                }

                                // Lines with a colour name or a size name use FCXsfQty; lines with
                                // neither use FCXsdQty. The value becomes text through
                                // SP_SETtDecShwSve with cVB.nVB_DecShow decimals.
                                if (string.IsNullOrEmpty(oRow.Field<string>("FTClrName")) &&
                                    string.IsNullOrEmpty(oRow.Field<string>("FTPszName")))
                                {
                                    tText = tText + poSPFunction.SP_SETtDecShwSve(1, oRow.Field<decimal>("FCXsdQty"), cVB.nVB_DecShow);
                                }
                                else
                                {
                                    tText = tText + poSPFunction.SP_SETtDecShwSve(1, oRow.Field<decimal>("FCXsfQty"), cVB.nVB_DecShow);
                                }
                                break;
                            case "Unit":
                                if (!string.IsNullOrEmpty(tText)) { tText = tText + " "; }
                                tText = tText + oRow.Field<string>("FTPunName");
                                break;
                            case "Price":
                                // A price right after a unit or a quantity is joined with " x ".
                                // For example, entries Qty, Unit, Price on one line give text
                                // shaped like "<qty> <unit> x <price>".
                                if (!string.IsNullOrEmpty(tText))
                                {
                                    if (tNextSub == "Unit" || tNextSub == "Qty") { tText = tText + " x "; }
                                    else { tText = tText + " "; }
                                }
                                tText = tText + poSPFunction.SP_SETtDecShwSve(1, oRow.Field<decimal>("FCXsdSetPrice"), cVB.nVB_DecShow);
                                break;
                            case "TotalAmt":
                                // The amount is FCXsdAmtB4DisChg for plain lines. For lines with a
                                // colour or size name it is recomputed as FCXsfQty times
                                // FCXsdSetPrice, for example 3 × 12.50 = 37.50.
                                if (string.IsNullOrEmpty(oRow.Field<string>("FTClrName")) &&
                                    string.IsNullOrEmpty(oRow.Field<string>("FTPszName")))
                                {
                                    tPrice = poSPFunction.SP_SETtDecShwSve(1, oRow.Field<decimal>("FCXsdAmtB4DisChg"), cVB.nVB_DecShow);
                                }
                                else
                                {
                                    tPrice = poSPFunction.SP_SETtDecShwSve(1, (oRow.Field<decimal>("FCXsfQty") * oRow.Field<decimal>("FCXsdSetPrice")), cVB.nVB_DecShow);
                                }

                                // If this entry is at or past the second-to-last position of its
                                // configured line, the amount stays in tPrice for the right-hand
                                // column. With three "006" entries on the line, nCountLine 2 or
                                // more holds it back; nCountLine 1 appends it inline and clears
                                // tPrice.
                                if (nCountLine >= cVB.aoVB_CfgSlipDT.Where(oCfn => oCfn.tGshCode == "006" && oCfn.nLine == oCfg.nLine).ToList().Count - 1) { break; }

                                if (!string.IsNullOrEmpty(tText)) { tText = tText + " "; } 
                                
                                tText = tText + tPrice;
                                tPrice = "";
                                break;
                            case "VatType":
                                
                                // Only FTXsdVatType "1" produces the mark "V". Any other value,
                                // empty or null, gives no mark.
                                if (!string.IsNullOrEmpty(oRow.Field<string>("FTXsdVatType")) && oRow.Field<string>("FTXsdVatType") == "1") { tVatType = "V"; }
                                else { tVatType = ""; }                                

                                // The mark is kept for its own column only when this entry is at
                                // or past the last position on the line and the entry just before
                                // it was TotalAmt. Otherwise it is appended to the row text.
                                if (nCountLine >= cVB.aoVB_CfgSlipDT.Where(oCfn => oCfn.tGshCode == "006" && oCfn.nLine == oCfg.nLine).ToList().Count && tNextSub == "TotalAmt") { break; }

                                if (!string.IsNullOrEmpty(tText)) { tText = tText + " "; }
                                tText = tText + tVatType;
                                tVatType = "";
                                break;
                        }

                        // Holds the subcode just handled; the next entry reads it to choose its
                        // separator.
                        tNextSub = oCfg.tSubCode;
                        // After the last configuration entry, the remaining row is flushed, cut at
                        // 35 characters inside a width of pnWidth - 70 so it stays left of the
                        // total column. Any held-back total and VAT mark are drawn on that same
                        // row.
                        if (nCount == paoSlipDT.Count)
                        {
                            if (!string.IsNullOrEmpty(tText)) 
                            {
								C_FNCxPrintMsgSplitLine(ref poGraphic, ref pnStartY, pnWidth - 70, tText, 2, 35);
							}
                            if (!string.IsNullOrEmpty(tPrice))
                            {
                                poGraphic.DrawString(tPrice, cVB.aoVB_PInvLayout[3], Brushes.Black, new RectangleF(pnWidth - 70, pnStartY, 60, 18), poFormatFar); 
                            }
                            if (!string.IsNullOrEmpty(tVatType))
                            {
                                poGraphic.DrawString(tVatType, cVB.aoVB_PInvLayout[3], Brushes.Black, new RectangleF(pnWidth - 70 + 60, pnStartY, 10, 18), poFormatCenter); 
                            }
                        }
                    }

                    // With cVB.nVB_StaSumPrn at 1, extra rows are matched by product code,
                    // barcode, set price and product status. Any other value matches them by the
                    // line's sequence number FNXsdSeqNo.
                    if (cVB.nVB_StaSumPrn == 1)
                    {
                        if (cVB.nVB_PrnSNPdt == 1)
                        {
                            tText = "";
                            
                            if (cSale.oC_DbTblSalDTSN != null && cSale.oC_DbTblSalDTSN.Rows.Count > 0)
                            {
								// Serial rows are found with a DataTable.Select filter built from
								// the line's values, each quoted; the set price is compared
								// through its ToString text. Each match adds one indented "SN" row
								// 18 units lower.
								foreach (DataRow dr in cSale.oC_DbTblSalDTSN.Select("FTPdtCode = '" + oRow.Field<string>("FTPdtCode") + "' AND FTXsdBarCode = '" + oRow.Field<string>("FTXsdBarCode")
									+ "' AND FCXsdSetPrice = '" + oRow.Field<decimal>("FCXsdSetPrice").ToString() + "' AND FTXsdStaPdt = '" + oRow.Field<string>("FTXsdStaPdt") + "'"))
                                { 
                                    pnStartY += 18; 
                                    tText = "  SN : " + dr.Field<string>("FTPdtSerial");
                                    poGraphic.DrawString(tText, cVB.aoVB_PInvLayout[2], Brushes.Black, new RectangleF(0, pnStartY, pnWidth, 18));
                                }
                            }
                        }

                        if (cSale.oC_DbTblDTSet != null && cSale.oC_DbTblDTSet.Rows.Count > 0)
                        {
                            tText = "";

                            // Set components are matched on tDTPdtCode. Each prints an indented
                            // row with its quantity in brackets, then its code and name passed
                            // through cPrint.C_GETxPdtLeft with lengths 15 and 30. The row is
                            // drawn within pnWidth - 70 so the total column stays clear.
                            DataRow[] oSetPdt = cSale.oC_DbTblDTSet.Select("tDTPdtCode='" + oRow.Field<string>("FTPdtCode") + "'");
                            if (oSetPdt != null && oSetPdt.Length > 0)
                            {
                                foreach (DataRow dr in oSetPdt.CopyToDataTable().Rows)
                                {
                                    pnStartY += 18;
                                    tText = "   (" + poSPFunction.SP_SETtDecShwSve(1, dr.Field<decimal>("FCXsdQtySet"), cVB.nVB_DecShow) + ") " + cPrint.C_GETxPdtLeft(dr.Field<string>("tSetPdtCode"), 15) + " " + cPrint.C_GETxPdtLeft(dr.Field<string>("FTXsdPdtName"), 30);
                                    poGraphic.DrawString(tText, cVB.aoVB_PInvLayout[2], Brushes.Black, new RectangleF(0, pnStartY, pnWidth - 70, 18));
                                }
                            }
                        }

                        // Discount rows are applied to a running amount that starts at the line's
                        // FCXsdAmtB4DisChg. After each row the running amount, not the discount
                        // itself, is printed in the total column. For a line of 100 with a
                        // discount of 10 and then a charge of 5, the rows show 90 and 95.
                        if (poDtPriDis != null && poDtPriDis.Rows.Count > 0)
                        {
							decimal cPdtAmt = oRow.Field<decimal>("FCXsdAmtB4DisChg");
							string tDisText = "";
							foreach (DataRow drDis in poDtPriDis.Rows)
							{
							    // A discount row belongs to this line when barcode, set price and
							    // product status all match, so two lines equal in those three
							    // fields both print the same discount rows.
							    if (drDis.Field<string>("FTXsdBarCode") == oRow.Field<string>("FTXsdBarCode") &&
							        drDis.Field<decimal>("FCXsdSetPrice") == oRow.Field<decimal>("FCXsdSetPrice") &&
							        drDis.Field<string>("FTXsdStaPdt") == oRow.Field<string>("FTXsdStaPdt"))
							    {
							        pnStartY += 18;

							        // Types "1" and "2" are discounts and lower the running
							        // amount; types "3" and "4" are charges and raise it. On a
							        // line with negative FCXsdQty the direction is reversed. Types
							        // "2" and "4" also show the value in brackets, negated for the
							        // discount. Any other type has already moved the cursor but
							        // draws nothing.
							        switch (drDis.Field<string>("FTXddDisChgType"))
							        {
							            case "1":
							                poGraphic.DrawString("  " + cVB.oVB_GBResource.GetString("tDis") + "  -" + drDis["FTXddDisChgTxt"].ToString(), cVB.aoVB_PInvLayout[2], Brushes.Black, 0, pnStartY);
							                if (oRow.Field<decimal>("FCXsdQty") < 0)
							                {
							                    cPdtAmt += drDis.Field<decimal>("FCXddValue");
							                    tDisText = poSPFunction.SP_SETtDecShwSve(1, cPdtAmt, cVB.nVB_DecShow);
							                }
							                else
							                {
							                    cPdtAmt -= drDis.Field<decimal>("FCXddValue");
							                    tDisText = poSPFunction.SP_SETtDecShwSve(1, cPdtAmt, cVB.nVB_DecShow);
							                }
							                poGraphic.DrawString(tDisText, cVB.aoVB_PInvLayout[3], Brushes.Black, new RectangleF(pnWidth - 70, pnStartY, 60, 18), poFormatFar);
							                break;

							            case "2":
							                poGraphic.DrawString("  " + cVB.oVB_GBResource.GetString("tDis") + "  " + drDis["FTXddDisChgTxt"].ToString() +
							                    " (" + poSPFunction.SP_SETtDecShwSve(1, Convert.ToDecimal(drDis["FCXddValue"]) * -1, cVB.nVB_DecShow) + ")",
							                    cVB.aoVB_PInvLayout[2], Brushes.Black, 0, pnStartY);
							                if (oRow.Field<decimal>("FCXsdQty") < 0)
							                {
							                    cPdtAmt += drDis.Field<decimal>("FCXddValue");
							                    tDisText = poSPFunction.SP_SETtDecShwSve(1, cPdtAmt, cVB.nVB_DecShow);
							                }
							                else
							                {
							                    cPdtAmt -= drDis.Field<decimal>("FCXddValue");
							                    tDisText = poSPFunction.SP_SETtDecShwSve(1, cPdtAmt, cVB.nVB_DecShow);
							                }
							                poGraphic.DrawString(tDisText, cVB.aoVB_PInvLayout[3], Brushes.Black, new RectangleF(pnWidth - 70, pnStartY, 60, 18), poFormatFar);
							                break;

							            case "3":
							                poGraphic.DrawString("  " + cVB.oVB_GBResource.GetString("tChg") + "  " + drDis["FTXddDisChgTxt"].ToString(), cVB.aoVB_PInvLayout[2], Brushes.Black, 0, pnStartY);
							                if (oRow.Field<decimal>("FCXsdQty") < 0)
							                {
							                    cPdtAmt -= drDis.Field<decimal>("FCXddValue");
							                    tDisText = poSPFunction.SP_SETtDecShwSve(1, cPdtAmt, cVB.nVB_DecShow);
							                }
							                else
							                {
							                    cPdtAmt += drDis.Field<decimal>("FCXddValue");
							                    tDisText = poSPFunction.SP_SETtDecShwSve(1, cPdtAmt, cVB.nVB_DecShow);
							                }
							                poGraphic.DrawString(tDisText, cVB.aoVB_PInvLayout[3], Brushes.Black, new RectangleF(pnWidth - 70, pnStartY, 60, 18), poFormatFar);
							                break;

							            case "4":
							                poGraphic.DrawString("  " + cVB.oVB_GBResource.GetString("tChg") + "  " + drDis["FTXddDisChgTxt"].ToString() +
							                    " (" + poSPFunction.SP_SETtDecShwSve(1, Convert.ToDecimal(drDis["FCXddValue"]), cVB.nVB_DecShow) + ")",
							                    cVB.aoVB_PInvLayout[2], Brushes.Black, 0, pnStartY);
							                if (oRow.Field<decimal>("FCXsdQty") < 0)
							                {
							                    cPdtAmt -= drDis.Field<decimal>("FCXddValue");
							                    tDisText = poSPFunction.SP_SETtDecShwSve(1, cPdtAmt, cVB.nVB_DecShow);
							                }
							                else
							                {
							                    cPdtAmt += drDis.Field<decimal>("FCXddValue");
							                    tDisText = poSPFunction.SP_SETtDecShwSve(1, cPdtAmt, cVB.nVB_DecShow);
							                }
							                poGraphic.DrawString(tDisText, cVB.aoVB_PInvLayout[3], Brushes.Black, new RectangleF(pnWidth - 70, pnStartY, 60, 18), poFormatFar);
							                break;
							        }
							    }
							}
						}
                    }
                    else
                    {
                        // Here extra rows are tied to the sale line by FNXsdSeqNo, so serials and
                        // discounts attach only to the line they were recorded against; set
                        // components are still matched by product code.
                        if (cVB.nVB_PrnSNPdt == 1)
                        {
                            tText = "";
                            if (cSale.oC_DbTblSalDTSN != null && cSale.oC_DbTblSalDTSN.Rows.Count > 0)
                            {
                                foreach (DataRow dr in cSale.oC_DbTblSalDTSN.Rows)
                                {
                                    // Serials are scanned row by row rather than filtered,
                                    // comparing the integer FNXsdSeqNo of each serial row with
                                    // this line's.
                                    if (dr.Field<int>("FNXsdSeqNo") == Convert.ToInt32(oRow.Field<int>("FNXsdSeqNo")))
                                    {
                                        pnStartY += 18;
                                        tText = "  SN : " + dr.Field<string>("FTPdtSerial");
                                        poGraphic.DrawString(tText, cVB.aoVB_PInvLayout[2], Brushes.Black, new RectangleF(0, pnStartY, pnWidth, 18));
                                    }
                                }
                            }
                        }

						if (cSale.oC_DbTblDTSet != null && cSale.oC_DbTblDTSet.Rows.Count > 0)
						{
                            tText = "";

							DataRow[] oSetPdt = cSale.oC_DbTblDTSet.Select("tDTPdtCode='" + oRow.Field<string>("FTPdtCode") + "'");
							if (oSetPdt != null && oSetPdt.Length > 0)
							{
								foreach (DataRow dr in oSetPdt.CopyToDataTable().Rows)
								{
                                    pnStartY += 18;
                                    tText = "   (" + poSPFunction.SP_SETtDecShwSve(1,dr.Field<decimal>("FCXsdQtySet"), cVB.nVB_DecShow) + ") " + cPrint.C_GETxPdtLeft(dr.Field<string>("tSetPdtCode"), 15) + " " + cPrint.C_GETxPdtLeft(dr.Field<string>("FTXsdPdtName"), 30);
									poGraphic.DrawString(tText, cVB.aoVB_PInvLayout[2], Brushes.Black, new RectangleF(0, pnStartY, pnWidth - 70, 18));
								}
							}
						}

                        // Discounts here accumulate in cDisTotal, and each printed value is that
                        // row's own FCXddNet less the total so far (plus it, for a negative
                        // quantity). A first discount row with FCXddNet 100 and value 10 prints
                        // 90.
                        if (poDtPriDis != null && poDtPriDis.Rows.Count > 0)
                        {
							decimal cPdtAmt = oRow.Field<decimal>("FCXsdAmtB4DisChg");
							decimal cDisTotal = 0;
							string tDisText = "";
							// Select with the sequence number written unquoted fetches only the
							// discount rows recorded for this line.
							foreach (DataRow drDis in poDtPriDis.Select("FNXsdSeqNo = " + oRow.Field<int>("FNXsdSeqNo")))
							{
								pnStartY += 18;

								switch (drDis.Field<string>("FTXddDisChgType"))
								{
									case "1":
									case "2":
										poGraphic.DrawString("  " + cVB.oVB_GBResource.GetString("tDis") + " (" + drDis.Field<string>("FTXddDisChgTxt") + ")", cVB.aoVB_PInvLayout[2], Brushes.Black, 0, pnStartY);
										if (oRow.Field<decimal>("FCXsdQty") < 0)
										{
											cDisTotal += drDis.Field<decimal>("FCXddValue");
											cPdtAmt = drDis.Field<decimal>("FCXddNet") + cDisTotal;
											tDisText = poSPFunction.SP_SETtDecShwSve(1, cPdtAmt, cVB.nVB_DecShow);
										}
										else
										{
											cDisTotal += drDis.Field<decimal>("FCXddValue");
											cPdtAmt = drDis.Field<decimal>("FCXddNet") - cDisTotal;
											tDisText = poSPFunction.SP_SETtDecShwSve(1, cPdtAmt, cVB.nVB_DecShow);
										}
										poGraphic.DrawString(tDisText, cVB.aoVB_PInvLayout[3], Brushes.Black, new RectangleF(pnWidth - 70, pnStartY, 60, 18), poFormatFar);
										break;

									case "3":
									case "4":
										poGraphic.DrawString("  " + cVB.oVB_GBResource.GetString("tChg") + " (" + drDis.Field<string>("FTXddDisChgTxt") + ")", cVB.aoVB_PInvLayout[2], Brushes.Black, 0, pnStartY);
										if (oRow.Field<decimal>("FCXsdQty") < 0)
										{
											// Charges lower cDisTotal, so for a positive quantity
											// they raise the printed amount. A first charge of 5
											// on a row with FCXddNet 100 makes cDisTotal -5 and
											// prints 105.
											cDisTotal -= drDis.Field<decimal>("FCXddValue");
											cPdtAmt = drDis.Field<decimal>("FCXddNet") + cDisTotal;
											tDisText = poSPFunction.SP_SETtDecShwSve(1, cPdtAmt, cVB.nVB_DecShow);
										}
										else
										{
											cDisTotal -= drDis.Field<decimal>("FCXddValue");
											cPdtAmt = drDis.Field<decimal>("FCXddNet") - cDisTotal;
											tDisText = poSPFunction.SP_SETtDecShwSve(1, cPdtAmt, cVB.nVB_DecShow);
										}
										poGraphic.DrawString(tDisText, cVB.aoVB_PInvLayout[3], Brushes.Black, new RectangleF(pnWidth - 70, pnStartY, 60, 18), poFormatFar);
										break;
								}
							}
						}
                    }
                                        
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSlip", "C_PRNxPrintDocNo : " + oEx.Message, true);
            }
            finally
            {
                paoSlipDT = null;
                poSPFunction = null;
                poDtPri = null;
                poDtPriDis = null;
                poDtPriPmt = null;
            }
        }

        /// <summary>
        /// Print Discout Promotion
        /// </summary>
        /// <param name="poGraphic"></param>
        /// <param name="pnStartY"></param>
        public static void C_PRNxPrintDiscountPromotion(ref Graphics poGraphic, StringFormat poFormatFar, ref int pnStartY, int pnWidth)
        {
            cSP poSPFunction = new cSP();
            DataTable poDtPri = new DataTable();
            string tDisCounntPmt = "";
            try
            {
                // Bill-level promotions come from Tables[2]; if the set has fewer than three
                // tables the index throws and the section is logged and skipped. The layout
                // follows cVB.tVB_FmtPntSlip: "001" and "003" are handled, and any other value
                // prints nothing.
                if (cSale.oC_DbSetPri.Tables[2] != null)
                {
                    poDtPri = cSale.oC_DbSetPri.Tables[2];

                    switch (cVB.tVB_FmtPntSlip)
                    {
                        case "001":
                            if (poDtPri != null && poDtPri.Rows.Count > 0)
                            {
                                foreach (DataRow oRowPmt in poDtPri.Rows)
                                {
                                    pnStartY += 18;
                                    // A negative FCXpdDis is labelled with the charge text and any
                                    // other value with the discount text. The label is limited to
                                    // pnWidth - 100. The amount column shows the value negated, so
                                    // a discount of 20 prints as -20 and a charge stored as -5
                                    // prints as 5.
                                    if (oRowPmt.Field<decimal>("FCXpdDis") < 0)
                                    {
                                        poGraphic.DrawString("  " + cVB.oVB_GBResource.GetString("tChg") + " " + oRowPmt.Field<string>("FTPmdGrpName"), cVB.aoVB_PInvLayout[2], Brushes.Black, new RectangleF(0, pnStartY, pnWidth - 100, 18));
                                    }
                                    else
                                    {
                                        poGraphic.DrawString("  " + cVB.oVB_GBResource.GetString("tDis") + " " + oRowPmt.Field<string>("FTPmdGrpName"), cVB.aoVB_PInvLayout[2], Brushes.Black, new RectangleF(0, pnStartY, pnWidth - 100, 18));
                                    }
                                    tDisCounntPmt = poSPFunction.SP_SETtDecShwSve(1, oRowPmt.Field<decimal>("FCXpdDis") * -1, cVB.nVB_DecShow);
                                    poGraphic.DrawString(tDisCounntPmt, cVB.aoVB_PInvLayout[3], Brushes.Black, new RectangleF(pnWidth - 70, pnStartY, 60, 18), poFormatFar);
                                }
                            }
                            break;

                        case "003":
                            if (poDtPri != null && poDtPri.Rows.Count > 0)
                            {
                                // Format "003" leaves a 30-unit gap before the first promotion and
                                // 18 between the rest, prefixing each label with "*". nDisPmt only
                                // tells the first row apart.
                                pnStartY += 30;
                                int nDisPmt = 1;
                                foreach (DataRow oRowPmt in poDtPri.Rows)
                                {
                                    if (nDisPmt != 1) { pnStartY = pnStartY + 18; }
                                    nDisPmt++;

                                    if (Convert.ToDecimal(oRowPmt["FCXpdDis"]) < Convert.ToDecimal(0))
                                    {
                                        poGraphic.DrawString("*" + cVB.oVB_GBResource.GetString("tChg") + " " + oRowPmt.Field<string>("FTPmdGrpName"),
                                            cVB.aoVB_PInvLayout[2], Brushes.Black, new RectangleF(0, pnStartY, pnWidth - 100, 18));
                                    }
                                    else
                                    {
                                        poGraphic.DrawString("*" + cVB.oVB_GBResource.GetString("tDis") + " " + oRowPmt.Field<string>("FTPmdGrpName"),
                                            cVB.aoVB_PInvLayout[2], Brushes.Black, new RectangleF(0, pnStartY, pnWidth - 100, 18));
                                    }
                                    tDisCounntPmt = poSPFunction.SP_SETtDecShwSve(1, oRowPmt.Field<decimal>("FCXpdDis") * -1, cVB.nVB_DecShow);
                                    poGraphic.DrawString(tDisCounntPmt, cVB.aoVB_PInvLayout[3],
                                        Brushes.Black, new RectangleF(pnWidth - 70, pnStartY, 60, 18), poFormatFar);
                                }
                            }
                            else
                            {
                                // With no promotion rows, format "003" still advances 12 units,
                                // the same as a separator.
                                pnStartY += 12;
                            }
                            break;
                    }                    
                }                
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSlip", "C_PRNxPrintDiscountPromotion : " + oEx.Message, true);
            }
            finally
            {
                poSPFunction = null;
                poDtPri = null;
            }
        }

        /// <summary>
        /// Print Sub total & Item Count
        /// </summary>
        /// <param name="poGraphic"></param>
        /// <param name="pnStartY"></param>
        public static void C_PRNxPrintSubTotal(ref Graphics poGraphic, StringFormat poFormatFar, ref int pnStartY, int pnWidth)
        {
            string tSubTotal = "";
            cSP poSPFunction = new cSP();
            try
            {
                // The subtotal text is FCXshTotal when a header row exists, and zero otherwise.
                if (cSale.oC_DbTblHD != null && cSale.oC_DbTblHD.Rows.Count > 0)
                {
                    tSubTotal = poSPFunction.SP_SETtDecShwSve(1, Convert.ToDecimal(cSale.oC_DbTblHD.Rows[0].Field<decimal>("FCXshTotal")), cVB.nVB_DecShow);
                }
                else { tSubTotal = poSPFunction.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow); }

                pnStartY += 18;
                // The label shows the number of sale lines in Tables[0] and the quantity from the
                // first row of cSale.oC_DbTblQty. If either table is missing or empty, this line
                // throws and the section is logged.
                poGraphic.DrawString(cVB.oVB_GBResource.GetString("tSlpSubTotal") + " ( " + cSale.oC_DbSetPri.Tables[0].Rows.Count.ToString() + " " + cVB.oVB_GBResource.GetString("tSlipItems") + " " + poSPFunction.SP_SETtDecShwSve(1, Convert.ToDecimal(cSale.oC_DbTblQty.Rows[0]["FCXsdQty"]), cVB.nVB_DecShow) + " " +cVB.oVB_GBResource.GetString("tSlipItem") + " )",
                    cVB.aoVB_PInvLayout[4], Brushes.Black, 0, pnStartY);

                // Amounts on total rows are right-aligned in a rectangle that starts at x 140 and
                // is pnWidth - 150 wide, so they end 10 units before the slip edge. With pnWidth
                // 280 they end at 270, in line with the item total column.
                poGraphic.DrawString(tSubTotal, cVB.aoVB_PInvLayout[5],
                    Brushes.Black, new RectangleF(140, pnStartY, pnWidth - 150, 18), poFormatFar);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSlip", "C_PRNxPrintSubTotal : " + oEx.Message, true);
            }
            finally
            {
                poSPFunction = null;
            }
        }

        /// <summary>
        /// Print Discount bill
        /// </summary>
        /// <param name="poGraphic"></param>
        /// <param name="pnStartY"></param>
        public static void C_PRNxPrintDiscountBill(ref Graphics poGraphic, StringFormat poFormatFar, ref int pnStartY, int pnWidth)
        {
            StringBuilder poSQL = new StringBuilder();
            cDatabase poDB = new cDatabase();
            cSP poSPFunction = new cSP();
            string tDisCountTxt = "";
            string tBathPaper = ""; //กระดาษรีดถอด
            string tBathProd = ""; //สินค้า
            string tDtAmt = "";
            string tIsPaper = "";
            try
            {
                // The label texts follow cVB.tVB_FmtPntSlip: "001" and "002" use separate texts
                // for the two redemption kinds, and "003" uses one text for both. Any other format
                // leaves the labels empty while the amounts still print.
                switch (cVB.tVB_FmtPntSlip)
                {
                    case "001":
                    case "002":
                        tDisCountTxt = cVB.oVB_GBResource.GetString("tDis");
                        tBathPaper = cVB.oVB_GBResource.GetString("tRdDis");
                        tBathProd = cVB.oVB_GBResource.GetString("tRdPdt");
                        break;
                    case "003":
                        tDisCountTxt = cVB.oVB_GBResource.GetString("tDisBill");
                        tBathPaper = cVB.oVB_GBResource.GetString("tRdDisBill");
                        tBathProd = tBathPaper;
                        break;
                }

                // Nothing is printed unless the header shows a bill discount, charge or rounding.
                // The first header row must exist, since Rows[0] throws on an empty table and the
                // section is then logged and skipped.
                if (cSale.oC_DbTblHD.Rows[0].Field<decimal>("FCXshDis") != 0 ||
                    cSale.oC_DbTblHD.Rows[0].Field<decimal>("FCXshChg") != 0 ||
                    cSale.oC_DbTblHD.Rows[0].Field<decimal>("FCXshRnd") != 0)
                {
                    if (cSale.oC_DbTblHDDis.Rows.Count > 0)
                    {
                        foreach (DataRow oRow in cSale.oC_DbTblHDDis.Rows)
                        {
                            // Rows without FTXhdRefCode print by type. Types "1" and "2" use the
                            // discount label and a negated amount; types "3" and "4" use the
                            // charge text with "+" before FTXhdDisChgTxt and a positive amount.
                            if (string.IsNullOrEmpty(oRow.Field<string>("FTXhdRefCode")))
                            {
                                if (oRow.Field<string>("FTXhdDisChgType") == "1" || oRow.Field<string>("FTXhdDisChgType") == "2")
                                {
                                    pnStartY += 18;
                                    poGraphic.DrawString(tDisCountTxt + " (" + oRow.Field<string>("FTXhdDisChgTxt") + ")", cVB.aoVB_PInvLayout[4], Brushes.Black, 0, pnStartY);
                                    tDtAmt = poSPFunction.SP_SETtDecShwSve(1, Convert.ToDecimal(oRow.Field<decimal>("FCXhdAmt")) * -1, cVB.nVB_DecShow);
                                    poGraphic.DrawString(tDtAmt, cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(140, pnStartY, pnWidth - 150, 18), poFormatFar);
                                }
                                if (oRow.Field<string>("FTXhdDisChgType") == "3" || oRow.Field<string>("FTXhdDisChgType") == "4")
                                {
                                    pnStartY += 18;
                                    poGraphic.DrawString(cVB.oVB_GBResource.GetString("tChg") + " (+" + oRow.Field<string>("FTXhdDisChgTxt") + ")", cVB.aoVB_PInvLayout[4], Brushes.Black, 0, pnStartY);
                                    tDtAmt = poSPFunction.SP_SETtDecShwSve(1, Convert.ToDecimal(oRow.Field<decimal>("FCXhdAmt")), cVB.nVB_DecShow);
                                    poGraphic.DrawString(tDtAmt, cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(140, pnStartY, pnWidth - 150, 18), poFormatFar);
                                }
                            }
                            else
                            {
                                // Rows with a reference code print only for type "1". The table
                                // named by cSale.tC_TblSalRD is queried for that reference's
                                // FTRdhDocType to pick the label, with each value passed through
                                // C_SETtSqlText.
                                if (oRow.Field<string>("FTXhdDisChgType") == "1")
                                {
                                    poSQL.Clear();
                                    poSQL.AppendLine("SELECT TOP 1 FTRdhDocType FROM " + cSale.tC_TblSalRD + " WITH(NOLOCK)");
                                    poSQL.AppendLine("WHERE FTBchCode = '" + C_SETtSqlText(cVB.tVB_BchCode) + "'");
                                    poSQL.AppendLine("AND FTXshDocNo = '" + C_SETtSqlText(cVB.tVB_DocNoPrn) +"'");
                                    poSQL.AppendLine("AND FTXrdRefCode = '" + C_SETtSqlText(oRow.Field<string>("FTXhdRefCode")) + "'");
                                    tIsPaper = poDB.C_GEToDataQuery<string>(poSQL.ToString());

                                    pnStartY += 18;
                                    // A document type of "1" takes tBathProd, and any other result
                                    // takes tBathPaper. Under format "003" both hold the same
                                    // text.
                                    if (tIsPaper == "1") //เป็นกระดาษถอด
                                    {
                                        poGraphic.DrawString(tBathProd + "(" + oRow.Field<string>("FTXhdDisChgTxt") + ")", cVB.aoVB_PInvLayout[4], Brushes.Black, 0, pnStartY);
                                    }
                                    else
                                    {
                                        poGraphic.DrawString(tBathPaper + "(" + oRow.Field<string>("FTXhdDisChgTxt") + ")", cVB.aoVB_PInvLayout[4], Brushes.Black, 0, pnStartY);
                                    }
                                    tDtAmt = poSPFunction.SP_SETtDecShwSve(1,Convert.ToDecimal(oRow.Field<decimal>("FCXhdAmt")) * -1, cVB.nVB_DecShow);
                                    poGraphic.DrawString(tDtAmt, cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(140, pnStartY, pnWidth - 150, 18), poFormatFar);
                                }
                            }

                            //Coupon Dis
                            if (oRow.Field<string>("FTXhdDisChgType") == "5")
                            {
                                // Types "5" and "6" print whether or not a reference code is set:
                                // "5" with a negated amount and "6" with the amount as stored.
                                pnStartY += 18;
                                poGraphic.DrawString(cVB.oVB_GBResource.GetString("tSolvenixDis") + "(" + oRow.Field<string>("FTXhdDisChgTxt") + ")", cVB.aoVB_PInvLayout[4], Brushes.Black, 0, pnStartY);
                                tDtAmt = poSPFunction.SP_SETtDecShwSve(1, Convert.ToDecimal(oRow.Field<decimal>("FCXhdAmt")) * -1, cVB.nVB_DecShow);
                                poGraphic.DrawString(tDtAmt, cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(140, pnStartY, pnWidth - 150, 18), poFormatFar);
                            }
                            //Coupon RD
                            if (oRow.Field<string>("FTXhdDisChgType") == "6")
                            {
                                pnStartY += 18;
                                poGraphic.DrawString(cVB.oVB_GBResource.GetString("tSolvenixRd") + "(" + oRow.Field<string>("FTXhdDisChgTxt") + ")", cVB.aoVB_PInvLayout[4], Brushes.Black, 0, pnStartY);
                                tDtAmt = poSPFunction.SP_SETtDecShwSve(1, Convert.ToDecimal(oRow.Field<decimal>("FCXhdAmt")), cVB.nVB_DecShow);
                                poGraphic.DrawString(tDtAmt, cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(140, pnStartY, pnWidth - 150, 18), poFormatFar);
                            }
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSlip", "C_PRNxPrintDiscountBill : " + oEx.Message, true);
            }
            finally
            {                
                poSQL = null;
                poDB = null;
                poSPFunction = null;
            }
        }

        /// <summary>
        /// Print Grand Total
        /// </summary>
        /// <param name="poGraphic"></param>
        /// <param name="pnStartY"></param>
        public static void C_PRNxPrintGrandTotal(ref Graphics poGraphic, StringFormat poFormatFar, ref int pnStartY, int pnWidth)
        {
            cSP poSPFunction = new cSP();
            string tAmtNetGB = "";
            List<cmlCfgSlipDT> paoSlipDT = new List<cmlCfgSlipDT>();
            string tVat = "";
            long nP = 1;
            decimal cVatAmt = 0;
            decimal cVatRate = 0;
            decimal cVatAbleAmt = 0;
            decimal cVatShow = 0;
            int nCount = 0;
            try
            {
                // The grand total row is drawn even in preview. An empty header table throws here,
                // and nothing of the section is printed.
                tAmtNetGB = poSPFunction.SP_SETtDecShwSve(1, Convert.ToDecimal(cSale.oC_DbTblHD.Rows[0].Field<decimal>("FCXshGrand")), cVB.nVB_DecShow);
                pnStartY += 18;
                poGraphic.DrawString(cVB.oVB_GBResource.GetString("tSlpTotal") + "(" + cVB.oVB_GBResource.GetString("tSlpVatIncluded") + ")",
                    cVB.aoVB_PInvLayout[4], Brushes.Black, 0, pnStartY);
                poGraphic.DrawString(tAmtNetGB, cVB.aoVB_PInvLayout[5],
                    Brushes.Black, new RectangleF(140, pnStartY, pnWidth - 150, 18), poFormatFar);

                // In preview only the grand total row is printed; the VAT rows from the "010"
                // configuration are skipped.
                if (cVB.bVB_StaPreviewSlip) { return; }

                paoSlipDT = C_GEToGetSlipDT("010");
                if (paoSlipDT == null || paoSlipDT.Count <= 0) { return; }

                nCount = 0; nP = 1; tVat = "";
                foreach (cmlCfgSlipDT oCfg in paoSlipDT)
                {
                    nCount++;
                    // Entries are grouped by nLine as in the item section: a change of line prints
                    // the text gathered so far, cut at 35 characters with font 2, and starts a new
                    // row.
                    if (nP != oCfg.nLine)
                    {
                        if (!string.IsNullOrEmpty(tVat))
                        {
                            C_FNCxPrintMsgSplitLine(ref poGraphic, ref pnStartY, pnWidth, tVat, 2, 35);
                        }

                        tVat = ""; nP = oCfg.nLine.Value;
                    }

                    // The VAT figures are reset for every entry, so the Vat and Vatable cases each
                    // start from zero and do not see each other's results.
                    cVatRate = 0; cVatAmt = 0; cVatAbleAmt = 0; cVatShow = 0;
                    switch (oCfg.tSubCode)
                    {
                        case "Vat":
                            if (!string.IsNullOrEmpty(tVat)) { tVat = tVat + " "; }
                            cVatAmt = cSale.oC_DbTblHD.Rows[0].Field<decimal>("FCXshVat");
                            // The VAT text passes FCXshVat, a zero base, a zero rate and mode 1 to
                            // SP_SETtShw2DigitVatByDiff, and prints its result converted back to a
                            // decimal.
                            cVatAbleAmt = Convert.ToDecimal(poSPFunction.SP_SETtShw2DigitVatByDiff(cVatAmt, cVatAbleAmt, cVatRate, 1));
                            tVat = tVat + cVB.oVB_GBResource.GetString("tSlpVat") + " : "
                                + poSPFunction.SP_SETtDecShwSve(1, cVatAbleAmt, cVB.nVB_DecShow);
                            break;
                        case "Vatable":
                            if (!string.IsNullOrEmpty(tVat)) { tVat = tVat + " "; }
                            cVatAmt = cSale.oC_DbTblHD.Rows[0].Field<decimal>("FCXshGrand");
							// cVatShow is the VAT after display formatting, parsed back to a
							// decimal, so the subtraction below uses the printed figure rather
							// than the stored one.
							cVatShow = Convert.ToDecimal(poSPFunction.SP_SETtDecShwSve(1, cSale.oC_DbTblHD.Rows[0].Field<decimal>("FCXshVat"), cVB.nVB_DecShow));
							// With cVB.tVB_VATInOrEx "1" the vatable amount is the grand total
							// less the displayed VAT, for example 107 - 7 = 100. With any other
							// value it is the whole grand total. Either result then goes through
							// SP_SETtShw2DigitVatByDiff with mode 2.
							if (cVB.tVB_VATInOrEx == "1") { cVatAbleAmt = cVatAmt - cVatShow; }
							else { cVatAbleAmt = cVatAmt; }
							cVatAbleAmt = Convert.ToDecimal(poSPFunction.SP_SETtShw2DigitVatByDiff(cVatAmt, cVatAbleAmt, cVatRate, 2));

                            tVat = tVat + cVB.oVB_GBResource.GetString("tSlpVatable") + " : "
                                + poSPFunction.SP_SETtDecShwSve(1, cVatAbleAmt, cVB.nVB_DecShow);
                            break;
                    }

                    // The last entry flushes the remaining text using pnWidth itself as the cut
                    // length. With pnWidth 280, any text up to 280 characters stays on one row.
                    if (nCount == paoSlipDT.Count) { if (!string.IsNullOrEmpty(tVat)) { C_FNCxPrintMsgSplitLine(ref poGraphic, ref pnStartY, pnWidth, tVat, 2, pnWidth); } }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSlip", "C_PRNxPrintGrandTotal : " + oEx.Message, true);
            }
            finally
            {               
                poSPFunction = null;
                paoSlipDT = null;
            }
        }

        /// <summary>
        /// Print Receive type
        /// </summary>
        /// <param name="poGraphic"></param>
        /// <param name="pnStartY"></param>
        public static void C_PRNxPrintReceiveType(ref Graphics poGraphic, StringFormat poFormatFar, ref int pnStartY, int pnWidth)
        {           
            cSP poSPFunction = new cSP();
            string tAmt = "";
            string tIso = ""; string tAmtCal = "";
            int i = 0;
            try
            {
                // Payments are not printed in preview.
                if (cVB.bVB_StaPreviewSlip) { return; }
                
                if (cSale.oC_DbTblRC != null && cSale.oC_DbTblRC.Rows.Count > 0)
                {
                    foreach (DataRow oRow in cSale.oC_DbTblRC.Rows)
                    {
                        i++;
                        // Each payment row costs one database lookup for its ISO code. A failed
                        // lookup gives an empty code rather than stopping the section.
                        tIso = C_GETtGetIsoCode(oRow.Field<string>("FTRteCode"));
                        tAmt = poSPFunction.SP_SETtDecShwSve(1, oRow.Field<decimal>("FCXrcUsrPayAmt"), cVB.nVB_DecShow);

                        pnStartY += 18;
                        poGraphic.DrawString(oRow.Field<string>("FTRcvName") + " (" + tIso + ")",
                            cVB.aoVB_PInvLayout[6], Brushes.Black, 0, pnStartY);
                        poGraphic.DrawString(tAmt, cVB.aoVB_PInvLayout[7],
                            Brushes.Black, new RectangleF(140, pnStartY, pnWidth - 150, 18), poFormatFar);

                        // A currency other than the local one adds a conversion row shaped like
                        // "(<amount> @<rate> <local>/<foreign>)", with the rate shown to
                        // cVB.nVB_DecShowRate decimals. An empty ISO code from a failed lookup
                        // also takes this path, unless the local code is empty too.
                        if (tIso != cVB.tVB_IsoCodeRteLocal)
                        {
                            tAmtCal = "(";
                            tAmtCal += poSPFunction.SP_SETtDecShwSve(1, oRow.Field<decimal>("FCXrcUsrPayAmt"), cVB.nVB_DecShow);
                            tAmtCal = tAmtCal + " @" + poSPFunction.SP_SETtDecShwSve(1, oRow.Field<decimal>("FCXrcRteFac"), cVB.nVB_DecShowRate) + " " + cVB.tVB_IsoCodeRteLocal;
                            tAmtCal = tAmtCal + "/" + tIso;
                            tAmtCal += ")";
                            pnStartY += 18;
                            poGraphic.DrawString(tAmtCal, cVB.aoVB_PInvLayout[6], Brushes.Black, 0, pnStartY);
                        }
                        // A non-empty FTXrcRefNo1 adds a "Ref No:" row under the payment.
                        if (!string.IsNullOrEmpty(oRow.Field<string>("FTXrcRefNo1")))
                        {
                            pnStartY += 18;
                            poGraphic.DrawString("Ref No: " + oRow.Field<string>("FTXrcRefNo1"), cVB.aoVB_PInvLayout[6], Brushes.Black, 0, pnStartY);
                        }

                        //Add Installment (CT/CN/CA)
                        if (cSale.oC_DbTblRCSpc != null && cSale.oC_DbTblRCSpc.Rows.Count > 0)
                        {
                            // Installment rows in oC_DbTblRCSpc are matched to this payment by
                            // FNXrcSeqNo, compared as text.
                            DataRow[] odrTmp = cSale.oC_DbTblRCSpc.Select("FNXrcSeqNo='" + oRow["FNXrcSeqNo"].ToString() + "'");
                            if (odrTmp != null && odrTmp.Length > 0)
                            {
                                foreach (DataRow odrCst in odrTmp.CopyToDataTable().Rows)
                                {
                                    string StaUnit = "";
                                    // Unit "1", "2" and "3" pick the day, month and year titles;
                                    // any other value leaves the unit empty. Each installment row
                                    // prints the interest, the number of periods with its unit,
                                    // and the per-period amount in brackets.
                                    switch (System.Convert.ToString(odrCst.Field<string>("FTStmStaUnit")))
                                    {
                                        case "1":
                                            StaUnit = cVB.oVB_GBResource.GetString("tTitleDay");
                                            break;
                                        case "2":
                                            StaUnit = cVB.oVB_GBResource.GetString("tTitleMonth");
                                            break;
                                        case "3":
                                            StaUnit = cVB.oVB_GBResource.GetString("tTitleYear");
                                            break;
                                    }
                                    pnStartY += 18;
                                    poGraphic.DrawString("   " + cVB.oVB_GBResource.GetString("tTitleInstallment") + " " + poSPFunction.SP_SETtDecShwSve(1, Convert.ToDecimal(odrCst.Field<decimal>("FCXrcInterest")),cVB.nVB_DecShow) + " % " + Convert.ToString(odrCst.Field<int>("FNXrcQtyMth")) + " " + StaUnit + "(" + poSPFunction.SP_SETtDecShwSve(1,Convert.ToDecimal(odrCst.Field<decimal>("FCXrcAmtMth")),cVB.nVB_DecShow) + ")", cVB.aoVB_PInvLayout[6], Brushes.Black, 0, pnStartY);
                                    cVB.tVB_BnkCode = null;
                                }
                            }
                        }

                        //ยอดทอนถ้ารับชำระเป็นสกุลหลัก
                        if (i == cSale.oC_DbTblRC.Rows.Count)
                        {
                            // Change is printed once, from the last payment row. A positive
                            // FCXrcRteChgAmt prints the change in the currency named by
                            // FTXrcRteChg, followed by a rounding row with FCXrcChgRnd. Otherwise
                            // FCXrcChg is printed when positive, and 0 when not.
                            if (oRow.Field<decimal>("FCXrcRteChgAmt") > 0)
                            {
                                // The change currency is looked up separately from the payment
                                // currency, which costs one more query.
                                string cIso = C_GETtGetIsoCode(oRow.Field<string>("FTXrcRteChg"));
                                pnStartY += 18;
                                poGraphic.DrawString(cVB.oVB_GBResource.GetString("tSlpChange") + " (" + cIso + ")",
                                    cVB.aoVB_PInvLayout[4], Brushes.Black, 0, pnStartY);
                                poGraphic.DrawString(new cSP().SP_SETtDecShwSve(1, oRow.Field<decimal>("FCXrcRteChgAmt"), cVB.nVB_DecShow), cVB.aoVB_PInvLayout[5],
                                    Brushes.Black, new RectangleF(140, pnStartY, pnWidth - 150, 18), poFormatFar);

                                pnStartY += 18;
                                poGraphic.DrawString(cVB.oVB_GBResource.GetString("tSlpRound") + 
                                    cVB.oVB_GBResource.GetString("tSlpChange") + 
                                    " (" + cIso + ") : " + new cSP().SP_SETtDecShwSve(1, oRow.Field<decimal>("FCXrcChgRnd"), cVB.nVB_DecShow),
                                    cVB.aoVB_PInvLayout[4], Brushes.Black, 0, pnStartY);
                            }
                            else
                            {
                                if (oRow.Field<decimal>("FCXrcChg") > 0)
                                {
                                    pnStartY += 18;
                                    poGraphic.DrawString(cVB.oVB_GBResource.GetString("tSlpChange"),
                                    cVB.aoVB_PInvLayout[4], Brushes.Black, 0, pnStartY);
                                    poGraphic.DrawString(new cSP().SP_SETtDecShwSve(1, oRow.Field<decimal>("FCXrcChg"), cVB.nVB_DecShow), cVB.aoVB_PInvLayout[5],
                                        Brushes.Black, new RectangleF(140, pnStartY, pnWidth - 150, 18), poFormatFar);
                                }
                                else
                                {
                                    pnStartY += 18;
                                    poGraphic.DrawString(cVB.oVB_GBResource.GetString("tSlpChange"),
                                    cVB.aoVB_PInvLayout[4], Brushes.Black, 0, pnStartY);
                                    poGraphic.DrawString(new cSP().SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow), cVB.aoVB_PInvLayout[5],
                                        Brushes.Black, new RectangleF(140, pnStartY, pnWidth - 150, 18), poFormatFar);
                                }                                
                            }
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSlip", "C_PRNxPrintReceiveType : " + oEx.Message, true);
            }
            finally
            {
                poSPFunction = null;
            }
        }

        /// <summary>
        /// Print Member & Point
        /// </summary>
        /// <param name="poGraphic"></param>
        /// <param name="pnStartY"></param>
        public static void C_PRNxPrintMember(ref Graphics poGraphic, StringFormat poFormatFar, ref int pnStartY, int pnWidth, string ptDateExpire = "")
        {
            cSP poSPFunction = new cSP();
            List<cmlCfgSlipDT> paoSlipDT = new List<cmlCfgSlipDT>();
            string tCardData = "";
            long nP = 1;
            int nCount = 0;
            // cGender carries the running point balance across the point rows below. Every branch
            // that prints points first replaces this starting value with cPntB4Bill.
            decimal cGender = cSale.cCstPiontB4Used;
            try
            {
                // The section needs a non-preview print, a customer code on the header, at least
                // one customer row, and a "012" configuration. If any of these is missing, it
                // returns without printing.
                if (cVB.bVB_StaPreviewSlip) { return; }
                if (string.IsNullOrEmpty(cSale.oC_DbTblHD.Rows[0].Field<string>("FTCstCode"))) { return; }
                if (cSale.oC_DbTblHDCst == null) { return; }
                if (cSale.oC_DbTblHDCst.Rows.Count <= 0) { return; }

                paoSlipDT = C_GEToGetSlipDT("012");
                if (paoSlipDT == null || paoSlipDT.Count <= 0) { return; }

                // Each customer row repeats the configured card rows, but the point figures always
                // read the first customer row.
                foreach (DataRow oRowCst in cSale.oC_DbTblHDCst.Rows)
                {
                    nCount = 0; nP = 1; tCardData = "";
                    foreach (cmlCfgSlipDT oCfg in paoSlipDT)
                    {
                        nCount++;
                        // Card fields are grouped by nLine like the other configured sections, but
                        // they are printed with font 1 and cut at 45 characters.
                        if (nP != oCfg.nLine)
                        {
                            if (!string.IsNullOrEmpty(tCardData))
                            {
                                C_FNCxPrintMsgSplitLine(ref poGraphic, ref pnStartY, pnWidth, tCardData, 1, 45);
                            }

                            tCardData = ""; nP = oCfg.nLine.Value;
                        }
                        switch (oCfg.tSubCode)
                        {
                            case "CardCode":
                                if (!string.IsNullOrEmpty(tCardData)) { tCardData = tCardData + " "; }
                                tCardData = tCardData + cVB.oVB_GBResource.GetString("tSlpMemCard") + " : " +
                                    (string.IsNullOrEmpty(oRowCst.Field<string>("FTXshCardNo")) ? "-" : oRowCst.Field<string>("FTXshCardNo"));
                                break;
                            case "ExpireDate":
                                if(!string.IsNullOrEmpty(tCardData)) { tCardData = tCardData + " "; }
                                // ptDateExpire must be yyyy-MM-dd when given and prints as
                                // dd-MM-yyyy; an empty value prints "-". A value in another shape
                                // throws and ends the section after any rows already drawn.
                                if (!string.IsNullOrEmpty(ptDateExpire))
                                {
                                    tCardData = tCardData + cVB.oVB_GBResource.GetString("tSlpMemExpire") + " : " + DateTime.ParseExact(ptDateExpire, "yyyy-MM-dd", null).ToString("dd-MM-yyyy");
                                }
                                else
                                {
                                    tCardData = tCardData + cVB.oVB_GBResource.GetString("tSlpMemExpire") + " : -";
                                }
                                break;
                            case "MemCode":
                                if (!string.IsNullOrEmpty(tCardData)) { tCardData = tCardData + " "; }
                                tCardData = tCardData + cVB.oVB_GBResource.GetString("tSlpMemCode") + " : " + cSale.oC_DbTblHD.Rows[0].Field<string>("FTCstCode");
                                break;
                            case "MemName":
                                if (!string.IsNullOrEmpty(tCardData)) { tCardData = tCardData + " "; }
                                tCardData = tCardData + cVB.oVB_GBResource.GetString("tSlpMemName") + " : " + oRowCst.Field<string>("FTXshCstName");
                                break;
                            case "Point":
                                if (oCfg.nLine == 1) //Plan point in 1st row
                                {
                                    pnStartY += 18;
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(tCardData))
                                    {
                                        C_FNCxPrintMsgSplitLine(ref poGraphic, ref pnStartY, pnWidth, tCardData, 1, 45);
                                        tCardData = "";
                                    }
                                    pnStartY += 18;
                                }

                                // Point rows are printed only when cVB.bVB_AlwPnt is set;
                                // otherwise the Point entry only moves the cursor.
                                if (cVB.bVB_AlwPnt)
                                {
                                    // The point table has four columns: x 0, 57, 114 and 171 on
                                    // slips up to 215 wide, and 0, 70, 140 and 210 on wider ones.
                                    // The header and every value row below use them, and point
                                    // values print with 0 decimals.
                                    if (pnWidth <= 215)
                                    {
                                        poGraphic.DrawString(cVB.oVB_GBResource.GetString("tSlpMemLastPt")
                                            , cVB.aoVB_PInvLayout[1], Brushes.Black, 0, pnStartY);
                                        poGraphic.DrawString(cVB.oVB_GBResource.GetString("tSlpMemRegPt")
                                            , cVB.aoVB_PInvLayout[1], Brushes.Black, 57, pnStartY);
                                        poGraphic.DrawString(cVB.oVB_GBResource.GetString("tSlpMemPmtPt")
                                            , cVB.aoVB_PInvLayout[1], Brushes.Black, 114, pnStartY);
                                        poGraphic.DrawString(cVB.oVB_GBResource.GetString("tSlpMemTotalPt")
                                            , cVB.aoVB_PInvLayout[1], Brushes.Black, 171, pnStartY);
                                    }
                                    else
                                    {
                                        poGraphic.DrawString(cVB.oVB_GBResource.GetString("tSlpMemLastPt")
                                          , cVB.aoVB_PInvLayout[1], Brushes.Black, 0, pnStartY);
                                        poGraphic.DrawString(cVB.oVB_GBResource.GetString("tSlpMemRegPt")
                                            , cVB.aoVB_PInvLayout[1], Brushes.Black, 70, pnStartY);
                                        poGraphic.DrawString(cVB.oVB_GBResource.GetString("tSlpMemPmtPt")
                                            , cVB.aoVB_PInvLayout[1], Brushes.Black, 140, pnStartY);
                                        poGraphic.DrawString(cVB.oVB_GBResource.GetString("tSlpMemTotalPt")
                                            , cVB.aoVB_PInvLayout[1], Brushes.Black, 210, pnStartY);
                                    }
                                   
                                    // Document type 9 prints the earned-points row before the
                                    // redeemed-points row; other types print redemption first.
                                    // Both keep the same running balance in cGender.
                                    if (cSale.nC_PrnDocType == 9)
                                    {
                                        decimal cTotalPnt = 0; decimal cPntBill = 0; decimal cPntUsedForRedeem = 0;                                        
                                        cGender = cSale.oC_DbTblHDCst.Rows[0].Field<decimal>("cPntB4Bill");
                                        // On narrow slips this test passes whenever a customer row
                                        // exists, so only the zero check below decides. On wide
                                        // slips FCXshCstPnt must be non-zero, so a bill with only
                                        // promotion points skips the earned row.
                                        if (pnWidth <= 215 ? cSale.oC_DbTblHDCst.Rows.Count > 0 : cSale.oC_DbTblHDCst.Rows[0].Field<decimal>("FCXshCstPnt") != 0)
                                        {
                                            cTotalPnt = Convert.ToDecimal(cSale.oC_DbTblHDCst.Rows[0]["FCXshCstPnt"]);
                                            cPntBill = Convert.ToDecimal(cSale.oC_DbTblHDCst.Rows[0]["FCXshCstPntPmt"]);
                                            if (cTotalPnt != 0 || cPntBill != 0)
                                            {
                                                pnStartY += 18;
                                                poGraphic.DrawString(poSPFunction.SP_SETtDecShwSve(1, Convert.ToDecimal(cGender), 0), cVB.aoVB_PInvLayout[1], Brushes.Black, 0, pnStartY);
                                                poGraphic.DrawString(poSPFunction.SP_SETtDecShwSve(1, cTotalPnt, 0), cVB.aoVB_PInvLayout[1], Brushes.Black, pnWidth <= 215 ? 57 : 70, pnStartY);
                                                poGraphic.DrawString(poSPFunction.SP_SETtDecShwSve(1, cPntBill, 0), cVB.aoVB_PInvLayout[1], Brushes.Black, pnWidth <= 215 ? 114 : 140, pnStartY);
                                                // Each row shows the balance before it, the points
                                                // added, and the new balance. For example, a balance
                                                // of 100 with 20 earned and 5 promotion points gives
                                                // 125.
                                                cGender = cGender + cTotalPnt + cPntBill;
                                                poGraphic.DrawString(poSPFunction.SP_SETtDecShwSve(1, cGender, 0), cVB.aoVB_PInvLayout[1], Brushes.Black, pnWidth <= 215 ? 171 : 210, pnStartY);
                                            }
                                        }

                                        // Used for redeem
                                        if (cSale.oC_DbTblHDCst.Rows[0].Field<decimal>("cPNTRedeem") != 0)
                                        {
                                            // Redeemed points are stored positive and shown
                                            // negated. Redeeming 30 from 125 prints -30, a 0
                                            // promotion column, and 95.
                                            cPntUsedForRedeem = Convert.ToDecimal(cSale.oC_DbTblHDCst.Rows[0].Field<decimal>("cPNTRedeem")) * -1;
                                            if (cPntUsedForRedeem != 0)
                                            {
                                                pnStartY += 18;
                                                poGraphic.DrawString(poSPFunction.SP_SETtDecShwSve(1, Convert.ToDecimal(cGender), 0), cVB.aoVB_PInvLayout[1], Brushes.Black, 0, pnStartY);
                                                poGraphic.DrawString(poSPFunction.SP_SETtDecShwSve(1, cPntUsedForRedeem, 0), cVB.aoVB_PInvLayout[1], Brushes.Black, pnWidth <= 215 ? 57 : 70, pnStartY);
												poGraphic.DrawString("0", cVB.aoVB_PInvLayout[1], Brushes.Black, pnWidth <= 215 ? 114 : 140, pnStartY);
												cGender = cGender + cPntUsedForRedeem;
                                                poGraphic.DrawString(poSPFunction.SP_SETtDecShwSve(1, cGender, 0), cVB.aoVB_PInvLayout[1], Brushes.Black, pnWidth <= 215 ? 171 : 210, pnStartY);
                                            }
                                        }

                                        // When nothing was earned or redeemed, one row shows the
                                        // opening balance, two zeros, and the same balance, so the
                                        // table still has a value row.
                                        if(cPntUsedForRedeem == 0 && cTotalPnt == 0 && cPntBill == 0)
                                        {
                                            pnStartY += 18;
                                            poGraphic.DrawString(poSPFunction.SP_SETtDecShwSve(1, Convert.ToDecimal(cGender), 0), cVB.aoVB_PInvLayout[1], Brushes.Black, 0, pnStartY);
                                            poGraphic.DrawString("0", cVB.aoVB_PInvLayout[1], Brushes.Black, pnWidth <= 215 ? 57 : 70, pnStartY);
                                            poGraphic.DrawString("0", cVB.aoVB_PInvLayout[1], Brushes.Black, pnWidth <= 215 ? 114 : 140, pnStartY);
											poGraphic.DrawString(poSPFunction.SP_SETtDecShwSve(1, cGender, 0), cVB.aoVB_PInvLayout[1], Brushes.Black, pnWidth <= 215 ? 171 : 210, pnStartY);
										}
									}
                                    else
                                    {
										decimal cTotalPnt = 0; decimal cPntUsedForRedeem = 0; decimal cPntBill = 0;                                        
                                        cGender = cSale.oC_DbTblHDCst.Rows[0].Field<decimal>("cPntB4Bill");

                                        if (cSale.oC_DbTblHDCst.Rows[0].Field<decimal>("cPNTRedeem") != 0)
                                        {
                                            cPntUsedForRedeem = Convert.ToDecimal(cSale.oC_DbTblHDCst.Rows[0].Field<decimal>("cPNTRedeem")) * -1;
                                            if (cPntUsedForRedeem != 0)
                                            {
                                                pnStartY += 18;
                                                poGraphic.DrawString(poSPFunction.SP_SETtDecShwSve(1, Convert.ToDecimal(cGender), 0), cVB.aoVB_PInvLayout[1], Brushes.Black, 0, pnStartY);
                                                poGraphic.DrawString(poSPFunction.SP_SETtDecShwSve(1, cPntUsedForRedeem, 0), cVB.aoVB_PInvLayout[1], Brushes.Black, pnWidth <= 215 ? 57 : 70, pnStartY);
												poGraphic.DrawString("0", cVB.aoVB_PInvLayout[1], Brushes.Black, pnWidth <= 215 ? 114 : 140, pnStartY);
												cGender = cGender + cPntUsedForRedeem;
                                                poGraphic.DrawString(poSPFunction.SP_SETtDecShwSve(1, cGender, 0), cVB.aoVB_PInvLayout[1], Brushes.Black, pnWidth <= 215 ? 171 : 210, pnStartY);
                                            }
                                        }

                                        if (pnWidth <= 215 ? cSale.oC_DbTblHDCst.Rows.Count > 0 : cSale.oC_DbTblHDCst.Rows[0].Field<decimal>("FCXshCstPnt") != 0)
                                        {
                                            cTotalPnt = Convert.ToDecimal(cSale.oC_DbTblHDCst.Rows[0]["FCXshCstPnt"]);
                                            cPntBill = Convert.ToDecimal(cSale.oC_DbTblHDCst.Rows[0]["FCXshCstPntPmt"]);
                                            if (cTotalPnt != 0 || cPntBill != 0)
                                            {
                                                pnStartY += 18;
                                                poGraphic.DrawString(poSPFunction.SP_SETtDecShwSve(1, Convert.ToDecimal(cGender), 0), cVB.aoVB_PInvLayout[1], Brushes.Black, 0, pnStartY);
                                                poGraphic.DrawString(poSPFunction.SP_SETtDecShwSve(1, cTotalPnt, 0), cVB.aoVB_PInvLayout[1], Brushes.Black, pnWidth <= 215 ? 57 : 70, pnStartY);
                                                poGraphic.DrawString(poSPFunction.SP_SETtDecShwSve(1, cPntBill, 0), cVB.aoVB_PInvLayout[1], Brushes.Black, pnWidth <= 215 ? 114 : 140, pnStartY);
                                                cGender = cGender + cTotalPnt + cPntBill;
                                                poGraphic.DrawString(poSPFunction.SP_SETtDecShwSve(1, cGender, 0), cVB.aoVB_PInvLayout[1], Brushes.Black, pnWidth <= 215 ? 171 : 210, pnStartY);
                                            }
                                        }

                                        if (cPntUsedForRedeem == 0 && cTotalPnt == 0 && cPntBill == 0)
                                        {
                                            pnStartY += 18;
                                            poGraphic.DrawString(poSPFunction.SP_SETtDecShwSve(1, Convert.ToDecimal(cGender), 0), cVB.aoVB_PInvLayout[1], Brushes.Black, 0, pnStartY);
                                            poGraphic.DrawString("0", cVB.aoVB_PInvLayout[1], Brushes.Black, pnWidth <= 215 ? 57 : 70, pnStartY);
                                            poGraphic.DrawString("0", cVB.aoVB_PInvLayout[1], Brushes.Black, pnWidth <= 215 ? 114 : 140, pnStartY);
                                            poGraphic.DrawString(poSPFunction.SP_SETtDecShwSve(1, cGender, 0), cVB.aoVB_PInvLayout[1], Brushes.Black, pnWidth <= 215 ? 171 : 210, pnStartY);
                                        }
                                    }

                                    // Supplier points, when present, follow after a 30-unit gap
                                    // with their own header row.
                                    if (cSale.oC_DbTblSplPnt != null && cSale.oC_DbTblSplPnt.Rows.Count > 0)
                                    {
                                        pnStartY += 30;
                                        poGraphic.DrawString(cVB.oVB_GBResource.GetString("tSlpSplCode"), cVB.aoVB_PInvLayout[1], Brushes.Black, 0, pnStartY);                                        
                                        // The supplier points column is right-aligned to x pnWidth
                                        // - 153 on narrow slips or pnWidth - 145 on wide ones; at
                                        // pnWidth 280 that is x 135.
                                        poGraphic.DrawString(cVB.oVB_GBResource.GetString("tSlpSplPt"), cVB.aoVB_PInvLayout[1], Brushes.Black, new RectangleF(0, pnStartY, pnWidth - (pnWidth <= 215 ? 153 : 145), 18), poFormatFar);
                                        poGraphic.DrawString(cVB.oVB_GBResource.GetString("tSlpSplStatDate"), cVB.aoVB_PInvLayout[1], Brushes.Black, pnWidth <= 215 ? 114 : 140, pnStartY);
                                        poGraphic.DrawString(cVB.oVB_GBResource.GetString("tSlpSplStopDate"), cVB.aoVB_PInvLayout[1], Brushes.Black, pnWidth <= 215 ? 171 : 210, pnStartY);

                                        foreach (DataRow oRow in cSale.oC_DbTblSplPnt.Rows)
                                        {
                                            // A supplier without FTSplName shows FTTxnRefSpl
                                            // instead, and a name goes through
                                            // cPrint.C_GETxPdtLeft with length 10. Start and
                                            // expiry dates print as dd/MM/yyyy.
                                            string nPntBillQty = string.IsNullOrEmpty(oRow.Field<string>("FTSplName")) ? oRow.Field<string>("FTTxnRefSpl") : cPrint.C_GETxPdtLeft(oRow.Field<string>("FTSplName"), 10);
                                            pnStartY += 18;
                                            poGraphic.DrawString(nPntBillQty,
                                                cVB.aoVB_PInvLayout[1], Brushes.Black, 0, pnStartY);
                                            poGraphic.DrawString(poSPFunction.SP_SETtDecShwSve(1, oRow.Field<decimal>("FCTxnPntBillQty"), 0), cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(0, pnStartY, pnWidth - (pnWidth <= 215 ? 153 : 145), 18), poFormatFar);
                                            poGraphic.DrawString(String.Format("{0:dd/MM/yyyy}", oRow.Field<DateTime>("FDTxnPntStart")),
                                                cVB.aoVB_PInvLayout[1], Brushes.Black, pnWidth <= 215 ? 114 : 140, pnStartY);
                                            poGraphic.DrawString(String.Format("{0:dd/MM/yyyy}", oRow.Field<DateTime>("FDTxnPntExpired")),
                                                cVB.aoVB_PInvLayout[1], Brushes.Black, pnWidth <= 215 ? 171 : 210, pnStartY);
                                        }
                                    }
                                }
                                break;
                        }

                        if (nCount == paoSlipDT.Count) { if (!string.IsNullOrEmpty(tCardData)) { C_FNCxPrintMsgSplitLine(ref poGraphic, ref pnStartY, pnWidth, tCardData, 1, 45); } }
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSlip", "C_PRNxPrintMember : " + oEx.Message, true);
            }
            finally
            {               
                poSPFunction = null;
                paoSlipDT = null;
            }
        }

        /// <summary>
        /// Print Cashier
        /// </summary>
        /// <param name="poGraphic"></param>
        /// <param name="pnStartY"></param>
        public static void C_PRNxPrintCashier(ref Graphics poGraphic, StringFormat poFormatFar, ref int pnStartY, int pnWidth)
        {
            string tUser = "";
            try
            {
                if (cVB.bVB_StaPreviewSlip) { return; }

                // The salesperson name FTSpnName is printed when set, and the user name FTUsrName
                // otherwise; preview prints neither.
                if (string.IsNullOrEmpty(cSale.oC_DbTblHD.Rows[0].Field<string>("FTSpnName")))
                {
                    tUser = cSale.oC_DbTblHD.Rows[0].Field<string>("FTUsrName");    
                }
                else
                {
                    tUser = cSale.oC_DbTblHD.Rows[0].Field<string>("FTSpnName");
                }

                pnStartY += 18;
                poGraphic.DrawString(cVB.oVB_GBResource.GetString("tSlpUsrName") + " : " + tUser, cVB.aoVB_PInvLayout[1], Brushes.Black, 0, pnStartY);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSlip", "C_PRNxPrintCashier : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Print Refer & Copy
        /// </summary>
        /// <param name="poGraphic"></param>
        /// <param name="pnStartY"></param>
        public static void C_PRNxPrintReferAndCopy(ref Graphics poGraphic, StringFormat poFormatCenter, ref int pnStartY, int pnWidth)
        {
            cSP poSPFunction = new cSP();
            string tPrint = "";
            string tUseAot = "";
            try
            {
                // With cVB.bVB_UseAot set, an RC code row and its QR code are printed before the
                // preview check, so they also appear in preview. A reprint uses the header's
                // FTXshRefAE, and a first print uses cVB.tVB_RCCode.
                if (cVB.bVB_UseAot)
                {
                    if (cSale.bC_PrnCopy)
                    {
                        string tRegAE = cSale.oC_DbTblHD.Rows[0].Field<string>("FTXshRefAE");                        
                        pnStartY = pnStartY + 30;

                        tUseAot = "RC Code: " + tRegAE;
                        poGraphic.DrawString(tUseAot, cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(0, pnStartY, pnWidth, 18), poFormatCenter);

                        pnStartY += 20;
                        if (!string.IsNullOrEmpty(tRegAE))
                        {
                            cSale.C_PRNxQRCode(ref poGraphic, tRegAE, pnWidth, pnStartY);
                        }
                        // The cursor moves 140 past the QR position whether or not a QR code was
                        // drawn, so an empty code still leaves the space.
                        pnStartY = pnStartY + 140;
                    }
                    else
                    {
                        pnStartY = pnStartY + 30;

                        tUseAot = "RC Code: " + cVB.tVB_RCCode;
                        poGraphic.DrawString(tUseAot, cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(0, pnStartY, pnWidth, 18), poFormatCenter);

                        pnStartY += 20;
                        if (!string.IsNullOrEmpty(cVB.tVB_RCCode))
                        {
                            cSale.C_PRNxQRCode(ref poGraphic, cVB.tVB_RCCode, pnWidth, pnStartY);
                        }
                        pnStartY = pnStartY + 140;
                    }                    
                }

                if (cVB.bVB_StaPreviewSlip) { return; }                
                
                // Document type 9 prints the refund title centred in font 8, with the reference
                // document number appended when cSale.tC_RefDocNoPrn is set. Other types print
                // FTXshRefExt as a reference row only when it is not empty.
                if (cSale.nC_PrnDocType == 9)
                {
                    pnStartY += 18;
                    tPrint = cVB.oVB_GBResource.GetString("tRefundPdt");
                    
                    if(!string.IsNullOrEmpty(cSale.tC_RefDocNoPrn))
                    {
                        tPrint+= cVB.oVB_GBResource.GetString("tRefer") + ":" + cSale.tC_RefDocNoPrn;
                    }
                    poGraphic.DrawString(tPrint, cVB.aoVB_PInvLayout[8], Brushes.Black, new RectangleF(0, pnStartY, pnWidth, 18), poFormatCenter);
                }
                else { 
                    if (!string.IsNullOrEmpty(cSale.oC_DbTblHD.Rows[0]["FTXshRefExt"].ToString()))
                    {
                        pnStartY += 18;
                        poGraphic.DrawString("อ้างอิง : " + cSale.oC_DbTblHD.Rows[0]["FTXshRefExt"].ToString(),
                            cVB.aoVB_PInvLayout[1], Brushes.Black, 0, pnStartY);
                    }
                }

                string[] tRemark;
                if (!string.IsNullOrEmpty(cSale.oC_DbTblHD.Rows[0]["FTXshRmk"].ToString())) 
                {
                    tPrint = cSale.oC_DbTblHD.Rows[0]["FTXshRmk"].ToString();
                    // The remark is printed line by line, split on '\n'. Each line that fits
                    // pnWidth in font 4 is drawn as is, and a wider one is wrapped below.
                    tRemark = tPrint.Split('\n');
                    foreach (string tRe in tRemark)
                    {
                        pnStartY += 18;
                        if (poGraphic.MeasureString(tRe, cVB.aoVB_PInvLayout[4]).Width > pnWidth)
                        {
                            // Words are added to tR while the measured width stays within pnWidth.
                            // When a word overflows, it is appended anyway, and characters are
                            // trimmed from the end of tR until the rest fits. That part is drawn
                            // and the trimmed tail starts the next row, so a break can fall inside
                            // a word.
                            string[] tRows = tRe.Split(' ');
                            string tR = "";
                            string tsTmp = "";
                            for (int j = 0; tRows.Length > j; j++)
                            {
                                if (tR == "")
                                {
                                    tR = tRows[j];
                                    continue;
                                }

                                if (poGraphic.MeasureString(tR + " " + tRows[j], cVB.aoVB_PInvLayout[4]).Width > pnWidth)
                                {
                                    int ntXtra = 1;
                                    tR += " " + tRows[j];

                                    tsTmp = tR.Substring(0, tR.Length - ntXtra);
                                    while (poGraphic.MeasureString(tsTmp, cVB.aoVB_PInvLayout[4]).Width > pnWidth)
                                    {
                                        ntXtra++;
                                        tsTmp = tR.Substring(0, tR.Length - ntXtra);

                                        // When even the trimmed tail is wider than the slip, the
                                        // part that fits is drawn now and trimming restarts on the
                                        // tail. This lets one very long word span several rows.
                                        if (poGraphic.MeasureString(tR.Substring(tR.Length - ntXtra), cVB.aoVB_PInvLayout[4]).Width > pnWidth)
                                        {
                                            poGraphic.DrawString(tsTmp, cVB.aoVB_PInvLayout[4], Brushes.Black, new RectangleF(0, pnStartY, pnWidth, 18));
                                            tR = tR.Substring(tR.Length - ntXtra);
                                            pnStartY = pnStartY + 18;
                                            ntXtra = 1;
                                            tsTmp = tR.Substring(0, tR.Length - ntXtra);
                                        }
                                    }

                                    poGraphic.DrawString(tsTmp, cVB.aoVB_PInvLayout[4], Brushes.Black, new RectangleF(0, pnStartY, pnWidth, 18));
                                    // tR keeps the trimmed tail, and the following words are added
                                    // to it on later passes of the loop.
                                    tR = tR.Substring(tR.Length - ntXtra);
                                    pnStartY = pnStartY + 18;
                                }
                                else
                                {
                                    tR = tR + " " + tRows[j];
                                }
                            }

                            // After the last word, the remaining text gets the same trimming when
                            // it is too wide; the cut part and then its tail are drawn on two
                            // rows. A fitting remainder is drawn as a single row.
                            if (tR != "")
                            {
                                if (poGraphic.MeasureString(tR, cVB.aoVB_PInvLayout[4]).Width > pnWidth)
                                {
                                    int ntXtra = 1;

                                    tsTmp = tR.Substring(0, tR.Length - ntXtra);
                                    while (poGraphic.MeasureString(tsTmp, cVB.aoVB_PInvLayout[4]).Width > pnWidth)
                                    {
                                        ntXtra++;
                                        tsTmp = tR.Substring(0, tR.Length - ntXtra);

                                        if (poGraphic.MeasureString(tR.Substring(tR.Length - ntXtra), cVB.aoVB_PInvLayout[4]).Width > pnWidth)
                                        {
                                            poGraphic.DrawString(tsTmp, cVB.aoVB_PInvLayout[4], Brushes.Black, new RectangleF(0, pnStartY, pnWidth, 18));
                                            tR = tR.Substring(tR.Length - ntXtra);
                                            pnStartY = pnStartY + 18;
                                            ntXtra = 1;
                                            tsTmp = tR.Substring(0, tR.Length - ntXtra);
                                        }
                                    }

                                    poGraphic.DrawString(tsTmp, cVB.aoVB_PInvLayout[4], Brushes.Black, new RectangleF(0, pnStartY, pnWidth, 18));
                                    tR = tR.Substring(tR.Length - ntXtra);
                                    pnStartY = pnStartY + 18;
                                    poGraphic.DrawString(tR, cVB.aoVB_PInvLayout[4], Brushes.Black, new RectangleF(0, pnStartY, pnWidth, 18));
                                }
                                else
                                {
                                    poGraphic.DrawString(tR, cVB.aoVB_PInvLayout[4], Brushes.Black, new RectangleF(0, pnStartY, pnWidth, 18));
                                }
                            }
                        }
                        else
                        {
                            poGraphic.DrawString(tRe, cVB.aoVB_PInvLayout[4],
                                Brushes.Black, new RectangleF(0, pnStartY, pnWidth, 18));
                        }
                    }
                }

                // A reprint with a print count on the header adds a centred row shaped like "!!!
                // <copy text> N !!!". A null FNXshDocPrint prints no copy row.
                if (cSale.bC_PrnCopy)
                {
                    if (cSale.oC_DbTblHD.Rows[0].Field<int?>("FNXshDocPrint") != null)
                    {
                        tPrint = "!!! " + cVB.oVB_GBResource.GetString("tCopy") + " " + cSale.oC_DbTblHD.Rows[0].Field<int>("FNXshDocPrint") + " !!!";
                        pnStartY = pnStartY + 18;
                        poGraphic.DrawString(tPrint, cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(0, pnStartY, pnWidth, 18), poFormatCenter);
                    }
                }                
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSlip", "C_PRNxPrintReferAndCopy : " + oEx.Message, true);
            }
            finally
            {
  
            }
        }

        /// <summary>
        /// Print Slip Message Footer
        /// </summary>
        /// <param name="poGraphic"></param>
        /// <param name="pnStartY"></param>
        public static void C_PRNxPrintSlipMsgFooter(ref Graphics poGraphic, StringFormat poFormatCenter, ref int pnStartY, int pnWidth)
        {
            cSlipMsg poSlipMsg = new cSlipMsg();
            try
            {
                // Works like the header message, with selector "2" and the same 18-unit
                // adjustment, but it is skipped in preview.
                if (cVB.bVB_StaPreviewSlip) { return; }
                pnStartY += 18;
                pnStartY = poSlipMsg.C_GETnSlipMsg("2", poGraphic, pnWidth, pnStartY);
                pnStartY = pnStartY - 18;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSlip", "C_PRNxPrintSlipMsgFooter : " + oEx.Message, true);
            }
            finally
            {
                poSlipMsg = null;
            }
        }

        /// <summary>
        /// Print Barcode & QR code (Bill)
        /// </summary>
        /// <param name="poGraphic"></param>
        /// <param name="pnStartY"></param>
        /// <param name="pnWidth"></param>
        public static void C_PRNxPrintQRCodeBill(ref Graphics poGraphic, StringFormat poFormatCenter, ref int pnStartY, int pnWidth)
        {
            string tCode = "";
            string tData = "";
            string tCst = ""; string tTel = "";
            cSP poSPFunction = new cSP();
            cSlipMsg poSlipMsg = new cSlipMsg(); 
            try
            {
                if (cVB.bVB_StaPreviewSlip) { return; }

                // Customer code and telephone default to empty text, so the payload below keeps
                // its field positions when they are missing.
                tCst = string.IsNullOrEmpty(cSale.oC_DbTblHD.Rows[0].Field<string>("FTCstCode")) ? "" : cSale.oC_DbTblHD.Rows[0].Field<string>("FTCstCode");
                if (cSale.oC_DbTblHDCst != null && cSale.oC_DbTblHDCst.Rows.Count > 0)
                {
                    tTel = string.IsNullOrEmpty(cSale.oC_DbTblHDCst.Rows[0].Field<string>("FTXshCstTel")) ? "" :
                        cSale.oC_DbTblHDCst.Rows[0].Field<string>("FTXshCstTel");
                }
                // cVB.nVB_ChkShowBarQR selects the code: 1 a barcode of the bill number, 2 a QR
                // code, 3 both. Any other value just moves down one empty row.
                switch (cVB.nVB_ChkShowBarQR)
                {
                    case 1:
                        pnStartY += 18;
                        cSale.C_PRNxBarcode(ref poGraphic, cVB.tVB_DocNoPrn, pnWidth, pnStartY);
                        break;
                    case 2:
                        pnStartY += 18;
                        tCode = cVB.tVB_DocNoPrn;
                        // The payload joins bill number, customer code, telephone, grand total and
                        // the current time with "|". The total uses the custom format
                        // ##########.00, so 1234.5 becomes "1234.50" and 0.5 becomes ".50".
                        tData = cVB.tVB_DocNoPrn + "|" + tCst + "|" + tTel + "|" +
                            string.Format("{0:##########.00}", cSale.oC_DbTblHD.Rows[0].Field<decimal>("FCXshGrand")) + " | " +
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        tData = new cEncryptDecrypt("1").C_CALtEncrypt(tData, "YOUR_ENCRYPTION_KEY", 128, 128, CipherMode.CBC, PaddingMode.PKCS7);
                        // Only the payload is encrypted; the bill number stays readable in front
                        // of it as the first "|" field of the QR text. Afterwards 138 units are
                        // reserved for the QR image.
                        cSale.C_PRNxQRCode(ref poGraphic, tCode + "|" + tData, pnWidth, pnStartY);
                        pnStartY += 138;
                        break;
                    case 3:
                        pnStartY += 18;
                        // When both codes are printed, the barcode is drawn first and the QR code
                        // 30 units lower, followed by 138 more units for the QR image.
                        cSale.C_PRNxBarcode(ref poGraphic, cVB.tVB_DocNoPrn, pnWidth, pnStartY);
                        pnStartY = pnStartY + 30;
                        tCode = cVB.tVB_DocNoPrn;
                        tData = cVB.tVB_DocNoPrn + "|" + tCst + "|" + tTel + "|" +
                            string.Format("{0:##########.00}", cSale.oC_DbTblHD.Rows[0].Field<decimal>("FCXshGrand")) + " | " +
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        tData = new cEncryptDecrypt("1").C_CALtEncrypt(tData, "YOUR_ENCRYPTION_KEY", 128, 128, CipherMode.CBC, PaddingMode.PKCS7); 
                        cSale.C_PRNxQRCode(ref poGraphic, tCode + "|" + tData, pnWidth, pnStartY);
                        pnStartY += 138;
                        break;
                    default:
                        pnStartY += 18;
                        break;
                }             
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSlip", "C_PRNxPrintQRCodeBill : " + oEx.Message, true);
            }
            finally
            {
                poSlipMsg = null;
            }
        }

        /// <summary>
        /// Print Coupon Promotion
        /// </summary>
        /// <param name="poGraphic"></param>
        /// <param name="pnStartY"></param>
        public static void C_PRNxPrintCoupon(ref Graphics poGraphic, StringFormat poFormatCenter, StringFormat poFormatFar, ref int pnStartY, int pnWidth, bool pbTrans = false)
        {
            StringBuilder poSQL = new StringBuilder();
            cDatabase poDB = new cDatabase();
            cSP poSPFunction = new cSP();

            // A fixed dash line, drawn centred within the slip width in font 5, separates each
            // coupon block.
            string tSeparator = "------------------------------------------------------------------------";

            string tImgFilePath = "";
            string tAmtDisSolvenix = "";
            string tReAmt = "";
            string tCst = "";
            string tTable = cSale.tC_TblSalPD;
            string tCouponText = "";
            try
            {
                if (cVB.bVB_StaPreviewSlip) { return; }
                // pbTrans switches the promotion table used by the database queries below from
                // cSale.tC_TblSalPD to TPSTSalPD. The cSale tables printed first are not affected.
                if (pbTrans) { tTable = "TPSTSalPD"; }

                tCst = string.IsNullOrEmpty(cSale.oC_DbTblHD.Rows[0].Field<string>("FTCstCode")) ? "" : cSale.oC_DbTblHD.Rows[0].Field<string>("FTCstCode");

                // Each row of oC_DbTblPD2 prints a separator and one centred row with its text,
                // its FCXpdGetQtyDiv count, and the privilege title.
                if (cSale.oC_DbTblPD2 != null && cSale.oC_DbTblPD2.Rows.Count > 0)
                {
                    foreach (DataRow oRowPd2 in cSale.oC_DbTblPD2.Rows)
                    {                        
                        pnStartY = pnStartY + 18;
                        poGraphic.DrawString(tSeparator, cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(0, pnStartY, pnWidth, 18), poFormatCenter);

                        pnStartY = pnStartY + 18;
                        // Convert.ToInt16 rounds the decimal count to the nearest whole number,
                        // with halves going to the even one, so 2.5 prints 2. A count beyond the
                        // Int16 range throws and ends the section.
                        tAmtDisSolvenix = oRowPd2.Field<string>("FTXpdSolvenixText") + " " + Convert.ToInt16(oRowPd2.Field<decimal>("FCXpdGetQtyDiv")) + " " + cVB.oVB_GBResource.GetString("tPrivilege");
                        poGraphic.DrawString(tAmtDisSolvenix, cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(0, pnStartY, pnWidth, 18), poFormatCenter);
                    }
                }

                if (cSale.oC_DbTblPDSolvenix != null && cSale.oC_DbTblPDSolvenix.Rows.Count > 0)
                {
                    // Each coupon row prints a separator, the coupon title, its text, an image
                    // from FTImgPath when that file exists, a barcode of its coupon code, and the
                    // privilege count. Fixed steps of 18, 20 and 30 units separate them.
                    foreach (DataRow oRowPdSolvenix in cSale.oC_DbTblPDSolvenix.Rows)
                    {
                        pnStartY = pnStartY + 18;
                        poGraphic.DrawString(tSeparator, cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(0, pnStartY, pnWidth, 18), poFormatCenter);

                        pnStartY = pnStartY + 18;
                        tAmtDisSolvenix = cVB.oVB_GBResource.GetString("tCoupon");
                        poGraphic.DrawString(tAmtDisSolvenix, cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(0, pnStartY, pnWidth, 18), poFormatCenter);

                        pnStartY = pnStartY + 18;
                        tReAmt = oRowPdSolvenix.Field<string>("FTXpdSolvenixText");
                        poGraphic.DrawString(tReAmt, cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(0, pnStartY, pnWidth, 18), poFormatCenter);

                        pnStartY = pnStartY + 18;
                        tImgFilePath = oRowPdSolvenix.Field<string>("FTImgPath");
                        if (!string.IsNullOrEmpty(tImgFilePath) && File.Exists(tImgFilePath))
                        {
                            cSale.C_PRCxPrintPicAndResize(Image.FromFile(tImgFilePath), poGraphic, pnWidth, 0, ref pnStartY);
                        }

                        pnStartY = pnStartY + 20;
                        tAmtDisSolvenix = oRowPdSolvenix.Field<string>("FTCpdBarSolvenix");
                        cSale.C_PRNxBarcode(ref poGraphic, tAmtDisSolvenix, pnWidth, pnStartY);

                        pnStartY = pnStartY + 30;
                        tAmtDisSolvenix = Convert.ToInt16(oRowPdSolvenix.Field<decimal>("FCXpdGetQtyDiv")) + " " + cVB.oVB_GBResource.GetString("tPrivilege");
                        poGraphic.DrawString(tAmtDisSolvenix, cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(0, pnStartY, pnWidth, 18), poFormatCenter);
                    }
                }

                // This query checks whether the bill has a promotion row with FTXpdStaRcv '4',
                // non-empty coupon text and no coupon barcode. Only then is the block below
                // printed.
                poSQL.Clear();
                poSQL.AppendLine("SELECT TOP 1 FTXpdSolvenixText");
                poSQL.AppendLine("FROM " + tTable + " WITH(NOLOCK) ");
                poSQL.AppendLine("WHERE FTBchCode = '" + C_SETtSqlText(cVB.tVB_BchCode) + "' ");
                poSQL.AppendLine("AND FTXshDocNo = '" + C_SETtSqlText(cVB.tVB_DocNoPrn) + "' ");
                poSQL.AppendLine("AND FTXpdStaRcv = '4' AND ISNULL(FTXpdSolvenixText,'') != '' AND ISNULL(FTCpdBarSolvenix,'') = '' ");
                tCouponText = poDB.C_GEToDataQuery<string>(poSQL.ToString());

                if (!string.IsNullOrEmpty(tCouponText))
                {
                    poSQL.Clear();
                    // Promotion names come in the slip language cVB.nVB_Language, falling back to
                    // the first slip name found for the same promotion in any language. DISTINCT
                    // prints a shared name once.
                    poSQL.AppendLine("SELECT DISTINCT ISNULL(PMT.FTPmhNameSlip,(SELECT TOP 1 ISNULL(FTPmhNameSlip,'') AS FTPmhNameSlip FROM TPMTPmtHD_L WITH(NOLOCK) WHERE FTPmhDocNo = PMT.FTPmhDocNo )) AS FTPmhName ");
                    poSQL.AppendLine("FROM " + tTable + " PD WITH(NOLOCK) ");
                    poSQL.AppendLine("LEFT JOIN TPMTPmtHD_L PMT WITH(NOLOCK) ON PD.FTPmhDocNo = PMT.FTPmhDocNo AND PMT.FNLngID = '" + cVB.nVB_Language + "' ");
                    poSQL.AppendLine("WHERE PD.FTBchCode = '" + C_SETtSqlText(cVB.tVB_BchCode) + "' ");
                    poSQL.AppendLine("AND PD.FTXshDocNo = '" + C_SETtSqlText(cVB.tVB_DocNoPrn) + "' ");
                    poSQL.AppendLine("AND PD.FTXpdStaRcv = '4' AND ISNULL(PD.FTXpdSolvenixText,'') != '' AND ISNULL(PD.FTCpdBarSolvenix,'') = '' ");
                    DataTable odt = poDB.C_GEToDataQuery(poSQL.ToString());
                    if (odt != null && odt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in odt.Rows)
                        {
                            pnStartY = pnStartY + 18;
                            poGraphic.DrawString(dr.Field<string>("FTPmhName"), cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(0, pnStartY, pnWidth, 18), poFormatCenter);
                        }
                    }

                    pnStartY = pnStartY + 18;
                    tReAmt = cVB.tVB_DocNoPrn;
                    // The coupon QR text is the bill number, then "|", then the encrypted form of
                    // "<bill number>|<customer code>". Afterwards 130 units are reserved before
                    // the bill number is printed under the QR code.
                    tCst = cVB.tVB_DocNoPrn + "|" + (tCst == null ? "" : tCst);
                    tCst = new cEncryptDecrypt("1").C_CALtEncrypt(tCst, "YOUR_ENCRYPTION_KEY", 128, 128, CipherMode.CBC, PaddingMode.PKCS7);
                    cSale.C_PRNxQRCode(ref poGraphic, tReAmt + "|" + tCst, pnWidth, pnStartY);

                    pnStartY = pnStartY + 130;
                    tAmtDisSolvenix = cVB.tVB_DocNoPrn;
                    poGraphic.DrawString(tAmtDisSolvenix, cVB.aoVB_PInvLayout[5], Brushes.Black, new RectangleF(0, pnStartY, pnWidth, 18), poFormatCenter);

                    // tCouponText is read as comma-separated entries shaped like
                    // "<name>|<amount>", each printed as a row with the amount in the right
                    // column; "A|10,B|5" gives two rows. Entries with fewer than two parts are
                    // skipped, and an amount that is not a number throws and ends the section.
                    string[] aData = tCouponText.Split(',');
                    if (aData != null && aData.Length > 0)
                    {
                        foreach (string tData in aData)
                        {
                            if (!string.IsNullOrEmpty(tData))
                            {
                                string[] aPdMove = tData.Split('|');
                                if (aPdMove != null && aPdMove.Length >= 2)
                                {
                                    pnStartY = pnStartY + 18;
                                    poGraphic.DrawString(aPdMove[0], cVB.aoVB_PInvLayout[2], Brushes.Black, new RectangleF(0, pnStartY, pnWidth - 70, 18));
                                    poGraphic.DrawString(poSPFunction.SP_SETtDecShwSve(1, Convert.ToDecimal(aPdMove[1]), cVB.nVB_DecShow), cVB.aoVB_PInvLayout[3], Brushes.Black, new RectangleF(pnWidth - 70, pnStartY, 60, 18), poFormatFar);
                                }
                            }
                        }
                    }

                    pnStartY = pnStartY + 18;
                    // The coupon block ends with the document date, which must be in yyyy-MM-dd
                    // HH:mm:ss as in the document-number section.
                    poGraphic.DrawString(DateTime.ParseExact(cSale.oC_DbTblHD.Rows[0].Field<string>("FDXshDocDate"), "yyyy-MM-dd HH:mm:ss", null).ToString("dd/MM/yyyy HH:mm"), cVB.aoVB_PInvLayout[5], Brushes.Black, 0, pnStartY);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSlip", "C_PRNxPrintCoupon : " + oEx.Message, true);
            }
            finally
            {
                poDB = null;
                poSQL = null;
                poSPFunction = null;
            }
        }

        /// <summary>
        /// Print Special Message
        /// </summary>
        /// <param name="poGraphic"></param>
        /// <param name="pnStartY"></param>
        public static void C_PRNxPrintSpecialMessage(ref Graphics poGraphic, StringFormat poFormatCenter, ref int pnStartY, int pnWidth)
        {
            try
            {
                if (cVB.bVB_StaPreviewSlip) { return; }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSlip", "C_PRNxPrintSpecialMessage : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Print Round
        /// </summary>
        /// <param name="poGraphic"></param>
        /// <param name="pnStartY"></param>
        public static void C_PRNxPrintRound(ref Graphics poGraphic, StringFormat poFormatFar, StringFormat poFormatCenter, ref int pnStartY, int pnWidth)
        {
            string tRound = "";
            cSP poSPFunction = new cSP();
            try
            {
                // A rounding row prints only for a non-zero FCXshRnd, using the same right-aligned
                // amount rectangle as the other total rows.
                if (cSale.oC_DbTblHD.Rows[0].Field<decimal>("FCXshRnd") != 0)
                {
                    pnStartY += 18;
                    tRound = poSPFunction.SP_SETtDecShwSve(1, cSale.oC_DbTblHD.Rows[0].Field<decimal>("FCXshRnd"), cVB.nVB_DecShow);
                    poGraphic.DrawString(cVB.oVB_GBResource.GetString("tSlpRound") + " : ", cVB.aoVB_PInvLayout[4], Brushes.Black, 0, pnStartY);
                    poGraphic.DrawString(tRound, cVB.aoVB_PInvLayout[5],
                        Brushes.Black, new RectangleF(140, pnStartY, pnWidth - 150, 18), poFormatFar);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSlip", "C_PRNxPrintRound : " + oEx.Message, true);
            }
            finally
            {
                poSPFunction = null;
            }
        }

        /// <summary>
        /// Get Slip option by line (GetDetail)
        /// </summary>
        /// <param name="ptGshCode">GSH.FTGshCode</param>
        /// <returns></returns>
        public static List<cmlCfgSlipDT> C_GEToGetSlipDT(string ptGshCode)
        {
            // Returns the detail configuration for one section code. The result is null when the
            // configuration is missing, empty, or the query throws, so callers test for null as
            // well as for an empty list.
            List<cmlCfgSlipDT> aoSlipDT = new List<cmlCfgSlipDT>();
            try
            {
                if(cVB.aoVB_CfgSlipDT == null || cVB.aoVB_CfgSlipDT.Count == 0 ) { return null; }

                // Entries are sorted by nLine and then nSeq. The printing loops start a new row
                // whenever nLine differs from the previous entry, so this order keeps each
                // configured line together and its fields in sequence.
                aoSlipDT = cVB.aoVB_CfgSlipDT.Where(oCfn => oCfn.tGshCode == ptGshCode).OrderBy(oCfn => oCfn.nLine).ThenBy(oCfn => oCfn.nSeq).ToList();                 
            }
            catch (Exception oEx)
            {
                aoSlipDT = null;
                new cLog().C_WRTxLog("cSlip", "C_GEToGetSlipDT : " + oEx.Message, true);
            }
            return aoSlipDT;
        }

        /// <summary>
        /// Print message split line
        /// </summary>
        /// <param name="poGraphic"></param>
        /// <param name="pnStartY"></param>
        /// <param name="pnWidth"></param>
        /// <param name="ptMessage"></param>
        /// <param name="pnFont"></param>
        public static void C_FNCxPrintMsgSplitLine(ref Graphics poGraphic, ref int pnStartY, int pnWidth, string ptMessage, int pnFont, int pnCutLength = 40)
        {
            try
            {
                // Each piece is drawn on a new row 18 units lower, clipped to a rectangle pnWidth
                // wide, in font cVB.aoVB_PInvLayout[pnFont]. An empty message draws nothing and
                // leaves the cursor unchanged.
                string tSplit = ptMessage;
                int nLength = tSplit.Length;
                while (nLength > 0)
                {
                    string t1;

                    // Text that fits within pnCutLength characters is drawn as one row and ends
                    // the loop. With the default of 40, a 30-character message takes exactly one
                    // row.
                    if (tSplit.Length <= pnCutLength) { t1 = tSplit; pnStartY = pnStartY + 18; poGraphic.DrawString(t1, cVB.aoVB_PInvLayout[pnFont], Brushes.Black, new RectangleF(0, pnStartY, pnWidth, 18)); tSplit = ""; break; }
                    // Longer text is cut by cPrint.C_GETxPdtLeft at pnCutLength, and that piece is
                    // drawn as one row.
                    string tTmp1 = cPrint.C_GETxPdtLeft(tSplit, pnCutLength);
                    pnStartY = pnStartY + 18;

                    poGraphic.DrawString(tTmp1, cVB.aoVB_PInvLayout[pnFont], Brushes.Black, new RectangleF(0, pnStartY, pnWidth, 18));
                    // If the piece already holds all the remaining text, apart from surrounding
                    // spaces, the loop stops.
                    if (tSplit.Trim() == tTmp1.Trim()) { tSplit = ""; break; }

                    // The next piece starts after as many characters as the trimmed piece holds.
                    tSplit = tSplit.Substring(tTmp1.Trim().Length);
                    nLength = tSplit.Length;
                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSlip", "C_FNCxPrintMsgSplitLine : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Looks up the ISO code of an exchange-rate code for the agency cVB.tVB_AgnCode in
        /// TFNMRate. ISNULL turns a stored null into empty text, and any error returns an empty
        /// string after logging.
        /// </summary>
        public static string C_GETtGetIsoCode(string ptRate)
        {
            StringBuilder poSQL = new StringBuilder();
            cDatabase poDB = new cDatabase();
            string tIso = "";
            try
            {
                poSQL.Clear();
                poSQL.AppendLine("SELECT ISNULL(FTRteIsoCode, '') AS FTRteIsoCode FROM TFNMRate WITH(NOLOCK)");
                poSQL.AppendLine("WHERE FTRteCode = '" + C_SETtSqlText(ptRate) + "' AND FTAgnCode = '" + C_SETtSqlText(cVB.tVB_AgnCode) + "' ");
                tIso = poDB.C_GEToDataQuery<string>(poSQL.ToString());
            }
            catch (Exception oEx)
            {
                tIso = "";
                new cLog().C_WRTxLog("cSlip", "C_GETtGetIsoCode : " + oEx.Message, true);
            }
            finally
            {
                poSQL = null;
                poDB = null;
            }
            return tIso;
        }

        /// <summary>
        /// Escape text for a SQL string literal
        /// </summary>
        /// <param name="ptText"></param>
        /// <returns></returns>
        private static string C_SETtSqlText(string ptText)
        {
            // Null becomes empty text, and each single quote is doubled, so it's becomes it''s,
            // and the value cannot end the quoted SQL literal it is placed in.
            return ptText == null ? "" : ptText.Replace("'", "''");
        }
    }
}
