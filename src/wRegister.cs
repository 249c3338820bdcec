/*
 * Drives a borderless form with three panels under one header: a registration form that posts a
 * new customer to the registration service, an activation form that looks up a customer key, picks
 * a branch and activates this device's UUID, and a read-only profile that shows stored contact
 * data and the license period decrypted from cVB. The constructor picks the panel from ptRegMode
 * and ptMode, loads reference data from the web services and fills captions from string tables
 * chosen by cVB.nVB_Language. Shared state sits in cVB fields (customer key, branch code, master
 * API URL, URL mode), which the handlers read and overwrite, and in TSysSetting and TSysConfig
 * rows written as SQL text. A successful online activation or license-file import stores the
 * license, looks up the agency, reruns the initial data download and closes the form with
 * DialogResult.OK. Seven quick clicks on certain field captions, counted together across captions,
 * open a passcode dialog that can switch cVB.tVB_ModeURL.
 */
using System;
using C1.Win.C1FlexGrid;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Models.Database;
using TeldeVan.Forms;
using TeldeVan.Properties;
using TeldeVan.Models.Webservice.Respond.Register;
using TeldeVan.Models.Webservice.Required.Register;
using TeldeVan.Models.Webservice.Respond.Base;
using System.Security.Cryptography;
using System.Globalization;
using System.Data;
using TeldeVan.Models.Webservice.Respond.Branch;
using TeldeVan.Popup.wLogin;
using TeldeVan.Models.Webservice.Respond.Company;
using System.Net.Mail;

namespace TeldeVan
{
    /// <summary>
    /// Class register
    /// </summary>
    public partial class wRegister : Form
    {

        #region Class,Variable

        /// <summary>
        /// Business types from the last W_GETxBusinessType call. Each call resets it to an empty
        /// list and replaces it only when the service returns at least one item, so a failed fetch
        /// leaves it empty rather than null.
        /// </summary>
        List<cmlResBusList> aoW_BusType;
        /// <summary>
        /// Packages from W_GETxPackage, filled the same way; ocbPlan_SelectedIndexChanged binds a
        /// list built from it to ocbPkgList when the Demo plan is chosen.
        /// </summary>
        List<cmlResPkgList> aoW_PkgList;
        int nW_Time;
        /// <summary>
        /// Message helper for the instance handlers. The constructor creates it only after the data
        /// fetches, and those fetches show messages only when bW_FrmLoad is false, so they never
        /// reach it during load.
        /// </summary>
        cSP oW_SP;
        /// <summary>
        /// Register-screen string table. W_SETxText sets it for the current language; W_GETxProfile
        /// sets it to the Thai or English table on its own, because the constructor calls it before
        /// W_SETxText.
        /// </summary>
        System.Resources.ResourceManager oW_Resource;

        //ลบตามเวลา
        private int nMode;
        /// <summary>
        /// Timer ticks since the last URL-mode caption click; every click sets it back to 0, and
        /// otmModeURL_Tick clears nClick once it reaches 3.
        /// </summary>
        private int nTime;
        /// <summary>
        /// Clicks counted toward the seven that open the passcode dialog. One counter serves every
        /// URL-mode caption on both panels, for Click and DoubleClick alike, so clicks on different
        /// captions add up.
        /// </summary>
        private int nClick;

        private int nW_BusType;
        /// <summary>
        /// True from the constructor until wRegister_Shown; while it is set, service error codes
        /// are not shown in a message box.
        /// </summary>
        private bool bW_FrmLoad;

        //เปิด Web Privacy
        string tURLTerms, tURLPrivacy;

        //เช็คสถานะหมดอายุ
        string tStatusExp;
        /// <summary>
        /// Status captions filled by W_SETxText only in profile mode (ptMode "1").
        /// </summary>
        string tStatusNotExp;

        //เช็คอ่าน Terms/Privacy
        bool bW_ReadPrivacy;
        /// <summary>
        /// Set only after Process.Start has opened the terms page, as bW_ReadPrivacy is for the
        /// privacy page; ocbChkPrivacy_Click keeps the checkbox unticked until both are true.
        /// W_SETxDesign resets both to false.
        /// </summary>
        bool bW_ReadTerms;

        //เช็คหน้าขอ Mode ต่างๆ
        string tW_Mode;          // "" = Register ,  1 = Profile
        string tW_Screen;        // เช็คหน้าก่อนหน้า
        /// <summary>
        /// Business name, email and phone read from TSysSetting by W_GETxProfileSys and displayed
        /// by W_GETxProfile; each stays null when its row is missing.
        /// </summary>
        string tW_BusName;
        string tW_Email;
        string tW_Tel;
        /// <summary>
        /// Kept so W_SETxText and wRegister_Shown can tell the registration case ("1") from the
        /// activation or profile case after construction.
        /// </summary>
        string tW_RegMode;       // 1 = Register ,  other = Activate

        #endregion

