using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using TeldeVan.Class;
using TeldeVan.Forms;
using TeldeVan.Models.Database;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// Printing on paper: the default printer is CUPS's cups-pdf printer "PDF" (stubs/services.sh),
    /// which writes each job as a PDF; the PDF's text (pdftotext) is what came out on paper.
    /// </summary>
    public class PrintTests : IDisposable
    {
        public PrintTests()
        {
            // the start and the login: the certificate is of the login's branch, POS, shift and user, as the upload queue takes it
            cTestUI.C_PRCoLogin();
            cVB.nVB_DecShow = 2;
            cVB.tVB_PrinterName = "";
        }

        public void Dispose()
        {
            cTestUI.C_DELxLogin();
        }

        /// <summary>
        /// Text of the first PDF written since pdStart whose text holds ptText: cups-pdf writes a
        /// job of a local user to PDF/ in the home of /etc/passwd, of any other to
        /// /var/spool/cups-pdf/ANONYMOUS. The printer may be slow, so it waits up to a minute.
        /// </summary>
        internal static string C_GETtPrintedPdf(DateTime pdStart, string ptText)
        {
            for (int nTry = 0; nTry < 120; nTry++)
            {
                string tText = C_GETatPrintedPdf(pdStart, ptText).FirstOrDefault();
                if (tText != null) return tText;
                Thread.Sleep(500);
            }
            return null;
        }

        /// <summary>The texts of the PDFs printed since pdStart that hold ptText, as they stand now.</summary>
        internal static List<string> C_GETatPrintedPdf(DateTime pdStart, string ptText)
        {
            string tHome = File.ReadAllLines("/etc/passwd").Select(tLine => tLine.Split(':')).Where(atCol => atCol[0] == Environment.UserName).Select(atCol => atCol[5]).FirstOrDefault() ?? "/nonexistent";
            string[] atDir = { Path.Combine(tHome, "PDF"), "/var/spool/cups-pdf/ANONYMOUS" };
            List<string> atText = new List<string>();
            foreach (string tFile in atDir.Where(Directory.Exists).SelectMany(tDir => Directory.GetFiles(tDir, "*.pdf")))
            {
                if (File.GetLastWriteTimeUtc(tFile) < pdStart) continue;
                Process oPdf = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + tFile + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
                string tText = oPdf.StandardOutput.ReadToEnd();
                oPdf.WaitForExit();
                if (tText.Contains(ptText)) atText.Add(tText);
            }
            return atText;
        }

        /// <summary>
        /// Print: a saved withholding-tax certificate printed with the screen's print
        /// button (cPrint.C_PRNbTaxByReport through the report engine to the default printer)
        /// comes out with its number, its amounts and its line.
        /// </summary>
        [Fact]
        public void WhTaxPrint_CertificateOnPaperCarriesNumberAndAmounts()
        {
            string tDocNo = cVB.tVB_PosCode + "WHT" + DateTime.Now.ToString("HHmmssfff");
            string tBch = cVB.tVB_BchCode;
            cWhTax oWhTax = new cWhTax();
            Assert.True(oWhTax.C_DATbInsertWht(new cmlTPSTWhTax
            {
                aoTPSTWhTaxHD = new List<cmlTPSTWhTaxHD> { new cmlTPSTWhTaxHD { FTBchCode = tBch, FTXshDocNo = tDocNo, FDXshDocDate = DateTime.Now, FTPosCode = cVB.tVB_PosCode, FTShfCode = cVB.tVB_ShfCode, FTUsrCode = cVB.tVB_UsrCode, FTXshVATInOrEx = "1", FTXshStaDoc = "1", FTXshStaApv = "1", FNXshDocPrint = 0, FCXshTotal = 1926, FCXshVat = 126, FCXshVatable = 1800, FCXshWpTax = 54, FCXshGrand = 1872 } },
                aoTPSTWhTaxHDCst = new List<cmlTPSTWhTaxHDCst> { new cmlTPSTWhTaxHDCst { FTBchCode = tBch, FTXshDocNo = tDocNo, FTXshCstName = "Customer 19", FTXshAddrTax = "1234567890123" } },
                aoTPSTWhTaxDT = new List<cmlTPSTWhTaxDT> { new cmlTPSTWhTaxDT { FTBchCode = tBch, FTXshDocNo = tDocNo, FNXsdSeqNo = 1, FTPdtCode = "WHT19", FCXsdNet = 1926, FCXsdWhtRate = 3, FCXsdWhtAmt = 54, FTXsdWhType = "2" } },
                aoTPSTWhTaxHDDocRef = new List<cmlTPSTWhTaxHDDocRef>()
            }));

            DateTime dStart = DateTime.UtcNow.AddSeconds(-2);
            using (wWhTax oForm = new wWhTax())
            {
                BindingFlags nFlags = BindingFlags.Instance | BindingFlags.NonPublic;
                ((cWhTax)typeof(wWhTax).GetField("oW_WhTax", nFlags).GetValue(oForm)).tC_DocNo = tDocNo;
                Assert.Empty(cTestUI.C_RUNaCloseMsg(() => typeof(wWhTax).GetMethod("ocmPrint_Click", nFlags).Invoke(oForm, new object[] { null, EventArgs.Empty })));
            }

            string tText = C_GETtPrintedPdf(dStart, tDocNo);
            Assert.NotNull(tText);
            Assert.Contains("Customer 19", tText);
            Assert.Contains("1872.00", tText);
            Assert.Contains("54.00", tText);
        }
    }
}
