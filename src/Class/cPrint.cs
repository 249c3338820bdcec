using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

namespace TeldeVan.Class
{
    /// <summary>
    /// Printing of documents: printer of a document type, slips drawn on a page.
    /// </summary>
    public static partial class cPrint
    {
        /// <summary>
        /// Printer set for a document type (TCNMPrnDoc: table, key field, document type) with its
        /// driver name (FTPrnDriver); empty when none is set.
        /// </summary>
        public static DataTable C_GETtPrinterByDoc(string ptTable, string ptField, string ptDocType)
        {
            try
            {
                return new cDatabase().C_GEToDataTablePrm(
                    "SELECT FTPrnDriver FROM TCNMPrnDoc WITH(NOLOCK) WHERE FTPdcTable = @ptTable AND FTPdcField = @ptField AND FTPdcDocType = @ptDocType AND ISNULL(FTPrnDriver,'') <> ''",
                    new { ptTable = ptTable ?? "", ptField = ptField ?? "", ptDocType = ptDocType ?? "" }, cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cPrint", "C_GETtPrinterByDoc : " + oEx.Message, true);
            }
            return new DataTable();
        }

        /// <summary>
        /// Lines of the receipt of documents, top to bottom: branch, number and date, customer,
        /// the documents paid, the totals and the pay lines. Each line is { left text, right text,
        /// "B" when bold }.
        /// </summary>
        public static List<string[]> C_GETaRcvPaymentSlip(cRcvPayment poRcv)
        {
            List<string[]> atLine = new List<string[]>();
            cSP oSP = new cSP();
            Func<decimal?, string> C_FMTtAmt = pcAmt => oSP.SP_SETtDecShwSve(1, Convert.ToDecimal(pcAmt), cVB.nVB_DecShow);
            atLine.Add(new[] { cVB.tVB_BchName ?? cVB.tVB_BchCode, "", "B" });
            atLine.Add(new[] { cRcvPayment.tC_DocNo, cRcvPayment.dC_DocDate.ToString("dd/MM/yyyy HH:mm"), "" });
            atLine.Add(new[] { poRcv.oC_SpHDCst == null ? "" : (poRcv.oC_SpHD.FTCstCode + " " + poRcv.oC_SpHDCst.FTXshCtrName), "", "" });
            atLine.Add(new[] { new string('-', 60), "", "" });
            foreach (var oDT in (poRcv.aoC_SpDT ?? new List<Models.Database.cmlTARTSpDT>()).OrderBy(oItem => oItem.FNXsdSeqNo))
            {
                atLine.Add(new[] { oDT.FTXsdInvNo, C_FMTtAmt(oDT.FCXsdInvPay), "" });
            }
            atLine.Add(new[] { new string('-', 60), "", "" });
            atLine.Add(new[] { "Total", C_FMTtAmt(poRcv.oC_SpHD.FCXshTotal), "" });
            atLine.Add(new[] { "WHT", C_FMTtAmt(poRcv.oC_SpHD.FCXshWht), "" });
            atLine.Add(new[] { "Amount", C_FMTtAmt(poRcv.oC_SpHD.FCXshAmt), "B" });
            foreach (var oRC in (poRcv.aoC_SpRC ?? new List<Models.Database.cmlTARTSpRC>()).OrderBy(oItem => oItem.FNXrcSeqNo))
            {
                atLine.Add(new[] { oRC.FTRcvName + " " + oRC.FTXrcRefNo1, C_FMTtAmt(oRC.FCXrcAmt), "" });
                if (Convert.ToDecimal(oRC.FCXrcChg) > 0) atLine.Add(new[] { "Change", C_FMTtAmt(oRC.FCXrcChg), "" });
            }
            return atLine;
        }

        /// <summary>
        /// Draw the receipt of documents (the lines of C_GETaRcvPaymentSlip) on a printed page.
        /// </summary>
        public static void C_PRNxRcvPaymentSlip(Graphics poGraphic, cRcvPayment poRcv)
        {
            try
            {
                using (Font oFont = new Font("Tahoma", 8F))
                using (Font oBold = new Font("Tahoma", 9F, FontStyle.Bold))
                {
                    int nY = 10, nW = 270;
                    foreach (string[] atLine in C_GETaRcvPaymentSlip(poRcv))
                    {
                        Font oLineFont = atLine[2] == "B" ? oBold : oFont;
                        poGraphic.DrawString(atLine[0] ?? "", oLineFont, Brushes.Black, 5, nY);
                        if (!string.IsNullOrEmpty(atLine[1]))
                        {
                            SizeF oSize = poGraphic.MeasureString(atLine[1], oLineFont);
                            poGraphic.DrawString(atLine[1], oLineFont, Brushes.Black, nW - oSize.Width, nY);
                        }
                        nY += (int)oLineFont.GetHeight(poGraphic) + 2;
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cPrint", "C_PRNxRcvPaymentSlip : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Left part of a product text cut to pnLength characters (null gives ""), so a slip line
        /// stays inside its text column.
        /// </summary>
        public static string C_GETxPdtLeft(string ptText, int pnLength)
        {
            try
            {
                if (string.IsNullOrEmpty(ptText)) return "";
                System.Globalization.StringInfo oText = new System.Globalization.StringInfo(ptText);
                // Counted in text elements, so a Thai vowel or tone mark stays with its letter.
                return oText.LengthInTextElements <= pnLength ? ptText : oText.SubstringByTextElements(0, pnLength);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cPrint", "C_GETxPdtLeft : " + oEx.Message, true);
                return ptText ?? "";
            }
        }
    }
}
