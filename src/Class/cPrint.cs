using System;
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
                    new { ptTable = ptTable ?? "", ptField = ptField ?? "", ptDocType = ptDocType ?? "" }, 60);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cPrint", "C_GETtPrinterByDoc : " + oEx.Message, true);
            }
            return new DataTable();
        }

        /// <summary>
        /// Draw the receipt of documents: branch, number and date, customer, the documents paid,
        /// the totals and the pay lines.
        /// </summary>
        public static void C_PRNxRcvPaymentSlip(Graphics poGraphic, cRcvPayment poRcv)
        {
            try
            {
                cSP oSP = new cSP();
                Font oFont = new Font("Tahoma", 8F);
                Font oBold = new Font("Tahoma", 9F, FontStyle.Bold);
                int nY = 10, nW = 270;
                Action<string, string, Font> C_DRWxLine = (ptLeft, ptRight, poFont) =>
                {
                    poGraphic.DrawString(ptLeft ?? "", poFont, Brushes.Black, 5, nY);
                    if (!string.IsNullOrEmpty(ptRight))
                    {
                        SizeF oSize = poGraphic.MeasureString(ptRight, poFont);
                        poGraphic.DrawString(ptRight, poFont, Brushes.Black, nW - oSize.Width, nY);
                    }
                    nY += (int)poFont.GetHeight(poGraphic) + 2;
                };
                C_DRWxLine(cVB.tVB_BchName ?? cVB.tVB_BchCode, "", oBold);
                C_DRWxLine(cRcvPayment.tC_DocNo, cRcvPayment.dC_DocDate.ToString("dd/MM/yyyy HH:mm"), oFont);
                C_DRWxLine(poRcv.oC_SpHDCst == null ? "" : (poRcv.oC_SpHD.FTCstCode + " " + poRcv.oC_SpHDCst.FTXshCtrName), "", oFont);
                C_DRWxLine(new string('-', 60), "", oFont);
                foreach (var oDT in (poRcv.aoC_SpDT ?? new System.Collections.Generic.List<Models.Database.cmlTARTSpDT>()).OrderBy(oItem => oItem.FNXsdSeqNo))
                {
                    C_DRWxLine(oDT.FTXsdInvNo, oSP.SP_SETtDecShwSve(1, Convert.ToDecimal(oDT.FCXsdInvPay), cVB.nVB_DecShow), oFont);
                }
                C_DRWxLine(new string('-', 60), "", oFont);
                C_DRWxLine("Total", oSP.SP_SETtDecShwSve(1, Convert.ToDecimal(poRcv.oC_SpHD.FCXshTotal), cVB.nVB_DecShow), oFont);
                C_DRWxLine("WHT", oSP.SP_SETtDecShwSve(1, Convert.ToDecimal(poRcv.oC_SpHD.FCXshWht), cVB.nVB_DecShow), oFont);
                C_DRWxLine("Amount", oSP.SP_SETtDecShwSve(1, Convert.ToDecimal(poRcv.oC_SpHD.FCXshAmt), cVB.nVB_DecShow), oBold);
                foreach (var oRC in (poRcv.aoC_SpRC ?? new System.Collections.Generic.List<Models.Database.cmlTARTSpRC>()).OrderBy(oItem => oItem.FNXrcSeqNo))
                {
                    C_DRWxLine(oRC.FTRcvName + " " + oRC.FTXrcRefNo1, oSP.SP_SETtDecShwSve(1, Convert.ToDecimal(oRC.FCXrcAmt), cVB.nVB_DecShow), oFont);
                    if (Convert.ToDecimal(oRC.FCXrcChg) > 0) C_DRWxLine("Change", oSP.SP_SETtDecShwSve(1, Convert.ToDecimal(oRC.FCXrcChg), cVB.nVB_DecShow), oFont);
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
