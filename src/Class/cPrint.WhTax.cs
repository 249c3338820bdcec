using System;
using System.Data;
using System.Drawing.Printing;
using Stimulsoft.Report;

namespace TeldeVan.Class
{
    /// <summary>
    /// Printing of the withholding-tax certificate (TPSTWhTaxHD and its lines, customer and
    /// address) through the report engine.
    /// </summary>
    public static partial class cPrint
    {
        /// <summary>
        /// Print a withholding-tax certificate: its header, customer, address and lines are given
        /// to the report with the amount in words, the branch and the copy number (pnDocPrint
        /// earlier prints: 0 = original); printed on ptPrinter (or the default printer) when
        /// pbPrint, else shown. False when the document is not found or printing fails.
        /// </summary>
        /// <param name="pnMode">0 = certificate</param>
        public static bool C_PRNbTaxByReport(int pnMode, string ptDocNo, string ptPrinter, string ptGrandText, string ptBchCode, string ptRptFile, int pnDocPrint, bool pbPrint)
        {
            try
            {
                cDatabase oDatabase = new cDatabase();
                object oPrm = new { ptDocNo = ptDocNo ?? "", ptBchCode = ptBchCode ?? "" };
                DataTable oHD = oDatabase.C_GEToDataTablePrm("SELECT * FROM TPSTWhTaxHD WHERE FTXshDocNo = @ptDocNo AND FTBchCode = @ptBchCode", oPrm, cVB.nVB_CmdTimeout);
                if (oHD == null || oHD.Rows.Count == 0) return false;
                DataTable oCst = oDatabase.C_GEToDataTablePrm("SELECT * FROM TPSTWhTaxHDCst WHERE FTXshDocNo = @ptDocNo AND FTBchCode = @ptBchCode", oPrm, cVB.nVB_CmdTimeout);
                // the certificate's address: TPSTWhTaxAddress_L of the customer's tax number (as the upload takes it)
                DataTable oAddr = oDatabase.C_GEToDataTablePrm("SELECT AD.* FROM TPSTWhTaxAddress_L AD INNER JOIN TPSTWhTaxHDCst HDC ON AD.FTAddTaxNo = HDC.FTXshAddrTax WHERE HDC.FTXshDocNo = @ptDocNo AND HDC.FTBchCode = @ptBchCode AND AD.FNLngID = @pnLngID",
                    new { ptDocNo = ptDocNo ?? "", ptBchCode = ptBchCode ?? "", pnLngID = cVB.nVB_Language }, cVB.nVB_CmdTimeout);
                DataTable oDT = oDatabase.C_GEToDataTablePrm("SELECT * FROM TPSTWhTaxDT WHERE FTXshDocNo = @ptDocNo AND FTBchCode = @ptBchCode ORDER BY FNXsdSeqNo", oPrm, cVB.nVB_CmdTimeout);
                oHD.TableName = "TPSTWhTaxHD";
                if (oCst != null) oCst.TableName = "TPSTWhTaxHDCst";
                if (oAddr != null) oAddr.TableName = "TPSTWhTaxAddress_L";
                if (oDT != null) oDT.TableName = "TPSTWhTaxDT";

                using (StiReport oReport = new StiReport())
                {
                    oReport.ReportName = "WhTax";
                    if (!string.IsNullOrEmpty(ptRptFile) && System.IO.File.Exists(ptRptFile)) oReport.Load(ptRptFile);
                    oReport.Dictionary.Variables.Add("tDocNo", ptDocNo);
                    oReport.Dictionary.Variables.Add("tBchCode", ptBchCode);
                    oReport.Dictionary.Variables.Add("tGndText", ptGrandText ?? "");
                    oReport.Dictionary.Variables.Add("nDocPrint", pnDocPrint);
                    oReport.Dictionary.Variables.Add("tCopy", pnDocPrint == 0 ? "ORIGINAL" : "COPY " + pnDocPrint);
                    oReport.RegData(oHD);
                    if (oCst != null) oReport.RegData(oCst);
                    if (oAddr != null) oReport.RegData(oAddr);
                    if (oDT != null) oReport.RegData(oDT);
                    oReport.Render();
                    if (pbPrint)
                    {
                        PrinterSettings oSettings = new PrinterSettings();
                        if (!string.IsNullOrEmpty(ptPrinter)) oSettings.PrinterName = ptPrinter;
                        oReport.Print(oSettings);
                    }
                    else
                    {
                        oReport.ShowDialog();
                    }
                }
                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cPrint", "C_PRNbTaxByReport : " + oEx.Message, true);
            }
            return false;
        }
    }
}