        /// <summary>
        /// function initial
        /// </summary>
        public wRegister(string ptRegMode , string ptMode = "")
        {
            // Must run first, since every later step sets properties on the designer's controls.
            InitializeComponent();
            try
            {
                // An empty ptMode selects the register/activate data path below; any other value
                // loads the profile data instead.
                tW_Mode = ptMode;
                tW_RegMode = ptRegMode;
                
                nClick = 0;
                nTime = 0;

                // Any mode other than "Production" puts its name on both panels, so a
                // non-production service target shows on screen.
                if(cVB.tVB_ModeURL == "Production") {
                    olaModeUrl.Visible = false;
                    olaModeUrlAct.Visible = false;
                } else {
                    olaModeUrl.Visible = true;
                    olaModeUrl.Text = "Mode " + cVB.tVB_ModeURL;
                    olaModeUrlAct.Visible = true;
                    olaModeUrlAct.Text = "Mode " + cVB.tVB_ModeURL;
                }

                // Set before any fetch so W_GETxURLPrivacy, W_GETxBusinessType, W_GETxPackage and
                // W_GETxProfile hold back their error messages while oW_SP does not yet exist;
                // wRegister_Shown clears it.
                bW_FrmLoad = true;
                W_SETxDesign();

                // Registration and activation need the privacy links, business types and packages.
                // The profile view instead needs W_GETxProfileSys to fill tW_BusName, tW_Email and
                // tW_Tel before W_GETxProfile displays them, so that order must stay.
                if (tW_Mode == ""){
                    W_GETxURLPrivacy();
                    W_GETxBusinessType();
                    W_GETxPackage();
                } else {
                    W_GETxProfileSys();
                    W_GETxProfile();
                }
                // Runs after the fetches. It rebuilds ocbPlan and selects index 0, which runs the
                // None branch of ocbPlan_SelectedIndexChanged and leaves the business and package
                // lists unbound until a plan is picked.
                W_SETxText();

                nW_BusType = 0;
                nMode = 1;
                // Created only here; ocmVerify_Click below and every later event depend on it.
                oW_SP = new cSP();

                // ptRegMode "1" shows the registration panel whatever ptMode holds; otherwise
                // ptMode chooses between the activation panel ("") and the profile panel.
                if (ptRegMode == "1") {
                    this.opnRegister.Visible = true;
                    this.opnActivate.Visible = false;
                    this.opnProfile.Visible = false;
                    this.ocmAccept.Visible = false;
                    this.opnImportLic.Visible = false;
                } else {
                    
                    if (tW_Mode == "") {
                        this.opnRegister.Visible = false;
                        this.opnActivate.Visible = true;
                        this.ocmActivate.Enabled = true;
                        this.opnProfile.Visible = false;
                        this.ocmAccept.Visible = true;
                        // In the activation layout the header accept button turns into a menu
                        // button; ocmAccept_Click uses it to toggle the license-import popup.
                        this.ocmAccept.Image = Resources.dots_horizontal;
                        this.otbRefCode.Text = cVB.tVB_CstKey;
                        this.opnImportLic.Visible = false;
                        // A customer key already held in cVB is verified at once, which fills the
                        // read-only fields and loads the branch; with no key the user types one
                        // and presses Verify.
                        if(!string.IsNullOrEmpty(cVB.tVB_CstKey)) {
                            this.ocmVerify_Click(null, null);
                        }
                    } else {
                        this.opnRegister.Visible = false;
                        this.opnActivate.Visible = false;
                        this.opnProfile.Visible = true;
                        this.ocmAccept.Visible = false;
                        this.otbRefCode.Text = cVB.tVB_CstKey;
                        this.opnImportLic.Visible = false;

                        // Profile mode verifies without checking the key; with an empty saved key
                        // ocmVerify_Click just shows its validation message.
                        this.ocmVerify_Click(null, null);
                    }
                }

            }
            catch (Exception oEx)
            {
                // Exceptions are only logged, so the form can still open partly set up.
                new cLog().C_WRTxLog("wRegister", "wRegister : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// function design
        /// </summary>
        private void W_SETxDesign()
        {
            // Applies the cVB theme colors and the starting state of the inputs; the constructor
            // calls it once, before any data is loaded.
            try
            {
                opnHD.BackColor = cVB.oVB_ColDark;
                ocmAccept.BackColor = cVB.oVB_ColDark;
                ocmBack.BackColor = cVB.oVB_ColDark;

                ocmVerify.BackColor = cVB.oVB_ColNormal;
                ocmImport.BackColor = cVB.oVB_ColNormal;
                ocmActivate.BackColor = cVB.oVB_ColNormal;

                ocmBwsBch.BackColor = cVB.oVB_ColNormal;

                // The activation fields only display data from ocmVerify_Click or a registration
                // result; the branch is chosen through ocmBwsBch and is never typed.
                otbNameAct.ReadOnly = true;
                otbEmailAct.ReadOnly = true;
                otbTelAct.ReadOnly = true;
                otbBusTypeAct.ReadOnly = true;
                otbBchAct.ReadOnly = true;

                // Stay disabled until ocbPlan_SelectedIndexChanged enables them for the Demo or
                // Real plan.
                onmQtyBch.Enabled = false;
                ocbBusType.Enabled = false;

                bW_ReadTerms = false;
                bW_ReadPrivacy = false;

                // olaCapStatus appears only when ocmVerify_Click gets back a customer key.
                olaRegis.Visible = false;
                olaCapStatus.Visible = false;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "W_SETxDesign : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// function set text
        /// </summary>
        private void W_SETxText()
        {
            // Chooses the global and local string tables from cVB.nVB_Language and writes every
            // caption; the constructor calls it once and ocmENKb_Click calls it again after each
            // language toggle.
            try
            {
                
                // Languages 1, 4, 5 and 6 have their own tables; every other value, including 2,
                // falls through to English.
                switch (cVB.nVB_Language) { //Language
                    case 1: //ภาษาไทย
                        cVB.oVB_GBResource = new System.Resources.ResourceManager(typeof(Resources_String.Global.resGlobal_TH));
                        oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resRegister_TH));
                        break;
                    case 4: //ภาษาลาว
                        cVB.oVB_GBResource = new System.Resources.ResourceManager(typeof(Resources_String.Global.resGlobal_LAO));
                        oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resRegister_LAO));
                        break;
                    case 5: //ภาษาเวียต
                        cVB.oVB_GBResource = new System.Resources.ResourceManager(typeof(Resources_String.Global.resGlobal_VN));
                        oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resRegister_VN));
                        break;
                    case 6: //ภาษาเขมร
                        cVB.oVB_GBResource = new System.Resources.ResourceManager(typeof(Resources_String.Global.resGlobal_KHM));
                        oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resRegister_KHM));
                        break;
                    default: //ภาษาอังกฤษ
                        cVB.oVB_GBResource = new System.Resources.ResourceManager(typeof(Resources_String.Global.resGlobal_EN));
                        oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resRegister_EN));
                        break;
                }
                // Called after cVB.oVB_GBResource has been switched to the chosen language.
                cSP.SP_GETxMsgResource();

                cVB.tVB_KbdScreen = "REGISTER";

                // Registration and activation/profile use different title keys; the profile block
                // further down sets the title once more.
                if (tW_RegMode == "1") {
                    olaTitleForm.Text = oW_Resource.GetString("tRegister");
                } else {
                    olaTitleForm.Text = oW_Resource.GetString("tRegisterData");
                }
                
                // ขอลงทะเบียน
                olaCapDataStore.Text = oW_Resource.GetString("tDataStore"); // ข้อมูลร้านค้า
                // A leading "*" in blue marks the fields that ocmAcceptReg_Click requires before
                // it sends anything.
                olaCapName.Text = "*" + oW_Resource.GetString("tBusinessName");
                olaCapName.ForeColor = System.Drawing.Color.Blue;
                olaCapEmail.Text = "*" + oW_Resource.GetString("tEmail") ;
                olaCapEmail.ForeColor = System.Drawing.Color.Blue;
                olaCapTel.Text = "*" + oW_Resource.GetString("tTel");
                olaCapTel.ForeColor = System.Drawing.Color.Blue;
                olaCapPlan.Text = "*" + oW_Resource.GetString("tBusinessType");
                olaCapPlan.ForeColor = System.Drawing.Color.Blue;
                olaCapQtyBch.Text = oW_Resource.GetString("tBchQty");
                olaCapBusType.Text = oW_Resource.GetString("tBsnType");
                olaRegis.ForeColor = System.Drawing.Color.Blue;
                olaCapPackage.Text = oW_Resource.GetString("tPackageType");
                olaLabel.Text = oW_Resource.GetString("tLabelReg");
                // Shown in parentheses, and only after ocmVerify_Click confirms a customer key.
                olaCapStatus.Text = "(" + oW_Resource.GetString("tRegistered") + ")"; // ยิมยันการลงทะเบียนแล้ว

                // ขอ Active
                olaCapDataStoreAct.Text = oW_Resource.GetString("tDataStore"); // ข้อมูลร้านค้า
                olaCapRefCode.Text = oW_Resource.GetString("tRefCode");
                olaCapNameAct.Text = oW_Resource.GetString("tBusinessName");
                olaCapEmailAct.Text = oW_Resource.GetString("tEmail");
                olaCapTelAct.Text = oW_Resource.GetString("tTel");
                olaCopy.Text = oW_Resource.GetString("tCopyUUID"); // คัดลอก UUID
                olaCapBusTypeAct.Text = oW_Resource.GetString("tBsnType");
                olaCapBchAct.ForeColor = System.Drawing.Color.Blue;
                // The branch is required for activation, so it gets the same "*" mark.
                olaCapBchAct.Text = "*" + oW_Resource.GetString("tBch");

                //ที่ใช้ร่วมกัน
                ocmAcceptReg.Text = oW_Resource.GetString("tAcceptRegister");
                ocmVerify.Text = oW_Resource.GetString("tVerify");
                ocmImport.Text = oW_Resource.GetString("tImpLic");
                ocmActivate.Text = oW_Resource.GetString("tActivate");
                olaAccept.Text = oW_Resource.GetString("tAccept");
                olaAnd.Text = oW_Resource.GetString("tAnd");
                olaPrivicy.Text = oW_Resource.GetString("tPrivacy");
                olaPrivicy.ForeColor = System.Drawing.Color.Blue;
                olaTerms.Text = oW_Resource.GetString("tTerms");
                olaTerms.ForeColor = System.Drawing.Color.Blue;

                //Drop down list combobox
                ocbPlan.DropDownStyle = ComboBoxStyle.DropDownList;
                // Rebuilt on every call, so the order None (0), Demo (1), Real (2) must match the
                // SelectedIndex cases in ocbPlan_SelectedIndexChanged and ocmAcceptReg_Click.
                // Selecting 0 after a rebuild also drops any plan chosen before a language toggle.
                ocbPlan.Items.Clear();
                ocbPlan.Items.Add(oW_Resource.GetString("tNone"));
                ocbPlan.Items.Add(oW_Resource.GetString("tDemo"));
                ocbPlan.Items.Add(oW_Resource.GetString("tRealStore"));
                ocbPlan.SelectedIndex = 0;

                //Title
                olaTitPrivicy.Text = oW_Resource.GetString("tTitPrivicy");
                olaTitTerms.Text = oW_Resource.GetString("tTitTerms");
                olaImportLic.Text = oW_Resource.GetString("tImpLic");

                // The button names the language a click switches to; for languages 4 to 6 its
                // caption is left unchanged.
                switch (cVB.nVB_Language){
                    case 1:
                        ocmENKb.Text = "ENG";
                        break;
                    case 2:
                        ocmENKb.Text = "THA";
                        break;
                }

                // หน้า Profile
                if (tW_Mode == "1"){
                    olaCstKeyReg.Text = oW_Resource.GetString("tRefCode");
                    olaRegister.Text = oW_Resource.GetString("tRegisterData"); //ข้อมูลการลงทะเบียน
                    olaBusProfile.Text = oW_Resource.GetString("tBusinessName"); // ชื่อธุรกิจ/ร้านค้า
                    olaMailProfile.Text = oW_Resource.GetString("tEmail");
                    olaTelProfile.Text = oW_Resource.GetString("tTel");
                    olaDataExp.Text = oW_Resource.GetString("tDateExpir"); // ข้อมูลวันหมดอายุ
                    olaStartDate.Text = oW_Resource.GetString("tStartDate"); // วันที่เริ่มต้น
                    olaEndDate.Text = oW_Resource.GetString("tEndDate"); //วันที่สิ้นสุด
                    olaStatus.Text = oW_Resource.GetString("tStatus"); //สถานะ
                    olaTitleForm.Text = oW_Resource.GetString("tRegisterData");
                    tStatusExp = oW_Resource.GetString("tStartExp");
                    tStatusNotExp = oW_Resource.GetString("tStartNotExp");
                    olaLabelExp.Text = oW_Resource.GetString("tLabelExp");
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "W_SETxText : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// function get Profile
        /// </summary>
        private void W_GETxProfile()
        {
            // Asks the registration service for the license record of cVB.tVB_CstKey, then shows
            // the locally stored contact data and the license period decrypted from
            // cVB.tVB_LicExpire. tW_BusName, tW_Email and tW_Tel must already be loaded by
            // W_GETxProfileSys.
            string tDatetime = "";
            string tUrl = "";
            cmlResObject<cmlResCslLicAll> oRootCslLic = new cmlResObject<cmlResCslLicAll>();
            try {
                // The constructor calls this before W_SETxText, so it loads a table itself; it
                // picks Thai for language 1 and English for every other language, so other
                // languages get English status text here.
                if (cVB.nVB_Language == 1) { //Language
                    oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resRegister_TH));
                } else {
                    oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resRegister_EN));
                }

                tUrl = cVB.tVB_URLCNAda;
                var oClientService = new cClientService();
                oClientService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                HttpResponseMessage oResponseProfile = new HttpResponseMessage();

                try {
                    // A thrown call is only logged; a response that is not OK skips the whole
                    // display and leaves the designer captions.
                    oResponseProfile = oClientService.C_GEToInvoke(tUrl + "/Customer/RG_CstLicAll?ptCstKey=" + cVB.tVB_CstKey);
                } catch (Exception oEx) {
                    new cLog().C_WRTxLog("cCard", "ocmVerify_Click : " + oEx.Message, true);
                }
                if (oResponseProfile.StatusCode == HttpStatusCode.OK) {
                    oRootCslLic = JsonConvert.DeserializeObject<cmlResObject<cmlResCslLicAll>>(oResponseProfile.Content.ReadAsStringAsync().Result);
                    // An "001" code and any other code fill the panel the same way; the only
                    // difference is the error box, which other codes show once the form has
                    // finished loading.
                    if(oRootCslLic.rtCode == "001") {
                        olaBusProV.Text = tW_BusName;
                        olaMailProV.Text = tW_Email;

                        // The server's phone field only decides whether a phone is shown; the
                        // value displayed is the locally stored tW_Tel, masked by C_GENtPhoneNo.
                        if(!string.IsNullOrEmpty(oRootCslLic.roItem.rtRegTel)) {
                            olaTelProV.Text = this.C_GENtPhoneNo(tW_Tel);
                        } else {
                            olaTelProV.Text = "";
                        }
                        olaCstKeyV.Text = cVB.tVB_CstKey;

                        // The decrypted text holds "start;end": part 0 is the start and part 1 the
                        // end, each parsed with the current culture and shown as dd/MM/yyyy.
                        tDatetime = new cEncryptDecrypt("1").C_CALtDecrypt(cVB.tVB_LicExpire, cVB.tVB_UUID, 128, 128, CipherMode.CBC, PaddingMode.PKCS7);
                        olaEndV.Text = DateTime.Parse(tDatetime.Split(';')[1]).ToString("dd/MM/yyyy");
                        olaStartV.Text = DateTime.Parse(tDatetime.Split(';')[0]).ToString("dd/MM/yyyy");
                        olaStartV.ForeColor = System.Drawing.Color.Blue;
                        olaEndV.ForeColor = System.Drawing.Color.Blue;

                        // Not expired only when start <= now <= end, inclusive at both ends; green
                        // for inside the range, red before or after it. If the end part has no
                        // time of day it parses as midnight, so later moments on that same day
                        // fall in the red branch.
                        if (Convert.ToDateTime(tDatetime.Split(';')[0]) <= Convert.ToDateTime(DateTime.Now) && Convert.ToDateTime(tDatetime.Split(';')[1]) >= Convert.ToDateTime(DateTime.Now)) {
                            olaStatusV.Text = oW_Resource.GetString("tStatusNotExp");
                            olaStatusV.ForeColor = System.Drawing.Color.Green;
                        } else {
                            olaStatusV.Text = oW_Resource.GetString("tStatusExp");
                            olaStatusV.ForeColor = System.Drawing.Color.Red;
                        }
                    } else {
                        // Errors are shown only after loading; the display below still runs.
                        if(!bW_FrmLoad) {
                            this.oW_SP.SP_SHWxMsg(this.oW_Resource.GetString("tRegError") + Environment.NewLine + this.oW_Resource.GetString("tDetail") + " : " + oRootCslLic.rtDesc);
                        }

                        olaBusProV.Text = tW_BusName;
                        olaMailProV.Text = tW_Email;

                        if(!string.IsNullOrEmpty(oRootCslLic.roItem.rtRegTel)) {
                            olaTelProV.Text = this.C_GENtPhoneNo(tW_Tel);
                        } else {
                            olaTelProV.Text = "";
                        }
                        olaCstKeyV.Text = cVB.tVB_CstKey;

                        // Same decoding and status rule as the branch above.
                        tDatetime = new cEncryptDecrypt("1").C_CALtDecrypt(cVB.tVB_LicExpire, cVB.tVB_UUID, 128, 128, CipherMode.CBC, PaddingMode.PKCS7);
                        olaEndV.Text = DateTime.Parse(tDatetime.Split(';')[1]).ToString("dd/MM/yyyy");
                        olaStartV.Text = DateTime.Parse(tDatetime.Split(';')[0]).ToString("dd/MM/yyyy");
                        olaStartV.ForeColor = System.Drawing.Color.Blue;
                        olaEndV.ForeColor = System.Drawing.Color.Blue;

                        if (Convert.ToDateTime(tDatetime.Split(';')[0]) <= Convert.ToDateTime(DateTime.Now) && Convert.ToDateTime(tDatetime.Split(';')[1]) >= Convert.ToDateTime(DateTime.Now)) {
                            olaStatusV.Text = oW_Resource.GetString("tStatusNotExp");
                            olaStatusV.ForeColor = System.Drawing.Color.Green;
                        } else {
                            olaStatusV.Text = oW_Resource.GetString("tStatusExp");
                            olaStatusV.ForeColor = System.Drawing.Color.Red;
                        }
                    }
                }
            } catch (Exception oEx) {
                new cLog().C_WRTxLog("wRegister", "W_GETxProfile : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// function design grid
        /// </summary>
        /// <param name="poGD"></param>
        private void SP_SETxSetGridFormat(C1FlexGrid poGD)
        {
            // Colors a C1FlexGrid's fixed, highlight and alternate rows from the cVB theme and
            // switches it to whole-row selection.
            try
            {
                poGD.Styles.Fixed.BackColor = cVB.oVB_ColNormal; //สีพื้น Column Fix
                poGD.Styles.Fixed.ForeColor = Color.White; //สีตัวอักษร Column Fix
                poGD.Styles.Highlight.BackColor = cVB.oVB_ColLight; //สีพื้น Hilight
                poGD.Styles.Highlight.ForeColor = Color.Black; //สีตัวอักษร Hilight
                poGD.SelectionMode = SelectionModeEnum.Row;
                poGD.Styles.Alternate.BackColor = cVB.oVB_ColLight; //สีพื้น Alternate
                poGD.Styles.Alternate.ForeColor = Color.Black; //สีตัวอักษรAlternate
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "SP_SETxSetGridFormat : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// function design column
        /// </summary>
        /// <param name="poGD"></param>
        private void W_SETxColGrid(C1FlexGrid poGD)
        {
            try
            {
                // Only a grid named "ogdBsnType" is changed: the FTBsnType header is centered, its
                // cells left-aligned and its caption localized. A grid without that column throws,
                // which is logged.
                if (poGD.Name == "ogdBsnType")
                {
                    poGD.Cols["FTBsnType"].TextAlignFixed = TextAlignEnum.CenterCenter;
                    poGD.Cols["FTBsnType"].TextAlign = TextAlignEnum.LeftCenter;
                    poGD.Cols["FTBsnType"].Caption = this.oW_Resource.GetString("tBsnType"); //ประเภทธุรกิจ
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "W_SETxColGrid : " + oEx.Message, true);
            }
            finally
            {
                poGD = null;
            }
        }

        /// <summary>
        /// function initial
        /// </summary>
        private void W_PRCxInitial()
        {
            // Reruns the initial data load after activation: a download for one sync table entry,
            // then a delete-and-reload pass shown by wProgress, then the app start routine. Both
            // activation paths call it just before closing the form.
            StringBuilder oSql = new StringBuilder();
            List<cmlTSysSyncData> aoOption = new List<cmlTSysSyncData>();
            try {
                oSql.Clear();
                oSql.AppendLine("SELECT SYN.FNSynSeqNo, SYN.FTSynTable, SYN.FDSynLast, SYN.FTSynTable_L, SYN.FTSynUriDwn, SYN.FTSynUriUld");
                oSql.AppendLine("FROM TSysSyncData SYN with(nolock)");
                // Only rows with sequence numbers 72 and 109 are read; the download uses
                // aoOption[0], so with no rows the indexing throws and the rest of the method is
                // skipped after logging.
                oSql.AppendLine("WHERE SYN.FNSynSeqNo IN (72,109)");
                aoOption = new cDatabase().C_GETaDataQuery<cmlTSysSyncData>(oSql.ToString());

                // Clear Data Module
                new cSyncData().C_SYNxDownload(aoOption[0], "1999-01-01");
                cVB.nVB_SyncSuccess = 0;
                cVB.nVB_SyncMax = 0;
                // The delete flag is true only while the progress dialog is open; it is cleared as
                // soon as ShowDialog returns and before SP_PRCxStartApp runs.
                cVB.bVB_StaDeleteSync = true;
                using (wProgress oProgress = new wProgress(4, false)) { //Delete Data

                    oProgress.tW_DateSync = "1999-01-01"; //วันที่ Sync ล่าสุด
                    oProgress.ShowDialog();
                }

                cVB.bVB_StaDeleteSync = false;
                this.oW_SP.SP_PRCxStartApp();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "W_PRCxInitial : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// function get agency
        /// </summary>
        /// <param name="ptCsyKey"></param>
        private void W_PRCxGetAgency(string ptCsyKey, string ptBchCode = "")
        {
            // Looks up the agency for a customer key on the master API, and the branch too when
            // none is given, and stores both in cVB and TSysSetting. Both activation paths call it
            // after success.
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql = new StringBuilder();
            string tUrl;
            string tMessage;
            cmlResObject<cmlResAgnInfo> oRootAgn = new cmlResObject<cmlResAgnInfo>();

            try
            {
                // Get Agency
                var oClientService = new cClientService();
                oClientService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                HttpResponseMessage oResponseAgn = new HttpResponseMessage();

                try {
                    // With no branch code the service is asked by customer key alone and its
                    // branch is adopted; with one, the branch is sent along and the caller's value
                    // is kept.
                    if(string.IsNullOrEmpty(ptBchCode)) {
                        oResponseAgn = oClientService.C_GEToInvoke(cVB.tVB_API2PSMaster + "/Company/AgencyByCst?ptCstKey=" + ptCsyKey);
                    } else {
                        oResponseAgn = oClientService.C_GEToInvoke(cVB.tVB_API2PSMaster + "/Company/AgencyByCst?ptCstKey=" + ptCsyKey + "&ptBchCode=" + ptBchCode);
                    }
                } catch (Exception oEx) {
                    new cLog().C_WRTxLog("cCard", "ocmVerify_Click : " + oEx.Message, true);
                }

                if (oResponseAgn.StatusCode == HttpStatusCode.OK) {
                    oRootAgn = JsonConvert.DeserializeObject<cmlResObject<cmlResAgnInfo>>(oResponseAgn.Content.ReadAsStringAsync().Result);
                    // This service signals success with "1", not the "001" used by the
                    // registration service.
                    if(oRootAgn.rtCode == "1") {
                        if(oRootAgn.roItem != null) {
                            cVB.tVB_AgnCode = oRootAgn.roItem.rtAgnCode;
                            if(string.IsNullOrEmpty(ptBchCode)) {
                                cVB.tVB_BchCode = oRootAgn.roItem.rtBchCode;
                            } else {
                                cVB.tVB_BchCode = ptBchCode;
                            }
                            
                            //Update in SYS Config
                            oSql.Clear();
                            // Inserts the tCN_AgnCode row on first use and updates it afterwards,
                            // so no prepared row is needed.
                            oSql.AppendLine("IF NOT EXISTS(SELECT FTSysCode FROM TSysSetting WITH(NOLOCK) WHERE FTSysCode = 'tCN_AgnCode') BEGIN");
                            oSql.AppendLine("	INSERT [dbo].[TSysSetting] ([FTSysCode], [FTSysApp], [FTSysKey], [FTSysSeq], [FTGmnCode], [FTSysStaAlwEdit], [FTSysStaDataType], [FNSysMaxLength], [FTSysStaDefValue], [FTSysStaDefRef], [FTSysStaUsrValue], [FTSysStaUsrRef], [FDLastUpdOn], [FTLastUpdBy], [FDCreateOn], [FTCreateBy]) ");
                            // W_GETtSqlSafe doubles single quotes so the code stays inside the
                            // N'...' literal.
                            oSql.AppendLine("	VALUES (N'tCN_AgnCode', N'TeldeVan', N'System', N'1', N'MPOS', N'1', N'0', N'20', N'', N'', N'" + W_GETtSqlSafe(cVB.tVB_AgnCode) + "', N'', GETDATE(), N'System', GETDATE(), N'System')");
                            oSql.AppendLine("END");
                            oSql.AppendLine("ELSE BEGIN");
                            oSql.AppendLine("   UPDATE TSysSetting");
                            oSql.AppendLine("   SET FTSysStaUsrValue = '" + W_GETtSqlSafe(cVB.tVB_AgnCode) + "'");
                            oSql.AppendLine("   ,FDLastUpdOn = GETDATE()");
                            oSql.AppendLine("   WHERE FTSysCode = 'tCN_AgnCode'");
                            oSql.AppendLine("END");
                            oDatabase.C_SETxDataQuery(oSql.ToString());
                            
                            //Update in SYS Config
                             oSql.Clear();
                            // A plain UPDATE: if no tPS_Branch row exists yet nothing changes;
                            // ocmActivate_Click creates that row right after calling this method.
                            oSql.AppendLine("   UPDATE TSysSetting");
                            oSql.AppendLine("   SET FTSysStaUsrValue = '" + W_GETtSqlSafe(cVB.tVB_BchCode) + "'");
                            oSql.AppendLine("   ,FDLastUpdOn = GETDATE()");
                            oSql.AppendLine("   WHERE FTSysCode = 'tPS_Branch'");
                            oDatabase.C_SETxDataQuery(oSql.ToString());
                        }
                    } else {
                        if(!bW_FrmLoad) {
                            this.oW_SP.SP_SHWxMsg(this.oW_Resource.GetString("tRegError") + Environment.NewLine + this.oW_Resource.GetString("tDetail") + " : " + oRootAgn.rtDesc);
                        }
                    }
                }

            }
            catch (Exception oEx)
            {

                new cLog().C_WRTxLog("wRegister", "W_PRCxGetAgency : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Function : Activate
        /// </summary>
        /// <param name="poActivate"></param>
        /// <returns></returns>
        private bool W_PRCbActivate(cmlResObject<cmlResActivate> poActivate)
        {
            // Applies an activation result: checks the license against this device's UUID, stores
            // it, records the contact fields and saves the master API URL. Returns true only when
            // every step passed and rtAPIMaster was non-empty.
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql = new StringBuilder();
            string tRes = "";
            try
            {
                // An empty license string, or one that fails the UUID check, returns false before
                // anything is written.
                if (string.IsNullOrEmpty(poActivate.roItem.rtLicensePos))
                {
                    return false;
                }

                else if (!cRG.RG_PRCbCheckLicense(cVB.tVB_UUID, poActivate.roItem.rtLicensePos))
                {
                    return false;
                }
            
                // Runs before the expiry test, so an expired license is still stored along with
                // the contact data written next.
                cRG.RG_PRCbUpdLicense(poActivate.roItem);
                
                // ใส่ชื่อ Email เบอร์โทรศัพท์ ชื่อกิจการ
                W_UPDxInfomation(this.otbNameAct.Text, this.otbEmailAct.Text, this.otbTelAct.Text);

                // cVB.bVB_LicExpire is read right after the license update above.
                if (cVB.bVB_LicExpire)
                {
                    oW_SP.SP_SHWxMsg("License Expired", 3);
                    return false;
                }


                // Without an API URL the result counts as a failure, though license and contact
                // data are already saved.
                if (!string.IsNullOrEmpty(poActivate.roItem.rtAPIMaster))
                {
                    oSql.AppendLine("UPDATE TSysConfig WITH(ROWLOCK)");
                    oSql.AppendLine("SET FTSysStaUsrValue = '" + W_GETtSqlSafe(poActivate.roItem.rtAPIMaster) + "'");
                    oSql.AppendLine("WHERE FTSysCode = 'tCN_API2PSMaster'");
                    oDatabase.C_SETxDataQuery(oSql.ToString());
                    cVB.tVB_API2PSMaster = poActivate.roItem.rtAPIMaster;
                    return true;

                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "W_PRCbActivate : " + oEx.Message, true);
               
            }
            // Reached on every failure and after any logged exception.
            return false;
        }

        /// <summary>
        /// function get system language
        /// </summary>
        /// <returns></returns>
        private CultureInfo GetSystemNonUnicodeLanguage()
        {
            // Reads the default language ID string from the registry and returns the first
            // specific culture whose LCID, written as four hex digits, contains it. Lowercase is
            // tried first, then uppercase: for LCID 1054 the strings are "041e" and "041E", so a
            // registry value "041E" matches only on the second pass. Any exception, such as a
            // missing key, returns the installed UI culture.
            try
            {
                var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Nls\Language\");
                var systemDefault = key.GetValue("Default");
                if (systemDefault == null)
                    systemDefault = key.GetValue(null);
                var allCultures = CultureInfo.GetCultures(CultureTypes.SpecificCultures);
                // Uses Contains rather than equality, so the first culture in GetCultures order
                // whose hex string includes the value wins.
                var selectedCI = allCultures.FirstOrDefault(item => item.LCID.ToString("x4").Contains(systemDefault.ToString()));
                if (selectedCI == null)
                    selectedCI = allCultures.FirstOrDefault(item => item.LCID.ToString("X4").Contains(systemDefault.ToString()));
                return selectedCI;
            }
            catch (Exception)
            {
               return CultureInfo.InstalledUICulture;
            }
        }

        #region Form event

        /// <summary>
        /// Event Click Back
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ocmBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing raises FormClosing, whose handler disposes the form.
                this.Close();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "ocmBack_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Event form close
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wRegister_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Disposes the form as it closes, whichever path closed it.
                this.Dispose();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "wRegister_FormClosing : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Event Click Accept
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ocmAccept_Click(object sender, EventArgs e)
        {
            try
            {

                // The header button toggles the license-import popup only while the activation
                // panel is showing; on other panels it does nothing.
                if (opnActivate.Visible)
                {
                    if (opnImportLic.Visible){
                        opnImportLic.Visible = false;
                    }  else {
                        opnImportLic.Visible = true;
                    }


                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "ocmAccept_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Event Form Show
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wRegister_Shown(object sender, EventArgs e)
        {
            try
            {
                // Focus goes to the first field of the visible panel: business name when
                // registering, customer key otherwise.
                if (tW_RegMode == "1") {
                    otbName.Focus();
                } else {
                    otbRefCode.Focus();
                }
                
                // From here on, service errors from later calls are shown to the user.
                bW_FrmLoad = false;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "wRegister_Shown : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Event Click Verify
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ocmVerify_Click(object sender, EventArgs e)
        {
            // Looks up the key typed in otbRefCode on the registration service, fills the
            // read-only activation fields, saves the key and the master API URL, and then loads
            // the branch. Called by the Verify button, by the constructor and after a successful
            // registration.
            string tUrl;
            string tMessage;
            cmlResObject<cmlResCstProfile> oRootProfile = new cmlResObject<cmlResCstProfile>();

            try
            {
                if (string.IsNullOrEmpty(otbRefCode.Text)){
                    tMessage = oW_Resource.GetString("tValidate") + " " + oW_Resource.GetString("tRefCode");
                    oW_SP.SP_SHWxMsg(tMessage);
                    otbRefCode.Focus();
                    return;
                }

                tUrl = cVB.tVB_URLCNAda;
                var oClientService = new cClientService();
                oClientService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                HttpResponseMessage oResponse = new HttpResponseMessage();

                try {
                     // Only the trimmed key varies between lookups; the other query values are
                     // fixed.
                     oResponse = oClientService.C_GEToInvoke(tUrl + "/Customer/RG_CstProfile?ptCstKey=" + otbRefCode.Text.Trim() + "&ptLang=1&ptStaUpdAcc=1");
                } catch (Exception oEx) {
                    new cLog().C_WRTxLog("cCard", "ocmVerify_Click : " + oEx.Message, true);
                }

                if (oResponse.StatusCode == HttpStatusCode.OK) {
                    oRootProfile = JsonConvert.DeserializeObject<cmlResObject<cmlResCstProfile>>(oResponse.Content.ReadAsStringAsync().Result);
                    // "001" is this service's success code; any other code clears the fields and
                    // cVB.tVB_BchCode, so ocmActivate_Click refuses until a later lookup succeeds.
                    if (oRootProfile.rtCode == "001") {
                        otbNameAct.Text = oRootProfile.roItem.rtCstName;
                        otbEmailAct.Text = oRootProfile.roItem.rtCstMail;
                        otbTelAct.Text = oRootProfile.roItem.rtCstTel;
                        otbBusTypeAct.Text = oRootProfile.roItem.rtRegBusOth;
                        // Needs at least one entry in raoCstBch; an empty or null list throws, the
                        // exception is logged and the rest of this branch is skipped.
                        cVB.tVB_BchCode = oRootProfile.roItem.raoCstBch[0].rtCbrRefBch;

                        // Both the key and the master API URL are persisted here; W_GETxGetBranch
                        // below needs cVB.tVB_API2PSMaster and returns early without it.
                        cRG.RG_PRCbUpdCstKey(otbRefCode.Text.Trim());
                        cVB.tVB_API2PSMaster = oRootProfile.roItem.rtAPIMaster;

                        StringBuilder oSql = new StringBuilder();
                        oSql.AppendLine("UPDATE TSysConfig WITH(ROWLOCK)");
                        oSql.AppendLine("SET FTSysStaUsrValue = '" + W_GETtSqlSafe(cVB.tVB_API2PSMaster) + "'");
                        oSql.AppendLine("WHERE FTSysCode = 'tCN_API2PSMaster'");
                        new cDatabase().C_SETxDataQuery(oSql.ToString());
                        oSql = null;

                        // The branch is cleared and must come from W_GETxGetBranch: a single
                        // branch is filled in at once, several open the picker, and ocmBwsBch is
                        // enabled so the choice can be changed.
                        cVB.tVB_BchCode = "";
                        otbBchAct.Text = "";
                        ocmBwsBch.Enabled = true;
                        W_GETxGetBranch();
                    } else {

                        otbNameAct.Text = "";
                        otbEmailAct.Text = "";
                        otbTelAct.Text = "";
                        otbBusTypeAct.Text = "";
                        cVB.tVB_BchCode = "";
                        cVB.tVB_API2PSMaster = "";

                        otbBchAct.Text = "";
                        ocmBwsBch.Enabled = false;
                        oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgDataNotFound") + " " + oW_Resource.GetString("tRefCode") + ": " + otbRefCode.Text, 3);
                    }
                    // The status label follows whether the response carried a customer key, in
                    // both the success and failure branches.
                    if(oRootProfile.roItem == null ) {
                        olaCapStatus.Visible = false;
                    } else {
                        if(string.IsNullOrEmpty(oRootProfile.roItem.rtCstKey)) {
                            olaCapStatus.Visible = false;
                        } else {
                            olaCapStatus.Visible = true;
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "ocmVerify_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// function get privacy
        /// </summary>
        private void W_GETxURLPrivacy()
        {
            // Posts an RG_CstPrivacy request envelope to the registration service and keeps the
            // two document URLs that olaPrivicy_Click and olaTerms_Click open.
            string tUrl;
            cmlReqRegister oFunction = new cmlReqRegister();
            cmlResPrivacy oRootPrivacy = new cmlResPrivacy();
            try
            {
                // Get URL Privacy
                tUrl = cVB.tVB_URLCNAda;
                oFunction.ptFunction = "RG_CstPrivacy";
                oFunction.ptSource = "TeldeVan";
                oFunction.ptDest = "AdaRegister";
                // This request carries no data payload.
                oFunction.ptData = "";

                string tData = JsonConvert.SerializeObject(oFunction);
                var oClientService = new cClientService();
                oClientService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                HttpResponseMessage oResponse = new HttpResponseMessage();
                try {
                    oResponse = oClientService.C_POSToInvoke(tUrl + "/Customer/RG_CstPrivacy", tData);
                } catch (Exception oEx) {
                    new cLog().C_WRTxLog("wRegister", "W_GETxURLPrivacy : " + oEx.Message, true);
                }


                if (oResponse.StatusCode == HttpStatusCode.OK) {
                    oRootPrivacy = JsonConvert.DeserializeObject<cmlResPrivacy>(oResponse.Content.ReadAsStringAsync().Result);
                    // rtURLPADA becomes the privacy link and rtURLSLA the terms link; when the
                    // call fails both keep their earlier values, null on first load.
                    tURLPrivacy = oRootPrivacy.roItem.rtURLPADA;
                    tURLTerms = oRootPrivacy.roItem.rtURLSLA;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "W_GETxURLPrivacy" + oEx.Message, true);
            }
        }

        /// <summary>
        /// function get business type
        /// </summary>
        private void W_GETxBusinessType()
        {
            // Fetches business types in the current language into aoW_BusType;
            // ocbPlan_SelectedIndexChanged binds those whose rtBusStaType is "1". Called at load,
            // after a language toggle and after a URL mode change on the registration panel.
            HttpResponseMessage oResponse;
            cClientService oCheckservice;

            cmlResList<cmlResBusList> oRootBus;
            string tUrl = "";
            try
            {
                tUrl = cVB.tVB_URLCNAda;
                oCheckservice = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                oResponse = new HttpResponseMessage();
                oRootBus = new cmlResList<cmlResBusList>();

                // Get business type
                aoW_BusType = new List<cmlResBusList>();
                try {
                    oResponse = oCheckservice.C_GEToInvoke(tUrl + "/Master/Business?ptLang=" + cVB.nVB_Language);
                } catch (Exception oEx) {
                    new cLog().C_WRTxLog("wRegister", "W_GETxBusinessType : " + oEx.Message, true);
                }

                // Covers a null result from C_GEToInvoke; aoW_BusType is already an empty list by
                // then.
                if (oResponse == null) { return; }

                if (oResponse.StatusCode == HttpStatusCode.OK) {
                    oRootBus = JsonConvert.DeserializeObject<cmlResList<cmlResBusList>>(oResponse.Content.ReadAsStringAsync().Result);
                    // Only an "001" code with a non-empty list replaces the list.
                    if (oRootBus.rtCode == "001") {
                        if (oRootBus.raItems != null && oRootBus.raItems.Count > 0) {
                            aoW_BusType = oRootBus.raItems;
                        }
                    } else {
                        if(!bW_FrmLoad) {
                            this.oW_SP.SP_SHWxMsg(this.oW_Resource.GetString("tRegError") + Environment.NewLine + this.oW_Resource.GetString("tDetail") + " : " + oRootBus.rtDesc);
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "W_GETxBusinessType" + oEx.Message, true);
            }
        }

        /// <summary>
        /// Fetches the package list into aoW_PkgList the same way as W_GETxBusinessType: reset to
        /// empty, replaced only on "001" with items, errors shown only after loading. The query
        /// sends the fixed mode "0001", and unlike business types it is not reloaded by
        /// ocmENKb_Click.
        /// </summary>
        private void W_GETxPackage()
        {
            HttpResponseMessage oResponse;
            cClientService oCheckservice;

            cmlResList<cmlResPkgList> oRootPkg;
            string tUrl = "";
            try
            {
                tUrl = cVB.tVB_URLCNAda;
                oCheckservice = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                oResponse = new HttpResponseMessage();
                oRootPkg = new cmlResList<cmlResPkgList>();

                // Get package
                aoW_PkgList = new List<cmlResPkgList>();
                try
                {
                    oResponse = oCheckservice.C_GEToInvoke(tUrl + "/Master/Package?ptMode=0001");
                }
                catch (Exception oEx) {
                    new cLog().C_WRTxLog("wRegister", "W_GETxPackage : " + oEx.Message, true);
                }
 
                if (oResponse == null) { return; }

                if (oResponse.StatusCode == HttpStatusCode.OK) {
                    oRootPkg = JsonConvert.DeserializeObject<cmlResList<cmlResPkgList>>(oResponse.Content.ReadAsStringAsync().Result);
                    if (oRootPkg.rtCode == "001") {
                        if (oRootPkg.raItems != null && oRootPkg.raItems.Count > 0) {
                            aoW_PkgList = oRootPkg.raItems;
                        }
                    } else {
                        if (!bW_FrmLoad) {
                            this.oW_SP.SP_SHWxMsg(this.oW_Resource.GetString("tRegError") + Environment.NewLine + this.oW_Resource.GetString("tDetail") + " : " + oRootPkg.rtDesc);
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "W_GETxBusinessType" + oEx.Message, true);
            }
        }

        /// <summary>
        /// Event Click Activate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ocmActivate_Click(object sender, EventArgs e)
        {
            // Activates this device online for the verified customer and chosen branch, then
            // stores the branch setting, reruns the initial download and closes the form with
            // DialogResult.OK.
            string tUrl = "";
            string tMessage;

            cmlReqActivate oFunction;
            cmlResObject<cmlResActivate> oRootActivate = new cmlResObject<cmlResActivate>();
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql = new StringBuilder();

            string tCstKey = "";

            try
            {
                if (string.IsNullOrEmpty(otbRefCode.Text))
                {
                    tMessage = this.oW_Resource.GetString("tValidate") + " " + this.oW_Resource.GetString("tRefCode");
                    this.oW_SP.SP_SHWxMsg(tMessage);
                    otbRefCode.Focus();
                    return;
                }

                // Both the branch name box and cVB.tVB_BchCode must be set; ocmVerify_Click clears
                // both, so a branch has to be resolved after the last lookup.
                if (string.IsNullOrEmpty(otbBchAct.Text) || string.IsNullOrEmpty(cVB.tVB_BchCode)) {
                    tMessage = this.oW_Resource.GetString("tValidate") + " " + oW_Resource.GetString("tBch");
                    this.oW_SP.SP_SHWxMsg(tMessage);
                    ocmBwsBch.Focus();
                    return;
                }

                // Called before the request is built, on every attempt that passed validation.
                cRG.RG_SAVxModeRegister();

                oFunction = new cmlReqActivate();
                tUrl = cVB.tVB_URLCNAda;
                oFunction.ptCstKey = otbRefCode.Text;
                oFunction.ptUUID = cVB.tVB_UUID;
                // ptModeType comes from cVB.tVB_PosType, and the branch sent is the one resolved
                // by W_GETxGetBranch.
                oFunction.ptModeDevice = "0001"; //0001 = POS, 0002 = EDC
                oFunction.ptModeType = cVB.tVB_PosType;  // 0001 = Phone, 0002 = Tablet
                oFunction.ptCbrRefBch = cVB.tVB_BchCode;

                string tData = JsonConvert.SerializeObject(oFunction);
                var oClientService = new cClientService();
                oClientService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                HttpResponseMessage oResponse = new HttpResponseMessage();

                try {
                    // Disabled for the duration of the request; the failure paths below turn it
                    // back on.
                    ocmActivate.Enabled = false;
                    oResponse = oClientService.C_POSToInvoke(tUrl + "/License/RG_ActivateDevide", tData);
                } catch (Exception oEx) {
                    new cLog().C_WRTxLog("cCard", "ocmActivate_Click : " + oEx.Message, true);
                }
                if (oResponse.StatusCode == HttpStatusCode.OK) {
                    oRootActivate = JsonConvert.DeserializeObject<cmlResObject<cmlResActivate>>(oResponse.Content.ReadAsStringAsync().Result);
                    if (oRootActivate.rtCode == "001") {
                        if (oRootActivate.roItem != null) {
                            // W_PRCbActivate decides success; a false result leaves the form open
                            // with the button enabled again.
                            if (W_PRCbActivate(oRootActivate)) {
                                this.oW_SP.SP_SHWxMsg(this.oW_Resource.GetString("tActSuccess"));
                                cRG.RG_PRCbUpdCstKey(oRootActivate.roItem.rtCstKey.Trim());

                                // The resolved branch is passed on, so the agency lookup keeps it
                                // instead of adopting the server's branch.
                                W_PRCxGetAgency(oRootActivate.roItem.rtCstKey.Trim(), cVB.tVB_BchCode);

                                oSql.Clear();
                                // Creates the tPS_Branch setting with its two language rows
                                // (FNLngID 1 and 2) when missing, otherwise updates the value of
                                // sequence 1; this covers the case where the plain UPDATE in
                                // W_PRCxGetAgency found no row.
                                oSql.AppendLine("IF NOT EXISTS  (SELECT * FROM [TSysSetting] WHERE [FTSysCode]='tPS_Branch') ");
                                oSql.AppendLine("BEGIN");
                                oSql.AppendLine("  INSERT INTO [TSysSetting]");
                                oSql.AppendLine("  ([FTSysCode],[FTSysApp],[FTSysKey],[FTSysSeq]");
                                oSql.AppendLine("  ,[FTGmnCode],[FTSysStaAlwEdit],[FTSysStaDataType]");
                                oSql.AppendLine("  ,[FNSysMaxLength],[FTSysStaDefValue],[FTSysStaDefRef]");
                                oSql.AppendLine("  ,[FTSysStaUsrValue],[FTSysStaUsrRef],[FDLastUpdOn]");
                                oSql.AppendLine("  ,[FTLastUpdBy],[FDCreateOn],[FTCreateBy])");
                                oSql.AppendLine("  VALUES('tPS_Branch','TeldeVan','wSetting','1','MPOS','1','0',5,'00001',NULL,'" + W_GETtSqlSafe(cVB.tVB_BchCode) + "',NULL,GETDATE(),'TeldeVan',GETDATE(),'TeldeVan')");
                                oSql.AppendLine("");
                                oSql.AppendLine("  INSERT INTO [TSysSetting_L]");
                                oSql.AppendLine("  ([FTSysCode],[FTSysApp],[FTSysKey],[FTSysSeq]");
                                oSql.AppendLine("  ,[FNLngID],[FTSysName],[FTSysDesc],[FTSysRmk])");
                                oSql.AppendLine("  VALUES('tPS_Branch','TeldeVan','wSetting','1',1,'รหัสสาขา',NULL,NULL)");
                                oSql.AppendLine("");
                                oSql.AppendLine("  INSERT INTO [TSysSetting_L]");
                                oSql.AppendLine("  ([FTSysCode],[FTSysApp],[FTSysKey],[FTSysSeq]");
                                oSql.AppendLine("  ,[FNLngID],[FTSysName],[FTSysDesc],[FTSysRmk])");
                                oSql.AppendLine("  VALUES('tPS_Branch','TeldeVan','wSetting','1',2,'Branch Code',NULL,NULL)");
                                oSql.AppendLine("END");
                                oSql.AppendLine("ELSE");
                                oSql.AppendLine("BEGIN");
                                oSql.AppendLine("   UPDATE TSysSetting with(rowlock) SET FTSysStaUsrValue = '" + W_GETtSqlSafe(cVB.tVB_BchCode) + "' WHERE FTSysCode = 'tPS_Branch' AND FTSysSeq = '1'");
                                oSql.AppendLine("END");
                                oDatabase.C_SETxDataQuery(oSql.ToString());

                                // Runs only after all settings are written; the form then reports
                                // OK to its caller and closes.
                                this.W_PRCxInitial();

                                this.DialogResult = DialogResult.OK;
                                this.Close();
                            } else {
                                ocmActivate.Enabled = true;
                                this.oW_SP.SP_SHWxMsg(this.oW_Resource.GetString("tActFail"));
                            }
                        }
                    } else {
                        // Service-level failure: the service's rtDesc is added to the message.
                        ocmActivate.Enabled = true;
                        this.oW_SP.SP_SHWxMsg(this.oW_Resource.GetString("tActFail") + Environment.NewLine + this.oW_Resource.GetString("tDetail") + " : " + oRootActivate.rtDesc);
                    }
                } else { 
                    // A non-OK HTTP status only re-enables the button, with no message.
                    ocmActivate.Enabled = true;
                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "ocmActivate_Click : " + oEx.Message, true);

            }
            finally
            {
                oDatabase = null;
                oSql = null;
            }
        }

        /// <summary>
        /// function escape a value for a SQL string literal
        /// </summary>
        /// <param name="ptValue"></param>
        /// <returns></returns>
        private static string W_GETtSqlSafe(string ptValue)
        {
            // Null becomes an empty string, and every single quote is doubled so the value stays
            // inside a quoted SQL literal; for example a'b becomes a''b.
            return (ptValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// function update information
        /// </summary>
        /// <param name="ptBusName"></param>
        /// <param name="ptEmail"></param>
        /// <param name="ptTel"></param>
        private void W_UPDxInfomation(string ptBusName, string ptEmail, string ptTel)
        {
            // Writes business name, email and phone to TSysSetting as three insert-or-update
            // blocks sent in one batch; W_GETxProfileSys reads the same three codes back for the
            // profile view.
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                oSql.Clear();
                // Each block inserts the row on first use and otherwise updates FTSysStaUsrValue
                // and FDLastUpdOn.
                oSql.AppendLine("IF NOT EXISTS(SELECT FTSysCode FROM TSysSetting WITH(NOLOCK) WHERE FTSysCode = 'tCN_BusName') BEGIN");
                oSql.AppendLine("	INSERT [dbo].[TSysSetting] ([FTSysCode], [FTSysApp], [FTSysKey], [FTSysSeq], [FTGmnCode], [FTSysStaAlwEdit], [FTSysStaDataType], [FNSysMaxLength], [FTSysStaDefValue], [FTSysStaDefRef], [FTSysStaUsrValue], [FTSysStaUsrRef], [FDLastUpdOn], [FTLastUpdBy], [FDCreateOn], [FTCreateBy]) ");
                oSql.AppendLine("	VALUES (N'tCN_BusName', N'TeldeVan', N'System', N'1', N'MPOS', N'1', N'0', N'20', N'', N'', N'" + W_GETtSqlSafe(ptBusName) + "', N'', GETDATE(), N'System', GETDATE(), N'System')");
                oSql.AppendLine("END");
                oSql.AppendLine("ELSE BEGIN");
                oSql.AppendLine("   UPDATE TSysSetting");
                oSql.AppendLine("   SET FTSysStaUsrValue = '" + W_GETtSqlSafe(ptBusName) + "'");
                oSql.AppendLine("   ,FDLastUpdOn = GETDATE()");
                oSql.AppendLine("   WHERE FTSysCode = 'tCN_BusName'");
                oSql.AppendLine("END");

                oSql.AppendLine("IF NOT EXISTS(SELECT FTSysCode FROM TSysSetting WITH(NOLOCK) WHERE FTSysCode = 'tCN_Email') BEGIN");
                oSql.AppendLine("	INSERT [dbo].[TSysSetting] ([FTSysCode], [FTSysApp], [FTSysKey], [FTSysSeq], [FTGmnCode], [FTSysStaAlwEdit], [FTSysStaDataType], [FNSysMaxLength], [FTSysStaDefValue], [FTSysStaDefRef], [FTSysStaUsrValue], [FTSysStaUsrRef], [FDLastUpdOn], [FTLastUpdBy], [FDCreateOn], [FTCreateBy]) ");
                oSql.AppendLine("	VALUES (N'tCN_Email', N'TeldeVan', N'System', N'1', N'MPOS', N'1', N'0', N'20', N'', N'', N'" + W_GETtSqlSafe(ptEmail) + "', N'', GETDATE(), N'System', GETDATE(), N'System')");
                oSql.AppendLine("END");
                oSql.AppendLine("ELSE BEGIN");
                oSql.AppendLine("   UPDATE TSysSetting");
                oSql.AppendLine("   SET FTSysStaUsrValue = '" + W_GETtSqlSafe(ptEmail) + "'");
                oSql.AppendLine("   ,FDLastUpdOn = GETDATE()");
                oSql.AppendLine("   WHERE FTSysCode = 'tCN_Email'");
                oSql.AppendLine("END");

                oSql.AppendLine("IF NOT EXISTS(SELECT FTSysCode FROM TSysSetting WITH(NOLOCK) WHERE FTSysCode = 'tCN_Tel') BEGIN");
                oSql.AppendLine("	INSERT [dbo].[TSysSetting] ([FTSysCode], [FTSysApp], [FTSysKey], [FTSysSeq], [FTGmnCode], [FTSysStaAlwEdit], [FTSysStaDataType], [FNSysMaxLength], [FTSysStaDefValue], [FTSysStaDefRef], [FTSysStaUsrValue], [FTSysStaUsrRef], [FDLastUpdOn], [FTLastUpdBy], [FDCreateOn], [FTCreateBy]) ");
                oSql.AppendLine("	VALUES (N'tCN_Tel', N'TeldeVan', N'System', N'1', N'MPOS', N'1', N'0', N'20', N'', N'', N'" + W_GETtSqlSafe(ptTel) + "', N'', GETDATE(), N'System', GETDATE(), N'System')");
                oSql.AppendLine("END");
                oSql.AppendLine("ELSE BEGIN");
                oSql.AppendLine("   UPDATE TSysSetting");
                oSql.AppendLine("   SET FTSysStaUsrValue = '" + W_GETtSqlSafe(ptTel) + "'");
                oSql.AppendLine("   ,FDLastUpdOn = GETDATE()");
                oSql.AppendLine("   WHERE FTSysCode = 'tCN_Tel'");
                oSql.AppendLine("END");
                // One call runs all three blocks, so an error anywhere in the batch is logged once
                // and not retried.
                oDatabase.C_SETxDataQuery(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "W_PRCxGetInformation : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// function get profile
        /// </summary>
        private void W_GETxProfileSys()
        {
            // Loads the three contact settings written by W_UPDxInfomation into tW_BusName,
            // tW_Email and tW_Tel; W_GETxProfile must run after it.
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();
                List<cmlTSysSetting> aoConfig = new List<cmlTSysSetting>();

                oSql.Clear();
                oSql = new StringBuilder();
                oSql.AppendLine("SELECT FTSysCode, FTSysStaUsrValue, FTSysStaUsrRef, FNSysMaxLength, FTSysSeq ");
                oSql.AppendLine("FROM TSysSetting");
                oSql.AppendLine("WHERE FTSysCode IN ( 'tCN_BusName', 'tCN_Email', 'tCN_Tel' )");
                aoConfig = oDatabase.C_GETaDataQuery<cmlTSysSetting>(oSql.ToString());

                // Rows can arrive in any order; each code fills its own field and other codes are
                // ignored. A null value throws on Trim, which ends the loop and is logged.
                foreach (cmlTSysSetting oItem in aoConfig)
                {
                    switch (oItem.FTSysCode)
                    {
                        case "tCN_BusName":
                            tW_BusName = oItem.FTSysStaUsrValue.Trim();
                            break;
                        case "tCN_Email":
                            tW_Email = oItem.FTSysStaUsrValue.Trim();
                            break;
                        case "tCN_Tel":
                            tW_Tel = oItem.FTSysStaUsrValue.Trim();
                            break;
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "W_PRCxGetInformation : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Event Selected Change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ocbPlan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sets up the plan-dependent inputs; the index order None, Demo, Real comes from
            // W_SETxText.
            try
            {
                switch (ocbPlan.SelectedIndex)
                {
                    // Demo fixes the branch count at 1 and offers both packages and business
                    // types.
                    case 1://Demo 
                        onmQtyBch.Value = 1;
                        onmQtyBch.Enabled = false;

                        // Package
                        ocbPkgList.DataSource = null;
                        ocbPkgList.Enabled = true;
                        // Binds a new list built from aoW_PkgList; what is on screen changes only
                        // when a plan is picked again.
                        ocbPkgList.DataSource = aoW_PkgList.ToList();
                        ocbPkgList.DisplayMember = "rtPackName";
                        ocbPkgList.ValueMember = "rtPackCode";
                        ocbPkgList.SelectedIndex = 0;

                        // Business
                        ocbBusType.Enabled = true;
                        ocbBusType.DataSource = null;
                        // Only types with rtBusStaType "1" are offered; when none qualify the
                        // combo stays unbound and ocmAcceptReg_Click sends an empty business code.
                        if (aoW_BusType.Where(oBus => oBus.rtBusStaType == "1").Count() > 0)
                        {
                            ocbBusType.DataSource = aoW_BusType.Where(oBus => oBus.rtBusStaType == "1").ToList();
                            ocbBusType.DisplayMember = "rtBusName";
                            ocbBusType.ValueMember = "rtBusCode";
                            ocbBusType.SelectedIndex = 0;
                        }
                        break;
                    // Real lets the user set the branch count and sends no package: the list is
                    // unbound, so ocmAcceptReg_Click's SelectedValue read throws and ptRegPackCode
                    // becomes "".
                    case 2://Real
                        onmQtyBch.Enabled = true;
                        ocbBusType.Enabled = true;

                        // Package
                        ocbPkgList.DataSource = null;
                        ocbPkgList.Enabled = false;
                        
                        // Business
                        ocbBusType.Enabled = true;
                        ocbBusType.DataSource = null;
                        if (aoW_BusType.Where(oBus => oBus.rtBusStaType == "1").Count() > 0)
                        {
                            ocbBusType.DataSource = aoW_BusType.Where(oBus => oBus.rtBusStaType == "1").ToList();
                            ocbBusType.DisplayMember = "rtBusName";
                            ocbBusType.ValueMember = "rtBusCode";
                            ocbBusType.SelectedIndex = 0;
                        }
                        break;
                    // None returns every plan input to its disabled state; ocmAcceptReg_Click
                    // refuses to send while it is selected.
                    default://0 = None
                        ocbBusType.DataSource = null;
                        onmQtyBch.Value = 1;
                        ocbBusType.Enabled = false;
                        onmQtyBch.Enabled = false;

                        ocbPkgList.DataSource = null;
                        ocbPkgList.Enabled = false;

                        break;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "ocbPlan_SelectedIndexChanged : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Event Click Import License
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ocmImport_Click(object sender, EventArgs e)
        {
            // Activates from a license file instead of the online call; the .json file must hold
            // the same response shape the activation service returns.
            try
            {
                using (OpenFileDialog oDiaLog = new OpenFileDialog())
                {

                    oDiaLog.Filter = "License File (*.json)|*.json";
                    oDiaLog.RestoreDirectory = true;
                             
                    if (oDiaLog.ShowDialog() == DialogResult.OK)
                    {
                        cmlResObject<cmlResActivate> oRootActivate = new cmlResObject<cmlResActivate>();
                        // A file that cannot be read as that shape throws, which is only logged;
                        // the user gets no message.
                        oRootActivate = JsonConvert.DeserializeObject<cmlResObject<cmlResActivate>>(File.ReadAllText(oDiaLog.FileName));
                        if (oRootActivate.rtCode == "001")
                        {

                            if (oRootActivate.roItem != null)
                            {
                                // Same order as online activation: register mode saved first, then
                                // W_PRCbActivate.
                                cRG.RG_SAVxModeRegister();

                                if (W_PRCbActivate(oRootActivate))
                                {
                                    this.oW_SP.SP_SHWxMsg(this.oW_Resource.GetString("tActSuccess"));
                                    cRG.RG_PRCbUpdCstKey(oRootActivate.roItem.rtCstKey.Trim());

                                    // The branch comes from the file's rtBchCode; unlike
                                    // ocmActivate_Click no tPS_Branch insert runs here, so the
                                    // branch setting relies on the UPDATE inside W_PRCxGetAgency.
                                    W_PRCxGetAgency(oRootActivate.roItem.rtCstKey.Trim(), oRootActivate.roItem.rtBchCode.Trim());

                                    W_PRCxInitial();

                                    this.DialogResult = DialogResult.OK;
                                    this.Close();
                                }
                                else
                                {
                                    this.oW_SP.SP_SHWxMsg(this.oW_Resource.GetString("tActFail"));
                                }
                            }
                        }
                        else
                        {
                            // An empty rtDesc is reported as an invalid license file.
                            if(string.IsNullOrEmpty(oRootActivate.rtDesc)) {
                                this.oW_SP.SP_SHWxMsg(this.oW_Resource.GetString("tActFail") + Environment.NewLine + this.oW_Resource.GetString("tDetail") + " : " + this.oW_Resource.GetString("tMsgInvalidFileLic"));
                            } else {
                                this.oW_SP.SP_SHWxMsg(this.oW_Resource.GetString("tActFail") + Environment.NewLine + this.oW_Resource.GetString("tDetail") + " : " + oRootActivate.rtDesc);
                            }
                        }
                    }
                    
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "ocmImport_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Event Click Copy UUID
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olaCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Puts the device UUID on the clipboard; a null or empty UUID makes SetText throw,
                // which is logged and no message appears.
                Clipboard.SetText(cVB.tVB_UUID);
                oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgCopyUUID"));
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "ocmCopy_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Event Click Change Language
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ocmENKb_Click(object sender, EventArgs e)
        {

            // Toggles between languages 1 and 2; any other value (4, 5 or 6) switches to 1. Only
            // captions and business types are reloaded; packages and the privacy links keep their
            // earlier values.
            if(cVB.nVB_Language == 1) { //Thai to English
                cVB.nVB_Language = 2;
            } else {
                cVB.nVB_Language = 1;
            }

            this.W_SETxText();
            this.W_GETxBusinessType();
        }

        /// <summary>
        /// Event Click Terms
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olaTerms_Click(object sender, EventArgs e)
        {
            try
            {
                // The warning label is hidden first, but bW_ReadTerms is set only if Process.Start
                // returns; a null URL from a failed privacy fetch throws and leaves the flag
                // false.
                olaTitTerms.Visible = false;
                Process.Start(tURLTerms);
                bW_ReadTerms = true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "olaTerms_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Event Click Privicy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olaPrivicy_Click(object sender, EventArgs e)
        {
            try
            {
                // Same rule for the privacy link and bW_ReadPrivacy.
                olaTitPrivicy.Visible = false;
                Process.Start(tURLPrivacy);
                bW_ReadPrivacy = true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "olaPrivicy_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Event Click หน้าลงทะเบียนใหม่
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olaRegis_Click(object sender, EventArgs e)
        {
            try
            {
                // Switches from registration to the activation panel with empty fields, for a
                // customer who already has a key.
                olaCapStatus.Visible = false;

                this.otbRefCode.Text = "";
                this.otbNameAct.Text = "";
                this.otbEmailAct.Text = "";
                this.otbTelAct.Text = "";
                this.otbBusTypeAct.Text = "";

                this.opnActivate.Visible = true;
                this.ocmAccept.Enabled = true;
                this.opnRegister.Visible = false;
                this.ocmAccept.Visible = true;
                this.ocmAccept.Image = Resources.dots_horizontal;
                olaTitleForm.Text = oW_Resource.GetString("tRegistered"); //ยืนยันการลงทะเบียน

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "olaRegis_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// function convert phone show json
        /// </summary>
        /// <param name="ptPhone"></param>
        /// <returns></returns>
        public string C_GENtPhoneNo(string ptPhone)
        {
            // Masks a phone number for display, keeping the prefix and the last two digits. Worked
            // cases: "02-12345678" (11 chars, two parts) gives "02-xxxxx67"; "081-234-5678" (12
            // chars, three parts) gives "081-xxx-xx78"; "0812345678" (10 chars, no dash) gives
            // "081xxxxx78"; "021234567" (9 chars) gives "021xxxx67".
            string tPhone = "";
            try
            {
                try {
                    // Any exception in here, such as from a null input or a part too short for
                    // Substring, is swallowed and "" is returned.
                    string[] tTel = ptPhone.Split('-');
                    if (tTel.Length == 2) {
                        if (ptPhone.Length == 11) {
                            tPhone = tTel[0].ToString() + "-xxxxx" + tTel[1].Substring(5, 2);
                        } else if (ptPhone.Length == 10) {
                            tPhone = tTel[0].ToString() + "-xxxx" + tTel[1].Substring(5, 2);
                        } else {
                            // Two parts of any other length keep only the prefix.
                            tPhone = tTel[0].ToString() + "-xxxxxxx";
                        }
                    } else if (tTel.Length == 3) {
                        if (ptPhone.Length == 12) {
                            tPhone = tTel[0].ToString() + "-xxx-xx" + tTel[2].Substring(2, 2);
                        } else if (ptPhone.Length == 11) {
                            tPhone = tTel[0].ToString() + "-xxx-xx" + tTel[1].Substring(2, 2);
                        } else {
                            tPhone = tTel[0].ToString() + "-xxxxxxx";
                        }
                    } else if (ptPhone.Length == 10) {
                        tPhone = ptPhone.Substring(0, 3) + "xxxxx" + ptPhone.Substring(8, 2);
                    } else if (ptPhone.Length == 9) {
                        tPhone = ptPhone.Substring(0, 3) + "xxxx" + ptPhone.Substring(7, 2);
                    } else {
                        // Other lengths without dashes keep the first three characters; inputs
                        // shorter than three throw and yield "".
                        tPhone = ptPhone.Substring(0, 3) + "xxxxxxx";
                    }
                } catch (Exception){
                }


            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSP", "C_GENtPhoneNo : " + oEx.Message, true);
            }

            return tPhone;
        }

        /// <summary>
        /// The popup and its label both hide the popup and start the import, so a click anywhere on
        /// it works.
        /// </summary>
        private void opnImportLic_Click(object sender, EventArgs e)
        {
            try
            {
                this.opnImportLic.Visible = false;
                ocmImport_Click(null, null);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "opnImportLic_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Same as opnImportLic_Click, for clicks that land on the label.
        /// </summary>
        private void olaImportLic_Click(object sender, EventArgs e)
        {
            try
            {
                this.opnImportLic.Visible = false;
                ocmImport_Click(null, null);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "olaImportLic_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// The seventh counted click opens the passcode dialog for "Leader". If cVB.tVB_ModeURL is
        /// "Leader" afterwards, the mode label is shown and privacy links, business types and
        /// packages are fetched again from the new target; either way the counter and timer are
        /// reset.
        /// </summary>
        private void olaCapPlan_Click(object sender, EventArgs e)
        {
            this.nClick++;
            this.nTime = 0;
            // Each click reopens the window: nTime goes back to 0 and the timer runs until four
            // ticks pass with no click.
            this.otmModeURL.Start();

            try {
                // Tested for equality: both outcomes reset the counter, but an exception from the
                // dialog is swallowed and leaves nClick at 7 until otmModeURL_Tick clears it.
                if(nClick == 7) {
                    new wPasscode("Leader").ShowDialog();
                    if (cVB.tVB_ModeURL == "Leader") {
                        this.olaModeUrl.Visible = true;
                        this.olaModeUrl.Text = "Mode Leader";
                        new cSP().SP_SHWxMsg("Set URL Leader Success");
                        this.otmModeURL.Stop();
                        this.nClick = 0;
                        this.nTime = 0;
                        this.W_GETxURLPrivacy();
                        this.W_GETxBusinessType();
                        this.W_GETxPackage();
                    } else {
                        this.otmModeURL.Stop();
                        this.nClick = 0;
                        this.nTime = 0;
                    }
                } 
            } catch(Exception) {

            }
        }

        /// <summary>
        /// Double-clicks add to the same counter as the Click handler and follow the same Leader
        /// path.
        /// </summary>
        private void olaCapPlan_DoubleClick(object sender, EventArgs e)
        {
            this.nClick++;
            this.nTime = 0;
            this.otmModeURL.Start();

            try {
                if(nClick == 7) {
                    new wPasscode("Leader").ShowDialog();
                    if (cVB.tVB_ModeURL == "Leader") {
                        this.olaModeUrl.Visible = true;
                        this.olaModeUrl.Text = "Mode Leader";
                        new cSP().SP_SHWxMsg("Set URL Leader Success");
                        this.otmModeURL.Stop();
                        this.nClick = 0;
                        this.nTime = 0;
                        this.W_GETxURLPrivacy();
                        this.W_GETxBusinessType();
                        this.W_GETxPackage();
                    } else {
                        this.otmModeURL.Stop();
                        this.nClick = 0;
                        this.nTime = 0;
                    }
                }
            } catch (Exception) {

            }
        }

        /// <summary>
        /// Ends the click window. The check runs before the increment, so after a click has set
        /// nTime to 0 the fourth tick sees 3, stops the timer and clears nClick. The increment
        /// still runs afterwards, leaving nTime at 1, and the next click sets it back to 0. With no
        /// Interval set in the designer the timer uses its default of 100 ms, giving roughly 400 ms
        /// between clicks.
        /// </summary>
        private void otmModeURL_Tick(object sender, EventArgs e)
        {
            if(this.nTime == 3) {
                this.otmModeURL.Stop();
                this.nTime = 0;
                this.nClick = 0;
            }

            this.nTime++;
        }

        /// <summary>
        /// Same seven-click scheme on the email caption for "Production"; on success the mode label
        /// is hidden, as the constructor does in that mode, and reference data is fetched again.
        /// </summary>
        private void olaCapEmail_Click(object sender, EventArgs e)
        {
            this.nClick++;
            this.nTime = 0;
            this.otmModeURL.Start();

            try {
                if(nClick == 7) {
                    new wPasscode("Production").ShowDialog();
                    if (cVB.tVB_ModeURL == "Production") {
                        this.olaModeUrl.Visible = false;
                        this.olaModeUrl.Text = "Mode Production";
                        new cSP().SP_SHWxMsg("Set URL Production Success");
                        this.otmModeURL.Stop();
                        this.nClick = 0;
                        this.nTime = 0;
                        this.W_GETxURLPrivacy();
                        this.W_GETxBusinessType();
                        this.W_GETxPackage();
                    } else {
                        this.otmModeURL.Stop();
                        this.nClick = 0;
                        this.nTime = 0;
                    }
                }
            } catch (Exception) {

            }
        }

        /// <summary>
        /// Double-click variant of the Production path, sharing the counter.
        /// </summary>
        private void olaCapEmail_DoubleClick(object sender, EventArgs e)
        {
            this.nClick++;
            this.nTime = 0;
            this.otmModeURL.Start();

            try {
                if(nClick == 7) {
                    new wPasscode("Production").ShowDialog();
                    if (cVB.tVB_ModeURL == "Production") {
                        this.olaModeUrl.Visible = false;
                        this.olaModeUrl.Text = "Mode Production";
                        new cSP().SP_SHWxMsg("Set URL Production Success");
                        this.otmModeURL.Stop();
                        this.nClick = 0;
                        this.nTime = 0;
                        this.W_GETxURLPrivacy();
                        this.W_GETxBusinessType();
                        this.W_GETxPackage();
                    } else {
                        this.otmModeURL.Stop();
                        this.nClick = 0;
                        this.nTime = 0;
                    }
                }
            } catch (Exception) {

            }
        }

        /// <summary>
        /// Same scheme on the phone caption for "Developer"; on success the mode label is shown
        /// with the developer text and reference data is fetched again.
        /// </summary>
        private void olaCapTel_Click(object sender, EventArgs e)
        {
            this.nClick++;
            this.nTime = 0;
            this.otmModeURL.Start();

            try {
                if(nClick == 7) {
                    new wPasscode("Developer").ShowDialog();
                    if (cVB.tVB_ModeURL == "Developer") {
                        this.olaModeUrl.Visible = true;
                        this.olaModeUrl.Text = "Mode Devloper";
                        new cSP().SP_SHWxMsg("Set URL Developer Success");
                        this.otmModeURL.Stop();
                        this.nClick = 0;
                        this.nTime = 0;
                        this.W_GETxURLPrivacy();
                        this.W_GETxBusinessType();
                        this.W_GETxPackage();
                    } else {
                        this.otmModeURL.Stop();
                        this.nClick = 0;
                        this.nTime = 0;
                    }
                }
            } catch (Exception) {

            }
        }

        /// <summary>
        /// Double-click variant of the Developer path, sharing the counter.
        /// </summary>
        private void olaCapTel_DoubleClick(object sender, EventArgs e)
        {
            this.nClick++;
            this.nTime = 0;
            this.otmModeURL.Start();

            try {
                if(nClick == 7) {
                    new wPasscode("Developer").ShowDialog();
                    if (cVB.tVB_ModeURL == "Developer") {
                        this.olaModeUrl.Visible = true;
                        this.olaModeUrl.Text = "Mode Devloper";
                        new cSP().SP_SHWxMsg("Set URL Developer Success");
                        this.otmModeURL.Stop();
                        this.nClick = 0;
                        this.nTime = 0;
                        this.W_GETxURLPrivacy();
                        this.W_GETxBusinessType();
                        this.W_GETxPackage();
                    } else {
                        this.otmModeURL.Stop();
                        this.nClick = 0;
                        this.nTime = 0;
                    }
                }
            } catch (Exception) {

            }
        }

        /// <summary>
        /// Passes true, so even a single branch opens the picker.
        /// </summary>
        private void ocmBwsBch_Click(object sender, EventArgs e)
        {
            try
            {
                this.W_GETxGetBranch(true);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "ocmBwsBch_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// function get branch information
        /// </summary>
        /// <param name="pbShwList"></param>
        private void W_GETxGetBranch(bool pbShwList = false)
        {
            // Loads the customer's branches from the master API and sets otbBchAct and
            // cVB.tVB_BchCode. pbShwList is true only from ocmBwsBch_Click; from ocmVerify_Click a
            // single branch is filled in without asking.
            cmlResItem<List<cmlResInfoBchLng>> oRootBch;
            wSearchItem oForm;
            DataTable oDataSource = null;
            string tUrlService = "";
            string tMessage = "";
            string tResult = "";

            try {
                if(string.IsNullOrEmpty(this.otbRefCode.Text)) {
                    tMessage = oW_Resource.GetString("tValidate") + " " + oW_Resource.GetString("tRefCode");
                    oW_SP.SP_SHWxMsg(tMessage);
                    otbRefCode.Focus();
                    return;
                }

                // Without a master API URL, cleared by a failed verify or a URL mode change,
                // nothing happens and no message is shown.
                if(string.IsNullOrEmpty(cVB.tVB_API2PSMaster)) { return; }

                tUrlService = cVB.tVB_API2PSMaster + "/Branch?ptCstkey=" + this.otbRefCode.Text.Trim() + "&ptLang=" + cVB.nVB_Language;
                var oClientService = new cClientService();
                oClientService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);

                Cursor.Current = Cursors.WaitCursor;
                // This call reads the body as a string and closes the connection right after; the
                // wait cursor covers only this call.
                tResult = oClientService.C_GETtInvoke(tUrlService);
                oClientService.C_PRCxCloseConn();
                Cursor.Current = Cursors.Default;

                oRootBch = JsonConvert.DeserializeObject<cmlResItem<List<cmlResInfoBchLng>>>(tResult);

                // "1" is the master API's success code; a missing or empty list leaves the branch
                // unset.
                if(oRootBch.rtCode == "1") {

                    //ชั้นที่ 1 
                    if(oRootBch.roItem != null) {
                        if(oRootBch.roItem.Count > 0) {

                            // ถ้ามี 1 สาขา
                            if(oRootBch.roItem.Count == 1) {

                                // ถ้าเป็นปุ่มกดจาก Btn แสดงตัวเลือกหน้าจอใหม่
                                if(pbShwList) {
                                    // The picker gets a two-column table of code and name; only
                                    // DialogResult.OK copies the picked name and code, so
                                    // cancelling keeps the previous values.
                                    oDataSource = new DataTable();

                                    // Field
                                    oDataSource.Columns.Add("rtBchCode");
                                    oDataSource.Columns.Add("rtBchName");

                                    // Add Value
                                    foreach(cmlResInfoBchLng oItem in oRootBch.roItem) {
                                        oDataSource.Rows.Add(oItem.rtBchCode, oItem.rtBchName);
                                    }

                                    oForm = new wSearchItem("CstBch", "", oDataSource);
                                    oForm.ShowDialog();
                                    if(oForm.DialogResult == DialogResult.OK) {
                                        otbBchAct.Text = oForm.oW_DataSearch.tName;
                                        cVB.tVB_BchCode = oForm.oW_DataSearch.tCode;
                                    }
                                } else { //ถ้า Load แสดงสาขาเลย
                                    otbBchAct.Text = oRootBch.roItem[0].rtBchName; //ชื่อ
                                    cVB.tVB_BchCode = oRootBch.roItem[0].rtBchCode; //รหัส
                                }

                            } else { //ถ้ามี 2 สาขาขึ้นไป แสดงตัวเลือกสาขา
                                // Two or more branches open the picker whichever caller asked.
                                oDataSource = new DataTable();

                                // Field
                                oDataSource.Columns.Add("rtBchCode");
                                oDataSource.Columns.Add("rtBchName");

                                // Add Value
                                foreach(cmlResInfoBchLng oItem in oRootBch.roItem) {
                                    oDataSource.Rows.Add(oItem.rtBchCode, oItem.rtBchName);
                                }

                                oForm = new wSearchItem("CstBch", "", oDataSource);
                                oForm.ShowDialog();
                                if(oForm.DialogResult == DialogResult.OK) {
                                    otbBchAct.Text = oForm.oW_DataSearch.tName;
                                    cVB.tVB_BchCode = oForm.oW_DataSearch.tCode;
                                }
                            }

                        }
                    }
                } else {
                    // Error codes are only logged, and only when cVB.bVB_AlwPrnLog is set; the
                    // user sees nothing.
                    if(cVB.bVB_AlwPrnLog) {
                        new cLog().C_WRTxLog("wRegister", "ocmBwsBch_Click : Error " + oRootBch.rtCode + ":" + oRootBch.rtDesc, true);
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "ocmBwsBch_Click : " + oEx.Message, true);
            }
            finally
            {
                // Restores the cursor even when an exception escaped between setting and resetting
                // it.
                Cursor.Current = Cursors.Default;
                oForm = null;
                oDataSource = null;
                oRootBch = null;
            }
        }

        private void ocmAcceptReg_Click(object sender, EventArgs e)
        {
            // Validates the registration form, posts it to the V2 registration service and, on
            // success, moves to the activation panel with the returned customer data.
            string tUrl;
            string tMessage;
            cmlReqRegister oFunction = new cmlReqRegister();
            cmlDataRegister oRequest = new cmlDataRegister();
            cmlResRegister oRootRegister = new cmlResRegister();
            string tRefCode = "";

    

            try
            {
                // เช็คการอ่านเงื่อนไขและนโยบาย
                if (!ocbChkPrivacy.Checked)
                {
                    tMessage = oW_Resource.GetString("tChkPrivacy");
                    oW_SP.SP_SHWxMsg(tMessage, 3);
                    return;
                }



                // URL
                tUrl = cVB.tVB_URLCNAda;

                if (string.IsNullOrEmpty(otbName.Text)){
                    tMessage = oW_Resource.GetString("tValidate") + " " + oW_Resource.GetString("tBusinessName");
                    oW_SP.SP_SHWxMsg(tMessage, 3);
                    otbName.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(otbTel.Text)){
                    tMessage = oW_Resource.GetString("tValidate") + " " + oW_Resource.GetString("tTel");
                    oW_SP.SP_SHWxMsg(tMessage, 3);
                    otbTel.Focus();
                    return;
                } else {
                    // At least eight characters; otbTel_KeyPress lets digits and '.' through, so
                    // dots count toward the length.
                    if (otbTel.Text.Length < 8){

                        oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgTelLength"), 3);
                        otbTel.Focus();
                        return;
                    }
                }

                if (string.IsNullOrEmpty(otbEmail.Text)){
                    tMessage = oW_Resource.GetString("tValidate") + " " + oW_Resource.GetString("tEmail");
                    oW_SP.SP_SHWxMsg(tMessage, 3);
                    otbEmail.Focus();
                    return;
                }
                try
                {
                    // The MailAddress constructor serves only as a format check; any exception
                    // from it stops with the format message.
                    new MailAddress(otbEmail.Text);
                }
                catch (Exception)
                {
                    tMessage = oW_Resource.GetString("tEmailFormat");
                    oW_SP.SP_SHWxMsg(tMessage, 3);
                    return;
                }
                // Index 0 is None, so a Demo or Real plan is required.
                if (ocbPlan.SelectedIndex == 0){
                    tMessage = oW_Resource.GetString("tValidate") + " " + oW_Resource.GetString("tBusinessType");
                    oW_SP.SP_SHWxMsg(tMessage, 3);
                    return;
                }

                // Parameter
                
                oRequest.ptRegBusName = otbName.Text;
                oRequest.ptCstMail = otbEmail.Text;
                oRequest.ptCstTel = otbTel.Text;
                // The plan index itself is sent as text: "1" for Demo, "2" for Real.
                oRequest.ptRegBusType = ocbPlan.SelectedIndex + "";
                oRequest.pnRegQtyBch = onmQtyBch.Value.SP_PRCnParseInt(1);

                // SelectedValue is null when the combo is unbound or empty, so ToString throws and
                // the code falls back to "".
                try {
                    oRequest.ptRegBusCode = ocbBusType.SelectedValue.ToString();
                } catch (Exception) {
                    oRequest.ptRegBusCode = "";
                }
                try {
                    oRequest.ptRegPackCode = ocbPkgList.SelectedValue.ToString();
                } catch (Exception) {
                    oRequest.ptRegPackCode = "";
                }
                

                // Demo overrides the branch count to 1 with license type "1"; Real keeps the
                // entered count with license type "2".
                switch (ocbPlan.SelectedIndex)
                {
                    case 1://Demo 
                        oRequest.pnRegQtyBch = Convert.ToInt32(1);
                        oRequest.ptRegLicType = "1";
                        break;
                    case 2://Real
                        oRequest.ptRegLicType = "2";
                        break;
                }


                oFunction.ptFunction = "RG_Register";
                oFunction.ptSource = "TeldeVan";
                oFunction.ptDest = "AdaRegister";
                // The request is serialized into ptData and the envelope is serialized again, so
                // ptData travels as a JSON string inside the JSON body.
                oFunction.ptData = JsonConvert.SerializeObject(oRequest);

                string tData = JsonConvert.SerializeObject(oFunction);
                var oClientService = new cClientService();
                oClientService = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                HttpResponseMessage oResponse = new HttpResponseMessage();
                try
                {
                    // The wait cursor is reset in the catch and again in finally, so a failed post
                    // does not leave it showing.
                    Cursor.Current = Cursors.WaitCursor;
                    oResponse = oClientService.C_POSToInvoke(tUrl + "/Customer/V2/RG_CstRegister", tData);
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception oEx) {
                    new cLog().C_WRTxLog("cCard", "ocmAccept_Click : " + oEx.Message, true);
                    Cursor.Current = Cursors.Default;
                }


                if (oResponse.StatusCode == HttpStatusCode.OK) {
                    oRootRegister = JsonConvert.DeserializeObject<cmlResRegister>(oResponse.Content.ReadAsStringAsync().Result);

                    // "001" success: the returned key and contact data fill the activation panel,
                    // are saved through W_UPDxInfomation, and ocmVerify_Click then runs to load
                    // the branch.
                    if (oRootRegister.rtCode == "001"){
                        oW_SP.SP_SHWxMsg(oW_Resource.GetString("tRegSuccess"));

                        // With an empty key the status label is hidden and the automatic verify
                        // below is skipped, leaving the user to enter a key.
                        if(string.IsNullOrEmpty(oRootRegister.roItem.rtCstKey)) {
                            olaCapStatus.Visible = false;
                        }

                        cRG.RG_PRCbUpdCstKey(oRootRegister.roItem.rtCstKey);
                        otbRefCode.Text = oRootRegister.roItem.rtCstKey;
                        otbNameAct.Text = oRootRegister.roItem.rtRegBusName;
                        otbEmailAct.Text = oRootRegister.roItem.rtCstMail;
                        otbTelAct.Text = oRootRegister.roItem.rtCstTel;
                        // The business type shown comes from the combo, not from the response.
                        otbBusTypeAct.Text = ocbBusType.Text;
                        olaTitleForm.Text = oW_Resource.GetString("tRegisterData");

                        this.opnActivate.Visible = true;
                        this.ocmActivate.Enabled = true;
                        this.opnRegister.Visible = false;
                        this.ocmAccept.Visible = true;
                        this.ocmAccept.Image = Resources.dots_horizontal;

                        // Update Infomation
                        W_UPDxInfomation(oRootRegister.roItem.rtRegBusName, oRootRegister.roItem.rtCstMail, oRootRegister.roItem.rtCstTel);
                        
                        if (!string.IsNullOrEmpty(otbRefCode.Text)) {
                            ocmVerify_Click(null, null);
                        }
 
                    } else if(oRootRegister.rtCode == "801") { // กรณีข้อมูลซ้ำ
                        // "801" is reported as duplicate data; the user is sent to the activation
                        // panel to enter the existing key.
                        oW_SP.SP_SHWxMsg(oW_Resource.GetString("tRegDuplicate"), 3);

                        this.opnActivate.Visible = true;
                        this.ocmActivate.Enabled = true;
                        this.opnRegister.Visible = false;
                        this.ocmAccept.Visible = true;
                        this.ocmAccept.Image = Resources.dots_horizontal;
                    } else {
                        oW_SP.SP_SHWxMsg(oW_Resource.GetString("tRegError"), 3);
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "ocmAcceptReg_Click : " + oEx.Message, true);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void ocbChkPrivacy_Click(object sender, EventArgs e)
        {
            // Click is raised after the checkbox has already toggled, so setting Checked back to
            // false undoes a tick made before both documents were opened; the message lists
            // whichever are still unread. Unticking is never blocked.
            string tMessage = "";

            try {
                if (!bW_ReadPrivacy || !bW_ReadTerms){

                    ocbChkPrivacy.Checked = false;
                    tMessage = oW_Resource.GetString("tMsgRead");

                    if (!bW_ReadTerms) {
                        tMessage += Environment.NewLine + " - " + this.oW_Resource.GetString("tTerms");
                    }
                    if (!bW_ReadPrivacy) {
                        tMessage += Environment.NewLine + " - " + this.oW_Resource.GetString("tPrivacy");
                    }

                    new cSP().SP_SHWxMsg(tMessage, 3);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wRegister", "ocbChkPrivacy_Click : " + oEx.Message, true);
            }
        }

        private void otbTel_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The test groups as (not control and not digit and not '.') or Enter: letters are
                // blocked, digits, '.' and Backspace pass, and Enter (13) is blocked although it
                // is a control character.
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.') || e.KeyChar == 13)
                {
                    // Stop the character from being entered into the control since it is non-numerical.
                    e.Handled = true;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wNewPdt", "otbTel_KeyPress : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Activation-panel version of the seven-click scheme for "Developer". It updates
        /// olaModeUrlAct and, instead of fetching reference data again, clears the verified
        /// customer data through W_PRCxClearChgModeAct.
        /// </summary>
        private void olaCapTelAct_Click(object sender, EventArgs e)
        {
            this.nClick++;
            this.nTime = 0;
            this.otmModeURL.Start();

            try {
                if(nClick == 7) {
                    new wPasscode("Developer").ShowDialog();
                    if (cVB.tVB_ModeURL == "Developer") {
                        this.olaModeUrlAct.Visible = true;
                        this.olaModeUrlAct.Text = "Mode Devloper";
                        new cSP().SP_SHWxMsg("Set URL Developer Success");
                        this.otmModeURL.Stop();
                        this.nClick = 0;
                        this.nTime = 0;
                        this.W_PRCxClearChgModeAct();
                    } else {
                        this.otmModeURL.Stop();
                        this.nClick = 0;
                        this.nTime = 0;
                    }
                }
            } catch (Exception oEx) {
                new cLog().C_WRTxLog("wNewPdt", "olaCapTelAct_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Double-click variant of the activation Developer path, sharing the counter.
        /// </summary>
        private void olaCapTelAct_DoubleClick(object sender, EventArgs e)
        {
            this.nClick++;
            this.nTime = 0;
            this.otmModeURL.Start();

            try {
                if(nClick == 7) {
                    new wPasscode("Developer").ShowDialog();
                    if (cVB.tVB_ModeURL == "Developer") {
                        this.olaModeUrlAct.Visible = true;
                        this.olaModeUrlAct.Text = "Mode Devloper";
                        new cSP().SP_SHWxMsg("Set URL Developer Success");
                        this.otmModeURL.Stop();
                        this.nClick = 0;
                        this.nTime = 0;
                        this.W_PRCxClearChgModeAct();
                    } else {
                        this.otmModeURL.Stop();
                        this.nClick = 0;
                        this.nTime = 0;
                    }
                }
            } catch (Exception oEx) {
                new cLog().C_WRTxLog("wNewPdt", "olaCapTelAct_DoubleClick : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// "Production" variant on the activation email caption; it hides olaModeUrlAct, as the
        /// constructor does in production mode.
        /// </summary>
        private void olaCapEmailAct_Click(object sender, EventArgs e)
        {
            this.nClick++;
            this.nTime = 0;
            this.otmModeURL.Start();

            try {
                if(nClick == 7) {
                    new wPasscode("Production").ShowDialog();
                    if (cVB.tVB_ModeURL == "Production") {
                        this.olaModeUrlAct.Visible = false;
                        this.olaModeUrlAct.Text = "Mode Production";
                        new cSP().SP_SHWxMsg("Set URL Production Success");
                        this.otmModeURL.Stop();
                        this.nClick = 0;
                        this.nTime = 0;
                        this.W_PRCxClearChgModeAct();
                    } else {
                        this.otmModeURL.Stop();
                        this.nClick = 0;
                        this.nTime = 0;
                    }
                }
            } catch (Exception oEx) {
                new cLog().C_WRTxLog("wNewPdt", "olaCapEmailAct_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Double-click variant of the activation Production path, sharing the counter.
        /// </summary>
        private void olaCapEmailAct_DoubleClick(object sender, EventArgs e)
        {
            this.nClick++;
            this.nTime = 0;
            this.otmModeURL.Start();

            try {
                if(nClick == 7) {
                    new wPasscode("Production").ShowDialog();
                    if (cVB.tVB_ModeURL == "Production") {
                        this.olaModeUrlAct.Visible = false;
                        this.olaModeUrlAct.Text = "Mode Production";
                        new cSP().SP_SHWxMsg("Set URL Production Success");
                        this.otmModeURL.Stop();
                        this.nClick = 0;
                        this.nTime = 0;
                        this.W_PRCxClearChgModeAct();
                    } else {
                        this.otmModeURL.Stop();
                        this.nClick = 0;
                        this.nTime = 0;
                    }
                }
            } catch (Exception oEx) {
                new cLog().C_WRTxLog("wNewPdt", "olaCapEmailAct_DoubleClick : " + oEx.Message, true);
            }

        }

        /// <summary>
        /// "Leader" variant on the activation business-type caption.
        /// </summary>
        private void olaCapBusTypeAct_Click(object sender, EventArgs e)
        {
            this.nClick++;
            this.nTime = 0;
            this.otmModeURL.Start();

            try {
                if(nClick == 7) {
                    new wPasscode("Leader").ShowDialog();
                    if (cVB.tVB_ModeURL == "Leader") {
                        this.olaModeUrlAct.Visible = true;
                        this.olaModeUrlAct.Text = "Mode Leader";
                        new cSP().SP_SHWxMsg("Set URL Leader Success");
                        this.otmModeURL.Stop();
                        this.nClick = 0;
                        this.nTime = 0;
                        this.W_PRCxClearChgModeAct();
                    } else {
                        this.otmModeURL.Stop();
                        this.nClick = 0;
                        this.nTime = 0;
                    }
                }
            } catch (Exception oEx) {
                new cLog().C_WRTxLog("wNewPdt", "olaCapBusTypeAct_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Double-click variant of the activation Leader path, sharing the counter.
        /// </summary>
        private void olaCapBusTypeAct_DoubleClick(object sender, EventArgs e)
        {
            this.nClick++;
            this.nTime = 0;
            this.otmModeURL.Start();

            try {
                if(nClick == 7) {
                    new wPasscode("Leader").ShowDialog();
                    if (cVB.tVB_ModeURL == "Leader") {
                        this.olaModeUrlAct.Visible = true;
                        this.olaModeUrlAct.Text = "Mode Leader";
                        new cSP().SP_SHWxMsg("Set URL Leader Success");
                        this.otmModeURL.Stop();
                        this.nClick = 0;
                        this.nTime = 0;
                        this.W_PRCxClearChgModeAct();
                    } else {
                        this.otmModeURL.Stop();
                        this.nClick = 0;
                        this.nTime = 0;
                    }
                }
            } catch (Exception oEx) {
                new cLog().C_WRTxLog("wNewPdt", "olaCapBusTypeAct_DoubleClick : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Drops the data fetched from the previous service target: the read-only fields, the
        /// master API URL, the branch and the browse button. The user has to verify again, because
        /// ocmActivate_Click needs a branch and W_GETxGetBranch returns early while the master API
        /// URL is empty.
        /// </summary>
        private void W_PRCxClearChgModeAct()
        {
            try {
                otbNameAct.Text = "";
                otbEmailAct.Text = "";
                otbTelAct.Text = "";
                otbBusTypeAct.Text = "";

                cVB.tVB_API2PSMaster = "";
                cVB.tVB_BchCode = "";
                otbBchAct.Text = "";
                ocmBwsBch.Enabled = false;
            }
            catch(Exception oEx) {
                new cLog().C_WRTxLog("wNewPdt", "W_PRCxClearChgModeAct : " + oEx.Message, true);
            }
        }

        #endregion

    }

}
