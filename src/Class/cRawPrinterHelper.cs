/*
 * Sends a block of unmanaged bytes to a named printer as one unformatted job. On Windows NT it
 * opens the printer through the spooler API and writes a single document with a single page. On
 * other systems it copies the bytes into a managed array and pipes them to the lp command. Every
 * failure, exceptions included, is logged and returns false.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace TeldeVan.Class
{
    /// <summary>
    /// Sends raw bytes (ESC/POS commands such as the cash-drawer kick) to a printer: through the
    /// Windows spooler (winspool.drv, RAW datatype) on Windows, through CUPS (lp -o raw) elsewhere.
    /// </summary>
    public static class cRawPrinterHelper
    {
        /// <summary>
        /// Sequential ANSI layout matching the spooler's DOC_INFO_1A structure, passed by pointer
        /// to StartDocPrinter at level 1.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class DOCINFOA
        {
            [MarshalAs(UnmanagedType.LPStr)] public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)] public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)] public string pDataType;
        }

        [DllImport("winspool.Drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = CharSet.Ansi)]
        private static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, IntPtr pd);
        [DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint = "StartDocPrinterA", SetLastError = true, CharSet = CharSet.Ansi)]
        private static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In, MarshalAs(UnmanagedType.LPStruct)] DOCINFOA di);
        [DllImport("winspool.Drv", EntryPoint = "EndDocPrinter", SetLastError = true)]
        private static extern bool EndDocPrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint = "StartPagePrinter", SetLastError = true)]
        private static extern bool StartPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint = "EndPagePrinter", SetLastError = true)]
        private static extern bool EndPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint = "WritePrinter", SetLastError = true)]
        private static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, int dwCount, out int dwWritten);

        /// <summary>
        /// Send pnCount bytes at pBytes to printer ptPrinterName as one RAW job; true when all were written.
        /// </summary>
        public static bool SendBytesToPrinter(string ptPrinterName, IntPtr pBytes, int pnCount)
        {
            try
            {
                // Invalid input is refused before any printer is touched.
                if (string.IsNullOrEmpty(ptPrinterName) || pBytes == IntPtr.Zero || pnCount <= 0) return false;
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    int nWritten = 0;
                    bool bOk = false;
                    // Each step runs only when the one before it succeeded, and each opened stage
                    // is closed in reverse order: page, document, printer.
                    if (OpenPrinter(ptPrinterName.Normalize(), out IntPtr hPrinter, IntPtr.Zero))
                    {
                        // The RAW datatype makes the spooler hand the bytes to the printer without
                        // rendering them; pOutputFile stays null, so the job goes to the printer
                        // itself.
                        if (StartDocPrinter(hPrinter, 1, new DOCINFOA { pDocName = "TeldeVan RAW", pDataType = "RAW" }))
                        {
                            if (StartPagePrinter(hPrinter))
                            {
                                bOk = WritePrinter(hPrinter, pBytes, pnCount, out nWritten);
                                EndPagePrinter(hPrinter);
                            }
                            EndDocPrinter(hPrinter);
                        }
                        ClosePrinter(hPrinter);
                    }
                    // Success needs both WritePrinter's result and every byte written; for
                    // example, asking for 5 bytes and writing 3 gives false.
                    return bOk && nWritten == pnCount;
                }

                // CUPS: lp reads the job from its standard input.
                byte[] aData = new byte[pnCount];
                Marshal.Copy(pBytes, aData, 0, pnCount);
                // -s silences lp's job message and -o raw passes the bytes unfiltered. Quotes are
                // stripped from the printer name so it stays a single quoted -d argument.
                ProcessStartInfo oInfo = new ProcessStartInfo("lp", "-s -o raw -d \"" + ptPrinterName.Replace("\"", "") + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                };
                using (Process oLp = Process.Start(oInfo))
                {
                    // Closing standard input marks the end of the job data for lp; it must happen
                    // before waiting, or lp would keep reading.
                    using (Stream oIn = oLp.StandardInput.BaseStream)
                    {
                        oIn.Write(aData, 0, aData.Length);
                    }
                    // lp gets ten seconds, after which it is killed and the send counts as failed;
                    // otherwise exit code 0 means success.
                    if (!oLp.WaitForExit(10000)) { oLp.Kill(); return false; }
                    return oLp.ExitCode == 0;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cRawPrinterHelper", "SendBytesToPrinter : " + oEx.Message, true);
                return false;
            }
        }
    }
}
