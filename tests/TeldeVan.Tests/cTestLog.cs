/*
 * Collects the error lines the program writes to today's log while one action runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TeldeVan.Tests
{
    /// <summary>
    /// The errors the program logs (cLog, "[ERR]" lines of Log/yyyyMMdd.txt) while an action runs
    /// </summary>
    internal static class cTestLog
    {
        internal static List<string> C_RUNaErrors(Action poAction)
        {
            string tLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", DateTime.Now.ToString("yyyyMMdd") + ".txt");
            // Reading starts at the file's size before the action, so only appended lines are
            // returned; a missing file counts as 0.
            long nStart = File.Exists(tLog) ? new FileInfo(tLog).Length : 0;
            poAction();
            if (!File.Exists(tLog)) return new List<string>();
            // FileShare.ReadWrite lets the file be read while it may still be open for writing.
            using (FileStream oStream = new FileStream(tLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                oStream.Seek(nStart, SeekOrigin.Begin);
                // Lines are split on '\n' and have a trailing '\r' trimmed.
                return new StreamReader(oStream).ReadToEnd().Split('\n').Where(tLine => tLine.Contains(" [ERR] ")).Select(tLine => tLine.TrimEnd('\r')).ToList();
            }
        }
    }
}
