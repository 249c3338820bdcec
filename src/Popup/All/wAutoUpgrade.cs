/*
 * A popup form that runs in one of two modes chosen by the constructor argument. Mode 1 reads
 * pending upgrade JSON files from an AdaUpgrade folder next to the application folder and lists
 * the programs to update. On accept, it may replace the TeldeVanTools executable and then
 * publishes an upgrade task to a RabbitMQ queue. Any other mode lists the zip files in the sibling
 * Backup folder, and double-clicking a row shows the Readme.txt inside that zip. The mode is
 * stored in nW_Mode before any setup runs, because design, text and data loading all branch on it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TeldeVan.Class;
using Newtonsoft.Json;
using System.IO;
using System.Diagnostics;
using System.IO.Compression;

namespace TeldeVan.Popup.All
{
    public partial class wAutoUpgrade : Form
    {
        /// <summary>
        /// Helper instance kept as a field. Grid formatting in W_SETxDesign builds its own new
        /// instances instead.
        /// </summary>
        cSP oW_SP;
        /// <summary>
        /// Localised string table picked in W_SETxText. W_SETxColGrid reads it later, so W_SETxText
        /// has to run before any grid columns are set up.
        /// </summary>
        System.Resources.ResourceManager oW_Resource;
        string tW_KbdScreen;
        /// <summary>
        /// 1 selects the pending-upgrade view. Every other value selects the backup history view.
        /// </summary>
        int nW_Mode;

        /// <summary>
        /// Set from the last JSON file that W_GETxLoadData processes.
        /// </summary>
        string tW_DocNo;
        /// <summary>
        /// Folder name under AdaUpgrade that ocmAccept_Click uses to find the new
        /// TeldeVanTools.exe. It is reset to empty at the start of each load, then filled from the
        /// last JSON file processed.
        /// </summary>
        string tW_DirecUpd;
        public wAutoUpgrade(int nMode)
        {
            InitializeComponent();
            try
            {
                oW_SP = new cSP();
                tW_KbdScreen = "AutoUpgrade";
                nW_Mode = nMode;
                // Places the form at the top-left of the first screen's working area before it is
                // maximised.
                Location = Screen.AllScreens[0].WorkingArea.Location;
                W_SETxDesign();
                W_SETxText();


                // Loading runs after W_SETxText because W_GETxLoadData calls W_SETxColGrid, which
                // reads column captions from oW_Resource.
                if (nW_Mode == 1) W_GETxLoadData();
                else W_GETxLoadDataShow();
            }
            catch (Exception ex)
            {
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wAutoUpgrade", "wAutoUpgrade : " + ex.Message, true);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            try
            {
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(70, 0, 0, 0)))
                {
                    // Paints a black fill with alpha 70 of 255 over the clip area, which darkens
                    // whatever shows through the panels.
                    e.Graphics.FillRectangle(brush, e.ClipRectangle);
                    brush.Dispose();
                }
            }
            catch (Exception ex)
            {
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wChooseItemRef", "OnPaintBackground " + ex.Message, true);
            }
        }

        #region "Funtion"

        /// <summary>
        /// Applies the shared dark colour to the header, footer and buttons. Both mode panels dock
        /// Fill inside opnUpgrade, so BringToFront picks which one is visible.
        /// </summary>
        private void W_SETxDesign()
        {
            try
            {
                opnHD.BackColor = cVB.oVB_ColDark;
                ocmAccept.BackColor = cVB.oVB_ColDark;
                ocmBack.BackColor = cVB.oVB_ColDark;
                opnBottom.BackColor = cVB.oVB_ColDark;

                if (nW_Mode == 1)
                {
                    // Mode 1 uses the C1FlexGrid and shows the accept button. The history view has
                    // nothing to accept, so it hides that button.
                    new cSP().SP_SETxSetGridFormat(ogdDTUpgraded);
                    this.ocmAccept.Visible = true;
                    this.opnDT.BringToFront();
                }
                else
                {
                    new cSP().SP_SETxSetGridviewFormat(ogdShowUpgrd);
                    this.ocmAccept.Visible = false;
                    this.opnShowUpgrade.BringToFront();
                }
            }
            catch (Exception ex)
            {
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wAutoUpgrade", "W_SETxDesign : " + ex.Message, true);
            }
        }

        private void W_SETxText()
        {
            try
            {
                // Language codes 1, 4, 5 and 6 pick the Thai, Lao, Vietnamese and Khmer tables.
                // Every other value falls back to English.
                switch (cVB.nVB_Language)
                {
                    case 1:
                        oW_Resource = new System.Resources.ResourceManager(typeof(TeldeVan.Resources_String.Local.resPopup_TH));
                        break;
                    case 4:
                        oW_Resource = new System.Resources.ResourceManager(typeof(TeldeVan.Resources_String.Local.resPopup_LAO));
                        break;
                    case 5:
                        oW_Resource = new System.Resources.ResourceManager(typeof(TeldeVan.Resources_String.Local.resPopup_VN));
                        break;
                    case 6:
                        oW_Resource = new System.Resources.ResourceManager(typeof(TeldeVan.Resources_String.Local.resPopup_KHM));
                        break;
                    default:
                        oW_Resource = new System.Resources.ResourceManager(typeof(TeldeVan.Resources_String.Local.resPopup_EN));
                        break;
                }

                // Each mode sets captions only for the controls of its own panel. Both modes share
                // the button texts.
                if (nW_Mode == 1)
                {
                    olaTitle.Text = oW_Resource.GetString("tTitleUpgrade");
                    olaShow.Text = oW_Resource.GetString("tDescUpgrade");
                    olaHeadJson.Text = oW_Resource.GetString("tHeadJson");
                    olaReadme.Text = oW_Resource.GetString("tReadme");
                    olaDetailNew.Text = oW_Resource.GetString("tDetailNew");
                }
                else
                {
                    olaTitle.Text = oW_Resource.GetString("tTitleShow");
                    olaHeadJson.Text = oW_Resource.GetString("tHeadJson");
                    otbColDateUp.HeaderText = oW_Resource.GetString("tDateUpgrade");
                    otbColRelease.HeaderText = oW_Resource.GetString("tReleaseUp");
                    otbColReadme.HeaderText = oW_Resource.GetString("tReadmeUp");
                }
                ocmAccept.Text = oW_Resource.GetString("tConfirmUpgrade");
                ocmBack.Text = oW_Resource.GetString("tCancelUpgrade");
            }
            catch (Exception ex)
            {
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wAutoUpgrade", "W_SETxText : " + ex.Message, true);
            }
        }

        /// <summary>
        /// Sizes and aligns the three named columns only when the grid is ogdDTUpgraded. For any
        /// other grid it does nothing.
        /// </summary>
        private void W_SETxColGrid(C1.Win.C1FlexGrid.C1FlexGrid poGD)
        {
            int nGdWidth = 0;
            try
            {
                if (poGD.Name == "ogdDTUpgraded")
                {
                    nGdWidth = poGD.Width;
                    // Widths are 10%, 60% and 30% of the grid width, cut down to whole pixels. At
                    // a width of 767 they come to 76, 460 and 230.
                    poGD.Cols["otbColSeq"].Width = (int)(nGdWidth * 0.1M);
                    poGD.Cols["otbColPrograme"].Width = (int)(nGdWidth * 0.6M);
                    poGD.Cols["ocmColVer"].Width = (int)(nGdWidth * 0.3M);


                    poGD.Cols["otbColSeq"].Caption = oW_Resource.GetString("tTitleSeq");
                    poGD.Cols["otbColPrograme"].Caption = oW_Resource.GetString("tTitleProgram");
                    poGD.Cols["ocmColVer"].Caption = oW_Resource.GetString("tTitleVersion");

                    // TextAlignFixed centres the header cells. TextAlign below sets the data
                    // cells, with the program name left-aligned.
                    poGD.Cols["otbColSeq"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                    poGD.Cols["otbColPrograme"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                    poGD.Cols["ocmColVer"].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

                    poGD.Cols["otbColSeq"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                    poGD.Cols["otbColPrograme"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                    poGD.Cols["ocmColVer"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                }
            }
            catch (Exception ex)
            {
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wAutoUpgrade", "W_SETxColGrid : " + ex.Message, true);
            }
        }

        private void W_GETxLoadDataShow()
        {
            try
            {
                // Gets the parent of the application folder, which assumes BaseDirectory ends in a
                // backslash. For "C:\App\Bin\" the split gives C:, App, Bin and an empty string.
                // Removing the item at Count-2 drops "Bin", and joining gives "C:\App\", so dir
                // becomes "C:\App\Backup".
                var currentDirectory = AppDomain.CurrentDomain.BaseDirectory.Split('\\').ToList();
                currentDirectory.RemoveAt(currentDirectory.Count - 2);
                var dir = Path.Combine(String.Join("\\", currentDirectory), "Backup");
                var directory = new DirectoryInfo(dir);
                // Newest first by creation time. A Backup folder that does not exist throws, and
                // the catch logs it, leaving the grid as designed.
                var myFile = (from f in directory.GetFiles("*.zip") orderby f.CreationTime descending select f).ToArray();
                ogdShowUpgrd.Rows.Clear();
                foreach (FileInfo file in myFile)
                {
                    // The second column holds the file name up to its first dot. The double-click
                    // handler rebuilds the zip name as this value plus ".zip", so the two must
                    // stay in step. The third cell is a fixed label.
                    ogdShowUpgrd.Rows.Add(file.CreationTime, file.Name.Split('.')[0],"รายละเอียด");
                }
            }
            catch (Exception ex)
            {
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wAutoUpgrade", "W_GETxLoadDataShow : " + ex.Message, true);
            }
        }

        private void W_GETxLoadData()
        {
            string[] s;
            string tDirectory = "";
            string tDirecSaveFile = "";
            string tVer = "";
            int nSeq = 1;

            tW_DirecUpd = "";
            try
            {
                // Builds the same parent folder as W_GETxLoadDataShow by joining all but the last
                // two split parts. For "C:\App\Bin\" that is "C:\App\".
                s = AppDomain.CurrentDomain.BaseDirectory.Split('\\');
                for (int nI = 0; nI < s.Length - 2; nI++)
                {
                    tDirectory = tDirectory + s[nI].ToString() + "\\";
                }

                tDirecSaveFile = tDirectory + "AdaUpgrade";
                if (!System.IO.Directory.Exists(tDirecSaveFile))
                {
                    System.IO.Directory.CreateDirectory(tDirecSaveFile);
                }
                var di = new DirectoryInfo(tDirecSaveFile);
                // Every JSON file is processed in turn, and each one overwrites the buttons, text
                // boxes, grid and the two fields. Only the last file in the order GetFiles returns
                // stays on screen. With no files, the designer layout remains and tW_DirecUpd
                // stays empty.
                var Files = di.GetFiles("*.json");
                for (int i = 0; i < Files.Length; i++)
                {
                    TeldeVan.Models.RabbitMQ.cmlMsgPosSrvUpdate oMsgSrvUpd = new Models.RabbitMQ.cmlMsgPosSrvUpdate();
                    oMsgSrvUpd = JsonConvert.DeserializeObject<TeldeVan.Models.RabbitMQ.cmlMsgPosSrvUpdate>(File.ReadAllText(Files[i].FullName));
                    // A force flag of "1" hides Cancel and fills the cell with the accept button,
                    // so the user can only confirm. Any other value restores Cancel.
                    if (oMsgSrvUpd.aDataDocHD.raItems.FTXdhStaForce == "1")
                    {
                        ocmBack.Visible = false;
                        ocmAccept.Dock = DockStyle.Fill;
                    }
                    else
                    {
                        ocmBack.Visible = true;
                        ocmAccept.Dock = DockStyle.None;
                    }
                    otbHeadJson.Text = oMsgSrvUpd.aDataDocHD.raItems.FTXdhDepName + Environment.NewLine + oMsgSrvUpd.aDataDocHD.raItems.FTXdhDepRmk;
                    try
                    {
                        // Readme path is AdaUpgrade\{DocNo}_{DepName}\Readme.txt. The containment
                        // check stops document fields holding ".." or a rooted path from reading
                        // outside AdaUpgrade.
                        string tReadmeFile = Path.Combine(tDirecSaveFile + "\\" + oMsgSrvUpd.aDataDocHD.raItems.FTXdhDocNo + "_" + oMsgSrvUpd.aDataDocHD.raItems.FTXdhDepName, "Readme.txt");
                        if (W_CHKbInDir(tDirecSaveFile, tReadmeFile))
                        {
                            otbReadme.Text = File.ReadAllText(tReadmeFile);
                            otbReadme.SelectionStart = otbReadme.Text.Length;
                            otbReadme.ScrollToCaret();
                        }
                    }
                    catch (Exception)
                    {

                    }
                    // Clears the data rows and keeps only the fixed header rows before the items
                    // are added.
                    ogdDTUpgraded.Rows.Count = ogdDTUpgraded.Rows.Fixed;
                    nSeq = 1;
                    foreach (var item in oMsgSrvUpd.aDataDocDT.raItems)
                    {
                        // A JSON null that arrives as the text "null" is shown as an empty
                        // version, the same as a missing one.
                        if (string.IsNullOrEmpty(item.FTAppVersion) || item.FTAppVersion == "null")
                        {
                            tVer = "";
                        }
                        else
                        {
                            tVer = item.FTAppVersion;
                        }

                        ogdDTUpgraded.Rows.Add();
                        // After Rows.Add, Count minus Fixed is the index of the new last row only
                        // while there is exactly one fixed row. For the first item Count is 2, so
                        // data goes into row 1.
                        ogdDTUpgraded.SetData(ogdDTUpgraded.Rows.Count - ogdDTUpgraded.Rows.Fixed, "otbColSeq", nSeq);
                        ogdDTUpgraded.SetData(ogdDTUpgraded.Rows.Count - ogdDTUpgraded.Rows.Fixed, "otbColPrograme", item.FTAppCode);
                        ogdDTUpgraded.SetData(ogdDTUpgraded.Rows.Count - ogdDTUpgraded.Rows.Fixed, "ocmColVer", tVer);

                        // Runs once per added row, re-applying widths and captions each time. An
                        // empty item list never sets up the columns.
                        W_SETxColGrid(ogdDTUpgraded);
                        nSeq++;
                    }
                    tW_DocNo = oMsgSrvUpd.aDataDocHD.raItems.FTXdhDocNo;
                    tW_DirecUpd = oMsgSrvUpd.aDataDocHD.raItems.FTXdhDepName;
                }
            }
            catch (Exception ex)
            {
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wAutoUpgrade", "wAutoUpgrade : " + ex.Message, true);
            }
        }

        /// <summary>
        /// True when ptPath resolves to ptBase or to something inside it. GetFullPath resolves ".."
        /// segments. The trailing backslash added to both stops a sibling with a shared prefix from
        /// matching, so "C:\A\AdaUpgrade2\" does not start with "C:\A\AdaUpgrade\". The comparison
        /// ignores case.
        /// </summary>
        private static bool W_CHKbInDir(string ptBase, string ptPath)
        {
            string tBase = Path.GetFullPath(ptBase).TrimEnd('\\') + "\\";
            string tPath = Path.GetFullPath(ptPath).TrimEnd('\\') + "\\";
            return tPath.StartsWith(tBase, StringComparison.OrdinalIgnoreCase);
        }
        #endregion

        #region "Event"
        
        private void ocmBack_Click(object sender, EventArgs e)
        {
            try
            {
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wAutoUpgrade", "ocmBack_Click : (Auto Upgrade) User chooses Cancel.", cVB.bVB_AlwPrnLog);

                // When the form is shown modally, setting DialogResult closes it. The explicit
                // Close also covers a modeless show.
                DialogResult = DialogResult.No;
                this.Close();
            }
            catch (Exception ex)
            {
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wAutoUpgrade", "ocmBack_Click : Error/" + ex.Message, true);
            }
        }

        private void ocmAccept_Click(object sender, EventArgs e)
        {
            string tMessage = "";
            string tPath = "";
            string tDirecSaveFile = "";
            // Set before the try, so the caller sees OK even if the copy or the publish below
            // throws.
            DialogResult = DialogResult.OK;
            List<string> currentDirectory;
            string tProcessName = "";
            // Timestamp suffix of 12 digits, used to rename the running executable aside before
            // the new one is copied in.
            string countindex = DateTime.Now.ToString("yyMMddHHmmss");
            try
            {
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wAutoUpgrade", "ocmAccept_Click : (Auto Upgrade) User chooses OK.", cVB.bVB_AlwPrnLog);
                // The scan starts at the first data row, after the fixed header row. Finding the
                // tools program ends the loop at the break; any other row marks a plain upgrade.
                for (int i = ogdDTUpgraded.Rows.Fixed; i < ogdDTUpgraded.Rows.Count; i++)
                {
                    if (ogdDTUpgraded.GetData(i, "otbColPrograme").ToString() == "TeldeVanTools.exe")
                    {
                        currentDirectory = AppDomain.CurrentDomain.BaseDirectory.Split('\\').ToList();
                        currentDirectory.RemoveAt(currentDirectory.Count - 2);
                        tPath = String.Join("\\", currentDirectory);
                        // Refuses to copy when the folder name taken from the JSON would resolve
                        // outside AdaUpgrade. The exception goes to the catch, so nothing is
                        // published.
                        if (!W_CHKbInDir(Path.Combine(tPath, "AdaUpgrade"), Path.Combine(Path.Combine(Path.Combine(tPath, "AdaUpgrade"), tW_DirecUpd ?? ""), "TeldeVanTools")))
                        {
                            throw new InvalidOperationException("Upgrade folder is not inside AdaUpgrade : " + tW_DirecUpd);
                        }
                        // Only the first process named TeldeVanTools is killed. WaitForExit makes
                        // sure it has ended before its executable is moved.
                        using (Process process = Process.GetProcessesByName("TeldeVanTools").FirstOrDefault())
                        {
                            if (process != null)
                            {
                                oLog.C_WRTxLog("wAutoUpgrade", "ocmAccept_Click : (Auto Upgrade) Close TeldeVanTools", cVB.bVB_AlwPrnLog);
                                process.Kill();
                                process.WaitForExit();
                                oLog.C_WRTxLog("wAutoUpgrade", "ocmAccept_Click : (Auto Upgrade) Find TeldeVanTools.exe", cVB.bVB_AlwPrnLog);

                                currentDirectory = AppDomain.CurrentDomain.BaseDirectory.Split('\\').ToList();
                                currentDirectory.RemoveAt(currentDirectory.Count - 2);
                                tPath = String.Join("\\", currentDirectory);
                                // Source is AdaUpgrade\{tW_DirecUpd}\TeldeVanTools. It is created
                                // if missing, in which case GetFiles finds nothing and no file is
                                // swapped.
                                tDirecSaveFile = Path.Combine(Path.Combine(Path.Combine(tPath, "AdaUpgrade"), tW_DirecUpd), "TeldeVanTools");
                                if (!System.IO.Directory.Exists(tDirecSaveFile))
                                {
                                    System.IO.Directory.CreateDirectory(tDirecSaveFile);
                                }
                                var di = new DirectoryInfo(tDirecSaveFile);
                                var Files = di.GetFiles("TeldeVanTools.exe");
                                for (int j = 0; j < Files.Length; j++)
                                {
                                    // Swap in three steps: move the installed exe to a timestamped
                                    // name, copy the new one into its place, then delete the moved
                                    // copy. If the installed exe is missing, Move throws and the
                                    // catch skips the publish.
                                    File.Move(Path.Combine(Path.Combine(tPath, "TeldeVanTools"), Files[j].Name), Path.Combine(Path.Combine(tPath, "TeldeVanTools"), Files[j].Name + "_" + countindex));
                                    File.Copy(Path.Combine(tDirecSaveFile, Files[j].Name), Path.Combine(Path.Combine(tPath, "TeldeVanTools"), Files[j].Name));
                                    File.Delete(Path.Combine(Path.Combine(tPath, "TeldeVanTools"), Files[j].Name + "_" + countindex));
                                }
                                oLog.C_WRTxLog("wAutoUpgrade", "ocmAccept_Click : (Auto Upgrade) Start TeldeVanTools", cVB.bVB_AlwPrnLog);
                                // tPath already ends with a backslash, so plain concatenation
                                // gives "...\TeldeVanTools".
                                Process.Start(Path.Combine(Path.Combine(new string[] { tPath + "TeldeVanTools" }), "TeldeVanTools.exe"));
                                tProcessName = "TeldeVanTools";
                            }
                            else
                            {
                                // Same swap as the branch above, but TeldeVanTools is not running,
                                // so there is nothing to stop first.
                                oLog.C_WRTxLog("wAutoUpgrade", "ocmAccept_Click : (Auto Upgrade) Find TeldeVanTools.exe", cVB.bVB_AlwPrnLog);

                                currentDirectory = AppDomain.CurrentDomain.BaseDirectory.Split('\\').ToList();
                                currentDirectory.RemoveAt(currentDirectory.Count - 2);
                                tPath = String.Join("\\", currentDirectory);
                                tDirecSaveFile = Path.Combine(Path.Combine(Path.Combine(tPath, "AdaUpgrade"), tW_DirecUpd), "TeldeVanTools");
                                if (!System.IO.Directory.Exists(tDirecSaveFile))
                                {
                                    System.IO.Directory.CreateDirectory(tDirecSaveFile);
                                }

                                var di = new DirectoryInfo(tDirecSaveFile);
                                var Files = di.GetFiles("TeldeVanTools.exe");
                                for (int j = 0; j < Files.Length; j++)
                                {
                                    File.Move(Path.Combine(Path.Combine(tPath, "TeldeVanTools"), Files[j].Name), Path.Combine(Path.Combine(tPath, "TeldeVanTools"), Files[j].Name + "_" + countindex));
                                    File.Copy(Path.Combine(tDirecSaveFile, Files[j].Name), Path.Combine(Path.Combine(tPath, "TeldeVanTools"), Files[j].Name));
                                    File.Delete(Path.Combine(Path.Combine(tPath, "TeldeVanTools"), Files[j].Name + "_" + countindex));
                                }
                                oLog.C_WRTxLog("wAutoUpgrade", "ocmAccept_Click : (Auto Upgrade) Start TeldeVanTools", cVB.bVB_AlwPrnLog);
                                // Restarts the tools program from the application's parent folder
                                // after the swap.
                                Process.Start(Path.Combine(Path.Combine(new string[] { tPath + "TeldeVanTools" }), "TeldeVanTools.exe"));
                                tProcessName = "TeldeVanTools";
                            }
                            break;
                        }
                    }
                    else
                    {
                        // Rows checked before a TeldeVanTools row set this, but the tools branch
                        // overwrites it.
                        tProcessName = "Upgrade";
                    }
                }

                // The upgrade task goes out only when a program row was seen. The payload is
                // "TeldeVanTools" when the tools program was replaced, otherwise "Upgrade".
                if (!string.IsNullOrEmpty(tProcessName))
                {
                    // Queue name is "PS_QPos" followed by the branch code and the POS code, and
                    // the same name is used as the reply queue in the message.
                    oLog.C_WRTxLog("wAutoUpgrade", "ocmAccept_Click : (Auto Upgrade) Publish task 009(Upgrade NorleVel) to queue name PS_QPos" + cVB.tVB_BchCode + cVB.tVB_PosCode, cVB.bVB_AlwPrnLog);
                    tMessage = JsonConvert.SerializeObject(new TeldeVan.Models.Other.cmlMsgToAdaTool
                    {
                        ptData = tProcessName,
                        ptFunction = "009",
                        ptResEx = "PS_XPosTools",
                        ptResQ = "PS_QPos" + cVB.tVB_BchCode + cVB.tVB_PosCode,
                        ptSource = "MQReceivePrcTool",
                        ptDest = "TeldeVanTool"
                    });
                    // The message goes to the queue named above. Function code 009 tells the
                    // receiver which task to run, with the data field picking tools-only or a full
                    // upgrade.
                    cRabbitMQ.C_PRCxPub2Queue(true, tMessage, "PS_QPos" + cVB.tVB_BchCode + cVB.tVB_PosCode, true);
                }
            }
            catch (Exception ex)
            {
                cLog oLog = new cLog();
                oLog.C_WRTxLog("wAutoUpgrade", "ocmAccept_Click : " + ex.Message, true);
            }
        }

        /// <summary>
        /// Opens the backup zip for the clicked row and shows the first entry whose path ends in
        /// Readme.txt, at any folder depth, in a message box titled with the zip name.
        /// </summary>
        private void ogdShowUpgrd_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            string tReadmeName = "";
            try
            {
                var currentDirectory = AppDomain.CurrentDomain.BaseDirectory.Split('\\').ToList();
                currentDirectory.RemoveAt(currentDirectory.Count - 2);
                // Same parent-folder step as W_GETxLoadDataShow, so it reads from the same Backup
                // folder.
                var dir = Path.Combine(String.Join("\\", currentDirectory), "Backup");

                // A double-click on the column header gives RowIndex -1. The row lookup then
                // throws, and the empty catch ignores it, as it does a missing zip or a zip
                // without a readme.
                tReadmeName = ogdShowUpgrd.Rows[e.RowIndex].Cells["otbColRelease"].Value.ToString() + ".zip";
                using (ZipArchive archive = ZipFile.OpenRead(Path.Combine(dir, tReadmeName)))
                {
                    foreach (var entry in archive.Entries)
                    {
                        if (entry.FullName.EndsWith("Readme.txt", StringComparison.OrdinalIgnoreCase))
                        {
                            using (StreamReader oReader = new StreamReader(entry.Open()))
                            {
                                MessageBox.Show(oReader.ReadToEnd(), tReadmeName);
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        #endregion

    }
}
