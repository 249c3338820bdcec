using System;
using System.IO;

namespace TeldeVan.Class
{
    /// <summary>
    /// Write log file (Log\yyyyMMdd.txt under the program folder)
    /// </summary>
    public class cLog
    {
        private static readonly object oC_Lock = new object();

        /// <summary>
        /// Write log
        /// </summary>
        /// <param name="ptModule">form or class name</param>
        /// <param name="ptMsg">message</param>
        /// <param name="pbError">true = error log</param>
        public void C_WRTxLog(string ptModule, string ptMsg, bool pbError = false)
        {
            try
            {
                string tPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                lock (oC_Lock)
                {
                    Directory.CreateDirectory(tPath);
                    File.AppendAllText(Path.Combine(tPath, DateTime.Now.ToString("yyyyMMdd") + ".txt"),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + (pbError ? " [ERR] " : " [INF] ") + ptModule + " : " + ptMsg + Environment.NewLine);
                }
            }
            catch { }
        }
    }
}
