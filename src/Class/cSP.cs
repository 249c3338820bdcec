using System;
using System.IO;
using System.Net.Http;
using System.Windows.Forms;

namespace TeldeVan.Class
{
    /// <summary>
    /// Shared procedures (message, format, image, connection)
    /// </summary>
    public partial class cSP
    {
        //Message texts of cVB.oVB_GBResource
        public static string tSP_MsgTitle = "";
        public static string tSP_MsgWarn = "";

        /// <summary>
        /// Load message texts from the global resource
        /// </summary>
        public static void SP_GETxMsgResource()
        {
            try
            {
                if (cVB.oVB_GBResource == null) return;
                tSP_MsgTitle = cVB.oVB_GBResource.GetString("tTitlePOSMsg");
                tSP_MsgWarn = cVB.oVB_GBResource.GetString("tInformation");
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_GETxMsgResource : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Show message
        /// </summary>
        /// <param name="ptMsg">message</param>
        /// <param name="pnType">1 = question, 2 = error, 3 = warning, other = information</param>
        public void SP_SHWxMsg(string ptMsg, int pnType = 0, string ptTitle = null, string ptDetail = "")
        {
            SP_SHWoMsg(ptMsg, pnType == 1 ? 0 : pnType, ptTitle, ptDetail);
        }

        /// <summary>
        /// Show message, return the answer
        /// </summary>
        /// <param name="pnType">1 = Yes/No (the default: the answer is asked), 2 = error, 3 = warning, other = information</param>
        public DialogResult SP_SHWoMsg(string ptMsg, int pnType = 1, string ptTitle = null, string ptDetail = "")
        {
            new cLog().C_WRTxLog("cSP", "SP_SHWoMsg : " + ptMsg);
            string tTitle = string.IsNullOrEmpty(ptTitle) ? tSP_MsgTitle : ptTitle;
            string tMsg = string.IsNullOrEmpty(ptDetail) ? ptMsg : ptMsg + Environment.NewLine + ptDetail;
            switch (pnType)
            {
                case 1:
                    return MessageBox.Show(tMsg, tTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                case 2:
                    return MessageBox.Show(tMsg, tTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                case 3:
                    return MessageBox.Show(tMsg, tTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                default:
                    return MessageBox.Show(tMsg, tTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Decimal to text
        /// </summary>
        /// <param name="pnMode">1 = show (thousands separator), 2 = save</param>
        public string SP_SETtDecShwSve(int pnMode, decimal pcValue, int pnDec)
        {
            decimal cValue = Math.Round(pcValue, pnDec, MidpointRounding.AwayFromZero);
            return pnMode == 1 ? cValue.ToString("N" + pnDec) : cValue.ToString("F" + pnDec);
        }

        /// <summary>
        /// Check web service online
        /// </summary>
        public bool SP_CHKbConnection(string ptUrl)
        {
            try
            {
                HttpResponseMessage oRes = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI).C_GEToInvoke(ptUrl, 5);
                return oRes.IsSuccessStatusCode;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_CHKbConnection : " + oEx.Message, true);
                return false;
            }
        }

        /// <summary>
        /// Image file to base64 (a value that is no file is returned as it is)
        /// </summary>
        public string SP_PRCtConvertImage2Base64(string ptPath)
        {
            try
            {
                if (File.Exists(ptPath)) return Convert.ToBase64String(File.ReadAllBytes(ptPath));
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_PRCtConvertImage2Base64 : " + oEx.Message, true);
            }
            return ptPath;
        }

        /// <summary>
        /// Restart program
        /// </summary>
        public void SP_PRCxStartApp()
        {
            Application.Restart();
        }

        /// <summary>
        /// Save base64 image data to a file under AdaImage\ptFolder (beside the program folder)
        /// </summary>
        /// <param name="ptBase64">image data in base64</param>
        /// <param name="ptName">file name without extension</param>
        /// <param name="ptFolder">sub folder of AdaImage</param>
        /// <returns>path of the file, "" on error</returns>
        public string SP_PRCtBase64Image(string ptBase64, string ptName, string ptFolder)
        {
            try
            {
                if (string.IsNullOrEmpty(ptBase64)) return "";
                byte[] aBytes = Convert.FromBase64String(ptBase64);
                string tDir = Path.Combine(Directory.GetParent(Application.StartupPath).ToString(), "AdaImage", ptFolder);
                Directory.CreateDirectory(tDir);
                string tPath = Path.Combine(tDir, ptName + ".png");
                File.WriteAllBytes(tPath, aBytes);
                return tPath;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_PRCtBase64Image : " + oEx.Message, true);
                return "";
            }
        }

        /// <summary>
        /// Save the base64 image of a downloaded product image record (AdaImage\Pdt, named by ref id and key)
        /// </summary>
        /// <returns>path of the file, "" on error</returns>
        public string SP_PRCtBase64ToImagePath(TeldeVan.Models.Webservice.Respond.cmlResInfoImgPdt poImg)
        {
            // a colour of the product (#RRGGBB) stays as it is, as the product screens read it
            if (poImg.rtImgObj.StartsWith("#")) return poImg.rtImgObj;
            return SP_PRCtBase64Image(poImg.rtImgObj, poImg.rtImgRefID + (string.IsNullOrEmpty(poImg.rtImgKey) ? "" : "_" + poImg.rtImgKey), "Pdt");
        }


        /// <summary>
        /// Save the base64 image of a downloaded image-object record (AdaImage\ptImgTable, named by ref id, seq and key)
        /// </summary>
        /// <returns>path of the file, "" on error</returns>
        public string SP_PRCtBase64ImageObj(TeldeVan.Models.Webservice.Respond.cmlResInfoImgObj poImg)
        {
            string tFolder = string.IsNullOrEmpty(poImg.rtImgTable) ? "ImgObj" : poImg.rtImgTable;
            string tName = poImg.rtImgRefID + "_" + poImg.rnImgSeq + (string.IsNullOrEmpty(poImg.rtImgKey) ? "" : "_" + poImg.rtImgKey);
            return SP_PRCtBase64Image(poImg.rtImgObj, tName, tFolder);
        }

        /// <summary>
        /// Save the base64 image of a downloaded person image record (AdaImage\ptImgTable, named by ref id, seq and key)
        /// </summary>
        /// <returns>path of the file, "" on error</returns>
        public string SP_PRCtBase64ImagePerson(TeldeVan.Models.Webservice.Respond.cmlResInfoImgPerson poImg)
        {
            string tFolder = string.IsNullOrEmpty(poImg.rtImgTable) ? "ImgPerson" : poImg.rtImgTable;
            string tName = poImg.rtImgRefID + "_" + poImg.rnImgSeq + (string.IsNullOrEmpty(poImg.rtImgKey) ? "" : "_" + poImg.rtImgKey);
            return SP_PRCtBase64Image(poImg.rtImgObj, tName, tFolder);
        }

        /// <summary>
        /// Upload a local file to the back office (Service/Upload/File of the sale API)
        /// </summary>
        /// <param name="ptAgnCode">agency code, folder key on the server</param>
        /// <param name="ptRefID">reference id of the file owner</param>
        /// <param name="ptPath">local file path</param>
        /// <param name="ptFileName">name to save as, "" = name of the local file</param>
        /// <returns>url of the uploaded file, "" on error</returns>
        public string SP_PRCtUploadFile(string ptAgnCode, string ptRefID, string ptPath, string ptFileName)
        {
            try
            {
                if (string.IsNullOrEmpty(ptPath) || !File.Exists(ptPath)) return "";
                var oReq = new
                {
                    ptAgnCode,
                    ptRefID,
                    ptFileName = string.IsNullOrEmpty(ptFileName) ? Path.GetFileName(ptPath) : ptFileName,
                    ptFileData = Convert.ToBase64String(File.ReadAllBytes(ptPath))
                };
                cClientService oAPI = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                HttpResponseMessage oRespond = oAPI.C_POSToInvoke(cVB.tVB_API2PSSale + "/Service/Upload/File", Newtonsoft.Json.JsonConvert.SerializeObject(oReq), 60);
                if (oRespond == null || !oRespond.IsSuccessStatusCode) return "";
                var oRes = Newtonsoft.Json.JsonConvert.DeserializeObject<TeldeVan.Models.Webservice.Respond.Base.cmlResString>(oRespond.Content.ReadAsStringAsync().Result);
                if (oRes == null || oRes.rtCode != "1") return "";
                return oRes.rtData ?? "";
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_PRCtUploadFile : " + oEx.Message, true);
                return "";
            }
        }

        /// <summary>
        /// Current position of the device (System.Device location service), null when unknown
        /// </summary>
        /// <param name="pcLatitude">latitude</param>
        /// <param name="pcLongitude">longitude</param>
        public void SP_GETxGeoLocation(out decimal? pcLatitude, out decimal? pcLongitude)
        {
            pcLatitude = null;
            pcLongitude = null;
            try
            {
                // kept in its own method: a missing System.Device then fails inside this try
                SP_GETxGeoLocationDevice(out pcLatitude, out pcLongitude);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_GETxGeoLocation : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Read the position from the System.Device location service (waits up to 5 seconds)
        /// </summary>
        private void SP_GETxGeoLocationDevice(out decimal? pcLatitude, out decimal? pcLongitude)
        {
            pcLatitude = null;
            pcLongitude = null;
            using (System.Device.Location.GeoCoordinateWatcher oWatcher = new System.Device.Location.GeoCoordinateWatcher())
            {
                if (!oWatcher.TryStart(false, TimeSpan.FromSeconds(5))) return;
                System.Device.Location.GeoCoordinate oCoord = oWatcher.Position.Location;
                if (oCoord == null || oCoord.IsUnknown) return;
                pcLatitude = Convert.ToDecimal(oCoord.Latitude);
                pcLongitude = Convert.ToDecimal(oCoord.Longitude);
            }
        }

        /// <summary>
        /// Grid format (C1FlexGrid): colours of the fixed, highlight and alternate rows, select by row
        /// </summary>
        /// <param name="poGD">grid</param>
        public void SP_SETxSetGridFormat(C1.Win.C1FlexGrid.C1FlexGrid poGD)
        {
            try
            {
                poGD.Styles.Fixed.BackColor = cVB.oVB_ColNormal;
                poGD.Styles.Fixed.ForeColor = System.Drawing.Color.White;
                poGD.Styles.Highlight.BackColor = cVB.oVB_ColLight;
                poGD.Styles.Highlight.ForeColor = System.Drawing.Color.Black;
                poGD.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
                poGD.Styles.Alternate.BackColor = cVB.oVB_ColLight;
                poGD.Styles.Alternate.ForeColor = System.Drawing.Color.Black;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_SETxSetGridFormat : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Grid format (DataGridView): colours of the header, selection and alternate rows, select by row
        /// </summary>
        /// <param name="poGD">grid</param>
        public void SP_SETxSetGridviewFormat(DataGridView poGD)
        {
            try
            {
                poGD.EnableHeadersVisualStyles = false;
                poGD.ColumnHeadersDefaultCellStyle.BackColor = cVB.oVB_ColNormal;
                poGD.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.White;
                poGD.DefaultCellStyle.SelectionBackColor = cVB.oVB_ColLight;
                poGD.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
                poGD.AlternatingRowsDefaultCellStyle.BackColor = cVB.oVB_ColLight;
                poGD.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                poGD.RowHeadersVisible = false;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_SETxSetGridviewFormat : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Round difference of an amount in a foreign currency, by the rate's own fraction (the
        /// smallest amount that can be paid, e.g. 100): the amount is brought to a multiple of
        /// pcRteFraction and the difference (new amount - amount) is returned.
        /// </summary>
        /// <param name="ptRteType">1 = round up, 2 = round down, other = to the nearer multiple, up from pcRteMed</param>
        /// <param name="pcRteFraction">fraction of the rate</param>
        /// <param name="pcAmt">amount in the currency</param>
        /// <param name="pcRteMed">remainder from which the nearer rounding goes up (0 = half of the fraction)</param>
        public static decimal SP_CALcRoundDiffByRateFraction(string ptRteType, decimal pcRteFraction, decimal pcAmt, decimal pcRteMed)
        {
            try
            {
                if (pcRteFraction <= 0) return 0;
                decimal cRemain = pcAmt % pcRteFraction;
                if (cRemain < 0) cRemain += pcRteFraction;
                if (cRemain == 0) return 0;
                switch (ptRteType)
                {
                    case "1":
                        return pcRteFraction - cRemain;
                    case "2":
                        return -cRemain;
                    default:
                        decimal cMed = pcRteMed > 0 ? pcRteMed : pcRteFraction / 2;
                        return cRemain >= cMed ? pcRteFraction - cRemain : -cRemain;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_CALcRoundDiffByRateFraction : " + oEx.Message, true);
                return 0;
            }
        }

        /// <summary>
        /// Round difference of an amount in a foreign currency, by the smallest unit of the rate
        /// (TFNMRateUnit.FCRtuFac of the rate, of the agency or of no agency): the amount is
        /// brought to a multiple of that unit as SP_CALcRoundDiffByRateFraction does, up from half
        /// of the unit. No unit gives 0.
        /// </summary>
        /// <param name="ptAgnCode">agency</param>
        /// <param name="ptRteCode">rate code</param>
        /// <param name="ptRteType">1 = round up, 2 = round down, other = to the nearer multiple</param>
        /// <param name="pnMode">1 = by the smallest unit; other modes give 0</param>
        /// <param name="pcAmt">amount in the currency</param>
        public static decimal SP_CALcRoundDiffByRate(string ptAgnCode, string ptRteCode, string ptRteType, int pnMode, decimal pcAmt)
        {
            try
            {
                if (pnMode != 1) return 0;
                string tSql = "SELECT MIN(FCRtuFac) FROM TFNMRateUnit WITH(NOLOCK) WHERE FTRteCode = @ptRteCode AND FCRtuFac > 0"
                    + " AND (ISNULL(FTAgnCode, '') = '' OR FTAgnCode = @ptAgnCode)";
                decimal? cUnit = new cDatabase().C_GEToDataQueryPrm<decimal?>(tSql, new { ptRteCode, ptAgnCode = ptAgnCode ?? "" });
                if (cUnit == null || cUnit <= 0) return 0;
                return SP_CALcRoundDiffByRateFraction(ptRteType, (decimal)cUnit, pcAmt, 0);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_CALcRoundDiffByRate : " + oEx.Message, true);
                return 0;
            }
        }

        /// <summary>
        /// An e-mail address of the form name@domain.tld.
        /// </summary>
        public bool SP_CHKbValidateEmail(string ptEmail)
        {
            if (string.IsNullOrEmpty(ptEmail)) return false;
            return System.Text.RegularExpressions.Regex.IsMatch(ptEmail, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        /// <summary>
        /// Less flicker: the control of the handle and all its children paint double-buffered.
        /// </summary>
        public void SP_PRCxFlickering(IntPtr phHandle)
        {
            try
            {
                System.Windows.Forms.Control oCtl = System.Windows.Forms.Control.FromHandle(phHandle);
                System.Reflection.PropertyInfo oProp = typeof(System.Windows.Forms.Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                System.Collections.Generic.Stack<System.Windows.Forms.Control> aoCtl = new System.Collections.Generic.Stack<System.Windows.Forms.Control>();
                if (oCtl != null) aoCtl.Push(oCtl);
                while (aoCtl.Count > 0)
                {
                    System.Windows.Forms.Control oItem = aoCtl.Pop();
                    oProp?.SetValue(oItem, true, null);
                    foreach (System.Windows.Forms.Control oChild in oItem.Controls) aoCtl.Push(oChild);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_PRCxFlickering : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// A file may be attached when it exists and is not larger than 5 MB; otherwise the
        /// user is told and false comes back.
        /// </summary>
        public bool SP_CHKbFileAttachSize(string ptPath)
        {
            try
            {
                FileInfo oFile = new FileInfo(ptPath);
                if (oFile.Exists && oFile.Length <= 5L * 1024 * 1024) return true;
                SP_SHWxMsg((cVB.oVB_GBResource?.GetString("tMsgFileSize") ?? "File larger than 5 MB") , 3);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_CHKbFileAttachSize : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// Type of a customer (TCNMCst.FTCstType as a number, cMaster.eCstType); 0 when unknown.
        /// </summary>
        public int SP_GETnCstType(string ptCstCode)
        {
            try
            {
                string tType = new cDatabase().C_GEToDataQueryPrm<string>("SELECT TOP 1 FTCstType FROM TCNMCst WITH(NOLOCK) WHERE FTCstCode = @ptCstCode", new { ptCstCode });
                int nType;
                return int.TryParse(tType, out nType) ? nType : 0;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_GETnCstType : " + oEx.Message, true);
            }
            return 0;
        }

        /// <summary>Name of a province in the current language ("" when none).</summary>
        public string SP_GETtProvince(string ptCode)
        {
            return SP_GETtAddrName("SELECT TOP 1 FTPvnName FROM TCNMProvince_L WITH(NOLOCK) WHERE FTPvnCode = @ptCode AND FNLngID = @pnLng", ptCode);
        }

        /// <summary>Name of a district in the current language ("" when none).</summary>
        public string SP_GETtDistrict(string ptCode)
        {
            return SP_GETtAddrName("SELECT TOP 1 FTDstName FROM TCNMDistrict_L WITH(NOLOCK) WHERE FTDstCode = @ptCode AND FNLngID = @pnLng", ptCode);
        }

        /// <summary>Name of a sub-district in the current language ("" when none).</summary>
        public string SP_GETtSubDistrict(string ptCode)
        {
            return SP_GETtAddrName("SELECT TOP 1 FTSudName FROM TCNMSubDistrict_L WITH(NOLOCK) WHERE FTSudCode = @ptCode AND FNLngID = @pnLng", ptCode);
        }

        private string SP_GETtAddrName(string ptSql, string ptCode)
        {
            try
            {
                if (string.IsNullOrEmpty(ptCode)) return "";
                return new cDatabase().C_GEToDataQueryPrm<string>(ptSql, new { ptCode, pnLng = cVB.nVB_Language }) ?? "";
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_GETtAddrName : " + oEx.Message, true);
            }
            return "";
        }

        /// <summary>
        /// VAT of a bill shown with 2 decimals: the amount with VAT less its vatable part
        /// (pcAmtV 107, pcVatable 100 => "7.00"); pcAmtNV carries no VAT.
        /// </summary>
        public string SP_SETtShw2DigitVat(decimal pcAmtV, decimal pcVatable, decimal pcAmtNV, int pnMode)
        {
            return SP_SETtDecShwSve(pnMode, pcAmtV - pcVatable, 2);
        }

        /// <summary>
        /// Round difference of an amount in the local currency (cVB.tVB_RateCode): by the rate's
        /// type (TFNMRate.FTRteType) and its smallest unit (TFNMRateUnit); 0 when it has none.
        /// </summary>
        /// <param name="pcAmt">amount in the local currency</param>
        public static decimal SP_CALcRoundDiff(decimal pcAmt)
        {
            try
            {
                string tRteType = new cDatabase().C_GEToDataQueryPrm<string>("SELECT TOP 1 FTRteType FROM TFNMRate WITH(NOLOCK) WHERE FTRteCode = @ptRteCode",
                    new { ptRteCode = cVB.tVB_RateCode ?? "" }, cVB.nVB_CmdTimeout);
                return SP_CALcRoundDiffByRate(cVB.tVB_AgnCode, cVB.tVB_RateCode ?? "", tRteType ?? "", 1, pcAmt);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_CALcRoundDiff : " + oEx.Message, true);
            }
            return 0;
        }

        /// <summary>
        /// Count of the unread messages of the bell (TCNTMsgNews) on its label; the label shows
        /// only when there is one or more.
        /// </summary>
        /// <param name="polaCount">label of the count</param>
        /// <param name="popnNotify">panel of the messages</param>
        public static void SP_GETxCountNotify(Label polaCount, FlowLayoutPanel popnNotify)
        {
            try
            {
                int nCount = new cDatabase().C_GEToDataQuery<int>("SELECT COUNT(*) FROM TCNTMsgNews WITH(NOLOCK) WHERE ISNULL(FTMsnStaRead,'') <> '1'");
                polaCount.Text = nCount > 99 ? "99+" : nCount.ToString();
                polaCount.Visible = nCount > 0;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_GETxCountNotify : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Open or close the panel of the bell: opening lists the unread messages (newest first)
        /// </summary>
        /// <param name="polaCount">label of the count</param>
        /// <param name="popnNotify">panel of the messages</param>
        public static void SP_CHKxNotify(Label polaCount, FlowLayoutPanel popnNotify)
        {
            try
            {
                if (popnNotify.Visible)
                {
                    popnNotify.Visible = false;
                    return;
                }
                popnNotify.Controls.Clear();
                System.Data.DataTable oDbTbl = new cDatabase().C_GEToDataQuery("SELECT TOP 20 FTMsnTitle, FDMsnDateStart FROM TCNTMsgNews WITH(NOLOCK) WHERE ISNULL(FTMsnStaRead,'') <> '1' ORDER BY FDMsnDateStart DESC");
                if (oDbTbl != null)
                {
                    foreach (System.Data.DataRow oRow in oDbTbl.Rows)
                    {
                        popnNotify.Controls.Add(new Label
                        {
                            AutoSize = false,
                            Width = popnNotify.ClientSize.Width - 25,
                            Height = 40,
                            Text = Convert.ToString(oRow["FTMsnTitle"]) + Environment.NewLine + string.Format("{0:dd/MM/yyyy HH:mm}", oRow["FDMsnDateStart"])
                        });
                    }
                }
                popnNotify.Visible = true;
                popnNotify.BringToFront();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_CHKxNotify : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Upload a local product image to the back office (SP_PRCtUploadFile); a value that is no
        /// local file (a colour "#..." or a url) or a failed upload gives the value back as it is.
        /// </summary>
        /// <param name="ptImgObj">image value of TMPMImgPdt.FTImgObj</param>
        /// <param name="ptAgnCode">agency code</param>
        /// <param name="ptRefID">reference id of the image owner</param>
        /// <returns>url of the uploaded image, else ptImgObj</returns>
        public string SP_PRCtUploadImgBase64(string ptImgObj, string ptAgnCode, string ptRefID)
        {
            try
            {
                if (string.IsNullOrEmpty(ptImgObj) || ptImgObj.StartsWith("#") || !File.Exists(ptImgObj)) return ptImgObj;
                string tUrl = SP_PRCtUploadFile(ptAgnCode, ptRefID, ptImgObj, "");
                return string.IsNullOrEmpty(tUrl) ? ptImgObj : tUrl;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_PRCtUploadImgBase64 : " + oEx.Message, true);
                return ptImgObj;
            }
        }

        /// <summary>
        /// Text holds a character that search and barcode input refuse (% or &amp;)
        /// </summary>
        public static bool SP_CHKbSpecialChar(string ptText)
        {
            return !string.IsNullOrEmpty(ptText) && (ptText.Contains("%") || ptText.Contains("&"));
        }

        /// <summary>
        /// Copy of an image that fits in 500 x 500 pixels, its proportions kept (a smaller image
        /// is copied at its own size)
        /// </summary>
        public System.Drawing.Image C_PRCoResizeImage(System.Drawing.Image poImage)
        {
            const int nMax = 500;
            double cScale = Math.Min(1.0, Math.Min((double)nMax / poImage.Width, (double)nMax / poImage.Height));
            int nW = Math.Max(1, (int)Math.Round(poImage.Width * cScale));
            int nH = Math.Max(1, (int)Math.Round(poImage.Height * cScale));
            System.Drawing.Bitmap oBmp = new System.Drawing.Bitmap(nW, nH);
            using (System.Drawing.Graphics oGrp = System.Drawing.Graphics.FromImage(oBmp))
            {
                oGrp.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                oGrp.DrawImage(poImage, 0, 0, nW, nH);
            }
            return oBmp;
        }

        /// <summary>
        /// Let only a number through a key press: digits, one decimal point (not first when the
        /// text already has one) and the control keys; any other key is dropped (Handled).
        /// </summary>
        public static void SP_CHKxAsciiNumberic<T>(string ptText, ref T poE) where T : System.Windows.Forms.KeyPressEventArgs
        {
            char cKey = poE.KeyChar;
            if (char.IsControl(cKey) || char.IsDigit(cKey)) return;
            if (cKey == '.' && !(ptText ?? "").Contains(".")) return;
            poE.Handled = true;
        }

        /// <summary>
        /// Status of a document of a header table (FTXshDocNo): its FTXshStaDoc goes to
        /// cVB.tVB_StaDoc ("" when not found); true while the document is still open (found and
        /// not approved, FTXshStaApv not '1').
        /// </summary>
        public bool SP_CHKbStatusDoc(string ptTable, string ptDocNo)
        {
            try
            {
                cVB.tVB_StaDoc = "";
                if (!System.Text.RegularExpressions.Regex.IsMatch(ptTable ?? "", "^[A-Za-z0-9_]+$")) return false;
                System.Data.DataTable oTbl = new cDatabase().C_GEToDataTablePrm(
                    "SELECT ISNULL(FTXshStaDoc,'') AS FTXshStaDoc, ISNULL(FTXshStaApv,'') AS FTXshStaApv FROM " + ptTable + " WHERE FTXshDocNo = @ptDocNo",
                    new { ptDocNo = ptDocNo ?? "" }, cVB.nVB_CmdTimeout);
                if (oTbl == null || oTbl.Rows.Count == 0) return false;
                cVB.tVB_StaDoc = oTbl.Rows[0]["FTXshStaDoc"].ToString();
                return oTbl.Rows[0]["FTXshStaApv"].ToString() != "1";
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_CHKbStatusDoc : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// VAT (pnMode 1) or vatable amount (pnMode 2) of a bill shown with 2 decimals, the one taken
        /// as the difference of the other so that the two add up to the amount printed. With a rate
        /// (pcVatRate &gt; 0) the vatable part of pcAmt is pcAmt * 100 / (100 + rate); with rate 0 the
        /// given value (pnMode 1 pcAmt, pnMode 2 pcVatable) is rounded.
        /// </summary>
        public string SP_SETtShw2DigitVatByDiff(decimal pcAmt, decimal pcVatable, decimal pcVatRate, int pnMode)
        {
            try
            {
                decimal cValue;
                if (pcVatRate > 0)
                {
                    decimal cVatable = Math.Round(pcAmt * 100 / (100 + pcVatRate), 2, MidpointRounding.AwayFromZero);
                    cValue = pnMode == 1 ? Math.Round(pcAmt, 2, MidpointRounding.AwayFromZero) - cVatable : cVatable;
                }
                else
                {
                    cValue = Math.Round(pnMode == 1 ? pcAmt : pcVatable, 2, MidpointRounding.AwayFromZero);
                }
                return cValue.ToString("0.00");
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "SP_SETtShw2DigitVatByDiff : " + oEx.Message, true);
            }
            return "0.00";
        }
    }
}
