using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Models.Database;

namespace TeldeVan.Forms
{
    /// <summary>
    /// Progress popup of the master-data download: takes the download tasks of TSysSyncData, asks the
    /// back office which to run (cSyncData.C_GETaTableSync), runs them with cSyncData.C_PRCxSyncDwn
    /// and closes when the run is complete.
    /// </summary>
    public class wProgress : Form
    {
        /// <summary>
        /// Mode of the run: 4 = delete data (cVB.bVB_StaDeleteSync set by the caller: each task's local
        /// data is cleared before its download); any other value = download
        /// </summary>
        private int nW_Mode;

        /// <summary>
        /// true = the window may be closed before the run is complete (the run goes on behind)
        /// </summary>
        private bool bW_AlwClose;

        /// <summary>
        /// Last-sync date sent for every task, e.g. "1999-01-01" to download everything again;
        /// empty = each task's own FDSynLast
        /// </summary>
        public string tW_DateSync = "";

        private List<cmlTSysSyncData> aoW_Sync = new List<cmlTSysSyncData>();
        private bool bW_Done;
        private Label olaW_Title;
        private Label olaW_Task;
        private ProgressBar opgW_Sync;

        /// <summary>
        /// Progress popup
        /// </summary>
        /// <param name="pnMode">4 = delete data, other = download</param>
        /// <param name="pbAlwClose">true = may be closed before the run is complete</param>
        public wProgress(int pnMode, bool pbAlwClose)
        {
            nW_Mode = pnMode;
            bW_AlwClose = pbAlwClose;

            this.Name = "wProgress";
            this.Text = nW_Mode == 4 ? "Delete Data" : "Download";
            this.Size = new Size(460, 170);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ControlBox = bW_AlwClose;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.BackColor = Color.White;

            olaW_Title = new Label { Text = this.Text, Dock = DockStyle.Top, Height = 36, ForeColor = Color.White, BackColor = cVB.oVB_ColDark, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(10, 0, 0, 0) };
            olaW_Task = new Label { Dock = DockStyle.Top, Height = 36, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(10, 0, 0, 0) };
            opgW_Sync = new ProgressBar { Dock = DockStyle.Top, Height = 24, Minimum = 0, Maximum = 1, Value = 0 };
            this.Controls.Add(opgW_Sync);
            this.Controls.Add(olaW_Task);
            this.Controls.Add(olaW_Title);

            this.Shown += W_PRCxShown;
            this.FormClosing += (s, e) =>
            {
                if (!bW_Done && !bW_AlwClose && e.CloseReason == CloseReason.UserClosing) e.Cancel = true;
            };
        }

        /// <summary>
        /// Start the run when the window shows
        /// </summary>
        private void W_PRCxShown(object sender, EventArgs e)
        {
            cSyncData oSync;
            List<cmlTSysSyncData> aoTable;
            DateTime dDateSync;
            try
            {
                this.Refresh();
                oSync = new cSyncData();

                // download tasks of this app (TSysSyncData), in mode 1 with the tasks of the hook
                // (products, prices ...) first; with a date to sync from, every task asks from that date
                aoTable = oSync.C_GETaTableSyncDB(nW_Mode).Where(oItem => oItem.FTSynTable_L == "API2PSMaster").ToList();
                if (!string.IsNullOrEmpty(tW_DateSync) && DateTime.TryParse(tW_DateSync, out dDateSync))
                {
                    foreach (cmlTSysSyncData oItem in aoTable) oItem.FDSynLast = dDateSync;
                }

                // the back office says which tasks to run
                aoW_Sync = aoTable.Count > 0 ? oSync.C_GETaTableSync(aoTable) : new List<cmlTSysSyncData>();
                // the counters are of this run: a task counts as a success only when it loads
                cVB.nVB_SyncSuccess = 0;
                cVB.nVB_SyncMax = aoW_Sync.Count;
                new cLog().C_WRTxLog("wProgress", "W_PRCxShown : mode " + nW_Mode + ", tasks " + aoW_Sync.Count + ", date " + tW_DateSync, cVB.bVB_AlwPrnLog);
                if (aoW_Sync.Count == 0)
                {
                    W_PRCxDone();
                    return;
                }

                opgW_Sync.Maximum = aoW_Sync.Count;
                oSync.C_PRCxSyncDwn(aoW_Sync, tW_DateSync, W_PRCxProgress, W_PRCxComplete);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wProgress", "W_PRCxShown : " + oEx.Message, true);
                W_PRCxDone();
            }
        }

        /// <summary>
        /// Progress of the run: the value reported is the sequence number of the task being run
        /// </summary>
        private void W_PRCxProgress(object sender, ProgressChangedEventArgs e)
        {
            int nIdx;
            try
            {
                nIdx = aoW_Sync.FindIndex(oItem => oItem.FNSynSeqNo == e.ProgressPercentage);
                if (nIdx < 0) return;
                opgW_Sync.Value = Math.Min(opgW_Sync.Maximum, nIdx + 1);
                olaW_Task.Text = (nIdx + 1) + "/" + aoW_Sync.Count + "  " + (aoW_Sync[nIdx].FTSynName ?? aoW_Sync[nIdx].FTSynTable);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wProgress", "W_PRCxProgress : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Run complete: close
        /// </summary>
        private void W_PRCxComplete(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                new cLog().C_WRTxLog("wProgress", "W_PRCxComplete : " + e.Error.Message, true);
            }
            new cLog().C_WRTxLog("wProgress", "W_PRCxComplete : success " + cVB.nVB_SyncSuccess + "/" + cVB.nVB_SyncMax, cVB.bVB_AlwPrnLog);
            W_PRCxDone();
        }

        /// <summary>
        /// Close the window (on the UI thread)
        /// </summary>
        private void W_PRCxDone()
        {
            if (this.IsDisposed) return;
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(W_PRCxDone));
                return;
            }
            bW_Done = true;
            opgW_Sync.Value = opgW_Sync.Maximum;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
