/*
 * Changes the status of an existing tax document, picked by the number passed to the constructor,
 * and reissues its data under a newly generated document number. The constructor styles and labels
 * the controls for cVB.nVB_Language, shows one of two address layouts, and fills the boxes from
 * one joined query on the tax header, customer and address tables. Search buttons open lookup
 * dialogs: the picked code goes into a control's Tag and the name into its Text. ocmAccept_Click
 * validates the form, changes the old document's status, hands the renumbering to cTax, and puts
 * the old status back through W_PRCbUpdateTaxHD if a later step returns false. Most helpers catch
 * their own exceptions, log them with cLog and return an empty or false result.
 */
using TeldeVan.Class;
using TeldeVan.Models.Database;
using TeldeVan.Models.Other;
using TeldeVan.Popup.All;
using TeldeVan.Properties;
using TeldeVan.Resources_String.Local;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace TeldeVan.Popup.wFullTax
{
    public partial class wCancelFullTax : Form
    {
        /// <summary>
        /// W_SETxText picks both resource managers from cVB.nVB_Language. oW_Resource supplies most
        /// labels and the validation messages in ocmAccept_Click. oW_ResourceETax supplies the
        /// postal code, country and email labels and their messages. Both stay null until
        /// W_SETxText runs, so any code that reads them has to run after it.
        /// </summary>
        private System.Resources.ResourceManager oW_Resource;
        private System.Resources.ResourceManager oW_ResourceETax;

        /// <summary>
        /// Number of the document being replaced, set once by the constructor. The loading queries,
        /// the status checks and updates in ocmAccept_Click, and the copy helpers all use it as the
        /// source document.
        /// </summary>
        string tW_DocNo;
        /// <summary>
        /// Customer code given by the caller. W_GETxDataTax copies it into the Tag of otbCstName
        /// and of otbTaxNo, so otbCstName.Tag holds this value until a customer search replaces it.
        /// </summary>
        public string tW_CstCode;
        /// <summary>
        /// The queries splice these table names into SQL text. W_CHKtStaDocNo, W_PRCaSearchCst and
        /// the copy helpers read the header through tW_TbTaxHD, while W_PRCbUpdateTaxHD and
        /// W_GETxDataTax name TPSTTaxHD directly.
        /// </summary>
        string tW_TbTaxHD;
        string tW_TbTaxHDCst;
        string tW_TbTaxHDFleObj;
        string tW_TbTaxHDAddress;
        string tW_TblTaxHDDocRef;

        /// <summary>
        /// Bare country code, kept apart from the display text in otbCountryCode. If the loaded
        /// document has no country, the ISNULL in W_GETxDataTax makes W_GETxCountry store an empty
        /// code. That empty code fails the "TH" comparisons in ocmAccept_Click, so the Thai
        /// postcode rules are skipped.
        /// </summary>
        string tW_CountryCode;
        string tW_CstBchCode;

        /// <summary>
        /// cTax instance used across the steps of ocmAccept_Click. A fresh instance replaces it at
        /// the start of ocmAccept_Click and at the start of W_DATxLoadTaxAddress, so state held by
        /// an earlier instance does not carry into either.
        /// </summary>
        cTax oW_Tax;
        cSP oW_SP;

        /// <summary>
        /// New document number produced in ocmAccept_Click. It is empty until then and is public,
        /// so the caller can read it after the dialog reports Yes. The copy and delete helpers use
        /// it as the destination document number.
        /// </summary>
        public string tW_GenDocNo;
        /// <summary>
        /// Public so the caller can read them after acceptance. W_PRCxAddModelCancelFullTax
        /// rebuilds both from the form during ocmAccept_Click, and oW_TaxAddress is the record
        /// passed to C_PRCbSaveTaxAddress.
        /// </summary>
        public cmlCancelFullTax oW_CanCelFullTax;
        public cmlTCNMTaxAddress oW_TaxAddress;

        /// <summary>
        /// ptDocNo picks the document that every later query loads. ptCstCode is used only as the
        /// Tag value for the customer and tax number boxes.
        /// </summary>
        public wCancelFullTax(string ptDocNo, string ptCstCode)
        {
            // InitializeComponent has to run first. Every later step reads or writes the controls
            // it creates, and it attaches ocbBsnType_SelectedIndexChanged, which fires when
            // W_SETxText sets the default business type.
            InitializeComponent();
            try
            {
                oW_Tax = new cTax();
                oW_SP = new cSP();
                oW_CanCelFullTax = new cmlCancelFullTax();
                oW_TaxAddress = new cmlTCNMTaxAddress();

                tW_DocNo = ptDocNo;
                tW_CstCode = ptCstCode;
                tW_TbTaxHD = "TPSTTaxHD";
                tW_TbTaxHDCst = "TPSTTaxHDCst";
                tW_TbTaxHDFleObj = "TCNMFleObj";
                tW_TbTaxHDAddress = "TPSTTaxHDAddress";
                // The document-reference table name ends with cVB.tVB_PosCode, so the name depends
                // on the configured POS code.
                tW_TblTaxHDDocRef = "TSTaxHDDocRef" + cVB.tVB_PosCode;
                tW_GenDocNo = "";

                oW_CanCelFullTax = new cmlCancelFullTax();

                // The order of these calls matters. W_SETxText fills the two combo boxes before
                // W_GETxDataTax sets their SelectedIndex to 0 or 1. On an empty combo that
                // assignment would throw, and the catch in W_GETxDataTax would stop the load with
                // the remaining fields blank.
                W_SETxDesign();
                W_SETxText();
                W_CHKxOptionAddress(cVB.nVB_AddressTypeCst);
                W_GETxDataTax();
            }
            catch (Exception oEx)
            {
                // Any exception here is only logged. The form is still constructed and can open
                // with some fields unfilled.
                new cLog().C_WRTxLog("wCancelFullTax", "wCancelFullTax : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Fills the document number, customer and address boxes from W_PRCaSearchCst and
        /// W_PRCaSearchHDAddress. When the customer lookup returns null it stops before touching
        /// the address, and the finally block still runs.
        /// </summary>
        private void W_GETxData(string ptDocNo, string ptCstCode)
        {
            List<cmlTCNMCst_L> aoCst;

            try
            {
                otbDocNo.Text = ptDocNo;

                // ลูกค้า
                aoCst = new List<cmlTCNMCst_L>();
                List<cmlTPSTTaxHDAddress> aoTax = new List<cmlTPSTTaxHDAddress>();
                aoCst = W_PRCaSearchCst(ptDocNo);
                if (aoCst == null) return;

                // The helper builds the list from exactly one row or returns null, so this loop
                // sets each box at most once.
                foreach (cmlTCNMCst_L oItem in aoCst)
                {
                    otbCstName.Text = oItem.FTCstName;
                    otbCstName.Tag = oItem.FTCstCode;
                }

                // ที่อยู่
                aoTax = W_PRCaSearchHDAddress(ptDocNo);
                foreach (cmlTPSTTaxHDAddress oItem in aoTax)
                {
                    otbAddV1No.Text = oItem.FTAddV1No;
                    otbAddV1Village.Text = oItem.FTAddV1Village;
                    otbAddV1Soi.Text = oItem.FTAddV1Soi;
                    otbAddV1Road.Text = oItem.FTAddV1Road;
                    otbAddV1PostCode.Text = oItem.FTAddV1PostCode;
                    // Each W_GETtAddressType call also stores the code in the Tag of the matching
                    // box, so the explicit Tag assignments below write the same codes a second
                    // time.
                    otbAddV1PvnCode.Text = W_GETtAddressType("TCNMProvince_L", oItem.FTAddV1PvnCode);
                    otbAddV1DstCode.Text = W_GETtAddressType("TCNMDistrict_L", oItem.FTAddV1DstCode);
                    otbAddV1SubDist.Text = W_GETtAddressType("TCNMSubDistrict_L", oItem.FTAddV1SubDist);
                    otbAddV1PvnCode.Tag = oItem.FTAddV1PvnCode;
                    otbAddV1DstCode.Tag = oItem.FTAddV1DstCode;
                    otbAddV1SubDist.Tag = oItem.FTAddV1SubDist;

                    otbAddV2Address1.Text = oItem.FTAddV2Desc1;
                    otbAddV2Address2.Text = oItem.FTAddV2Desc2;

                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_GETxData : " + oEx.Message, true);
            }
            finally
            {
                // These strings are passed by value, so clearing them here changes only the local
                // copies, not the caller's variables.
                ptDocNo = "";
                ptCstCode = "";
                aoCst = null;
            }

        }

        /// <summary>
        /// Turns a province, district or subdistrict code into its name in cVB.nVB_Language by
        /// querying the table named in ptTable. Only the three listed table names build a query. As
        /// a side effect it stores the code in the Tag of the matching box, so the code that will
        /// be saved follows the call even when no name is found.
        /// </summary>
        private string W_GETtAddressType(string ptTable, string ptCodeType)
        {
            string tResult = "";
            StringBuilder otbQuery;
            cDatabase odbD;
            DataTable dtTbl;

            try
            {
                otbQuery = new StringBuilder();
                odbD = new cDatabase();
                dtTbl = new DataTable();

                switch (ptTable)
                {
                    case "TCNMProvince_L":
                        otbAddV1PvnCode.Tag = ptCodeType;
                        otbQuery.Clear();
                        otbQuery.AppendLine("SELECT FTPvnName AS tName");
                        otbQuery.AppendLine("FROM TCNMProvince_L");
                        otbQuery.AppendLine($"WHERE FTPvnCode = '{W_PRCtSqlText(ptCodeType)}' AND FNLngID = '{cVB.nVB_Language}'");
                        break;
                    case "TCNMDistrict_L":
                        otbAddV1DstCode.Tag = ptCodeType;
                        otbQuery.Clear();
                        otbQuery.AppendLine("SELECT FTDstName AS tName");
                        otbQuery.AppendLine("FROM TCNMDistrict_L");
                        otbQuery.AppendLine($"WHERE FTDstCode = '{W_PRCtSqlText(ptCodeType)}' AND FNLngID = '{cVB.nVB_Language}'");
                        break;
                    case "TCNMSubDistrict_L":
                        otbAddV1SubDist.Tag = ptCodeType;
                        otbQuery.Clear();
                        otbQuery.AppendLine("SELECT FTSudName AS tName");
                        otbQuery.AppendLine("FROM TCNMSubDistrict_L");
                        otbQuery.AppendLine($"WHERE FTSudCode = '{W_PRCtSqlText(ptCodeType)}' AND FNLngID = '{cVB.nVB_Language}'");
                        break;
                    default:
                        break;
                }

                dtTbl = odbD.C_GEToDataQuery(otbQuery.ToString());

                // A null table and a table with zero rows both give "". When several rows match,
                // the first row's tName is used.
                if (dtTbl != null && dtTbl.Rows.Count != 0)
                {
                    tResult = dtTbl.Rows[0]["tName"].ToString();
                }
                else
                {
                    tResult = "";
                }

                return tResult;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCstOffline", "W_GETxTypeCst : " + oEx.Message, true);
            }
            finally
            {
                // By the time this finally block clears tResult, the value for return tResult
                // inside try has already been evaluated, so the caller still gets the name. The
                // return after the block is reached only through the catch, and it gives "".
                tResult = "";
                otbQuery = null;
                odbD = null;
                dtTbl = null;
            }

            return tResult;
        }

        /// <summary>
        /// Reads the structured (V1) and free-text (V2) address columns for ptDocNo from
        /// TPSTTaxHDAddress. It returns a one-item list only when exactly one row matches. Zero
        /// rows, several rows or an exception all give null.
        /// </summary>
        private List<cmlTPSTTaxHDAddress> W_PRCaSearchHDAddress(string ptDocNo)
        {
            List<cmlTPSTTaxHDAddress> aoTaxAddress;
            cmlTPSTTaxHDAddress oTaxAddress;
            StringBuilder otbSQL;
            cDatabase odbDatabase;
            DataTable dtTbl;

            try
            {
                aoTaxAddress = new List<cmlTPSTTaxHDAddress>();
                oTaxAddress = new cmlTPSTTaxHDAddress();
                otbSQL = new StringBuilder();
                odbDatabase = new cDatabase();
                dtTbl = new DataTable();

                // ที่อยู่
                otbSQL.AppendLine($"SELECT FTAddV1No, FTAddV1Soi, FTAddV1Village, FTAddV1Road");
                otbSQL.AppendLine($", FTAddV1SubDist, FTAddV1DstCode, FTAddV1PvnCode, FTAddV1PostCode");
                otbSQL.AppendLine($", FTAddV2Desc1, FTAddV2Desc2");
                otbSQL.AppendLine($"FROM TPSTTaxHDAddress");
                otbSQL.AppendLine($"WHERE FTXshDocNo = '{W_PRCtSqlText(ptDocNo)}'");
                dtTbl = odbDatabase.C_GEToDataQuery(otbSQL.ToString());

                if (dtTbl.Rows.Count == 1)
                {
                    // The row-count check above allows only one row, so this loop runs once and
                    // fills the single oTaxAddress.
                    for (int i = 0; i < dtTbl.Rows.Count; i++)
                    {
                        oTaxAddress.FTAddV1No = dtTbl.Rows[i]["FTAddV1No"].ToString();
                        oTaxAddress.FTAddV1Soi = dtTbl.Rows[i]["FTAddV1Soi"].ToString();
                        oTaxAddress.FTAddV1Village = dtTbl.Rows[i]["FTAddV1Village"].ToString();
                        oTaxAddress.FTAddV1Road = dtTbl.Rows[i]["FTAddV1Road"].ToString();
                        oTaxAddress.FTAddV1SubDist = dtTbl.Rows[i]["FTAddV1SubDist"].ToString();
                        oTaxAddress.FTAddV1DstCode = dtTbl.Rows[i]["FTAddV1DstCode"].ToString();
                        oTaxAddress.FTAddV1PvnCode = dtTbl.Rows[i]["FTAddV1PvnCode"].ToString();
                        oTaxAddress.FTAddV1PostCode = dtTbl.Rows[i]["FTAddV1PostCode"].ToString();
                        oTaxAddress.FTAddV2Desc1 = dtTbl.Rows[i]["FTAddV2Desc1"].ToString();
                        oTaxAddress.FTAddV2Desc2 = dtTbl.Rows[i]["FTAddV2Desc2"].ToString();
                    }
                    aoTaxAddress.Add(oTaxAddress);
                    return aoTaxAddress;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_PRCaSearchHDAddress : " + oEx.Message, true);
            }
            finally
            {
                // The list has already been handed back by the return inside try, so nulling the
                // local reference here does not affect the caller.
                aoTaxAddress = null;
                oTaxAddress = null;
                otbSQL = null;
                dtTbl = null;
            }

            return null;
        }

        /// <summary>
        /// Joins the header in tW_TbTaxHD to its address row, its customer row and the customer's
        /// language row, and returns the customer code and name for ptDocNo in cVB.nVB_Language.
        /// Because all the joins are inner joins, a document with no address row, or with no
        /// customer name in that language, yields no row. Exactly one row gives a one-item list,
        /// and anything else gives null.
        /// </summary>
        private List<cmlTCNMCst_L> W_PRCaSearchCst(string ptDocNo)
        {
            List<cmlTCNMCst_L> aoCst;
            cmlTCNMCst_L oCst;
            StringBuilder otbSQL;
            cDatabase odbDatabase;
            DataTable dtTbl;

            try
            {
                aoCst = new List<cmlTCNMCst_L>();
                oCst = new cmlTCNMCst_L();
                otbSQL = new StringBuilder();
                odbDatabase = new cDatabase();
                dtTbl = new DataTable();

                otbSQL.Clear();
                otbSQL.AppendLine("SELECT CST.FTCstCode,CSTL.FTCstName");
                otbSQL.AppendLine($"FROM {tW_TbTaxHD} TAX WITH(NOLOCK)");
                otbSQL.AppendLine("INNER JOIN TPSTTaxHDAddress TAXAD WITH(NOLOCK) ON");
                otbSQL.AppendLine("TAXAD.FTXshDocNo = TAX.FTXshDocNo");
                otbSQL.AppendLine("INNER JOIN TCNMCst CST WITH(NOLOCK) ON");
                otbSQL.AppendLine("CST.FTCstCode = TAX.FTCstCode");
                otbSQL.AppendLine("INNER JOIN TCNMCst_L CSTL WITH(NOLOCK) ON");
                otbSQL.AppendLine("CSTL.FTCstCode = CST.FTCstCode");
                otbSQL.AppendLine("WHERE");
                otbSQL.AppendLine($"CSTL.FNLngID = '{cVB.nVB_Language}' AND");
                otbSQL.AppendLine($"TAX.FTXshDocNo = '{W_PRCtSqlText(ptDocNo)}'");
                dtTbl = odbDatabase.C_GEToDataQuery(otbSQL.ToString());

                if (dtTbl.Rows.Count == 1)
                {
                    for (int i = 0; i < dtTbl.Rows.Count; i++)
                    {
                        oCst.FTCstCode = dtTbl.Rows[i]["FTCstCode"].ToString();
                        oCst.FTCstName = dtTbl.Rows[i]["FTCstName"].ToString();
                    }
                    aoCst.Add(oCst);
                    return aoCst;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_CHKxOptionAddress : " + oEx.Message, true);
            }
            finally
            {
                aoCst = null;
                oCst = null;
                otbSQL = null;
                dtTbl = null;
            }

            return null;
        }

        /// <summary>
        /// Both address tables are docked Fill inside opnPanelAdrCenter, so this shows one and
        /// hides the other. Option 2 shows the two free-text boxes, and option 1 or any other value
        /// shows the structured fields. The same cVB.nVB_AddressTypeCst value later decides which
        /// fields ocmAccept_Click requires and which fields W_DATxLoadTaxAddress fills.
        /// </summary>
        private void W_CHKxOptionAddress(int pnOption)
        {
            try
            {
                switch (pnOption)
                {
                    case 1:
                        opnTableAdrOpn1.Visible = true;
                        opnTableAdrOpn2.Visible = false;
                        break;
                    case 2:
                        opnTableAdrOpn1.Visible = false;
                        opnTableAdrOpn2.Visible = true;
                        break;
                    default:
                        opnTableAdrOpn1.Visible = true;
                        opnTableAdrOpn2.Visible = false;
                        break;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_CHKxOptionAddress : " + oEx.Message, true);
            }
            finally
            {
                pnOption = 0;
            }
        }

        /// <summary>
        /// Replaces the colours set in the designer with the theme colours from cVB. The header bar
        /// and its three buttons get oVB_ColDark, and each search button gets oVB_ColNormal.
        /// </summary>
        private void W_SETxDesign()
        {
            try
            {
                opnHD.BackColor = cVB.oVB_ColDark;
                ocmBack.BackColor = cVB.oVB_ColDark;
                ocmAccept.BackColor = cVB.oVB_ColDark;
                ocmShwKb.BackColor = cVB.oVB_ColDark;

                ocmSchReason.BackColor = cVB.oVB_ColNormal;
                ocmSchCst.BackColor = cVB.oVB_ColNormal;
                ocmSchPvt.BackColor = cVB.oVB_ColNormal;
                ocmSchDis.BackColor = cVB.oVB_ColNormal;
                ocmSchSDis.BackColor = cVB.oVB_ColNormal;
                ocmSchCountry.BackColor = cVB.oVB_ColNormal;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_SETxDesign : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Picks the resource pair by cVB.nVB_Language. Values 1, 4, 5 and 6 each have their own
        /// pair. Any other value uses the EN full-tax set together with the TH e-tax set. A few
        /// labels come from cVB.oVB_GBResource instead.
        /// </summary>
        private void W_SETxText()
        {
            try
            {
                switch (cVB.nVB_Language)
                {
                    case 1:
                        oW_Resource = new System.Resources.ResourceManager(typeof(resFullTax_TH));
                        oW_ResourceETax = new System.Resources.ResourceManager(typeof(resTaxInvoice_TH));
                        break;
                    case 4:
                        oW_Resource = new System.Resources.ResourceManager(typeof(resFullTax_LAO));
                        oW_ResourceETax = new System.Resources.ResourceManager(typeof(resTaxInvoice_LAO));
                        break;
                    case 5:
                        oW_Resource = new System.Resources.ResourceManager(typeof(resFullTax_VN));
                        oW_ResourceETax = new System.Resources.ResourceManager(typeof(resTaxInvoice_VN));
                        break;
                    case 6:
                        oW_Resource = new System.Resources.ResourceManager(typeof(resFullTax_KHM));
                        oW_ResourceETax = new System.Resources.ResourceManager(typeof(resTaxInvoice_KHM));
                        break;
                    default:
                        oW_Resource = new System.Resources.ResourceManager(typeof(resFullTax_EN));
                        oW_ResourceETax = new System.Resources.ResourceManager(typeof(resTaxInvoice_TH));
                        break;
                }

                olaTitleCancelFullTax.Text = oW_Resource.GetString("tTitleCancelFullTax");
                olaDocNo.Text = oW_Resource.GetString("tTitleDocNo");
                olaReason.Text = oW_Resource.GetString("tTitleReason");
                olaCstName.Text = cVB.oVB_GBResource.GetString("tCst");
                olaAddV2Address1.Text = oW_Resource.GetString("tTitleAddress1");
                olaAddV2Address2.Text = oW_Resource.GetString("tTitleAddress2");
                olaAddV1No.Text = oW_Resource.GetString("tTitleAddV1No");
                olaAddV1Village.Text = oW_Resource.GetString("tTitleAddV1Village");
                olaAddV1Soi.Text = oW_Resource.GetString("tTitleAddV1Soi");
                olaAddV1Road.Text = oW_Resource.GetString("tTitleAddV1Road");
                olaAddV1PvnCode.Text = oW_Resource.GetString("tTitlePvn");
                olaAddV1DstCode.Text = oW_Resource.GetString("tTitleDst");
                olaAddV1SubDist.Text = oW_Resource.GetString("tTitlesubDist");
                olaAddV1PostCode.Text = oW_Resource.GetString("tTitlePostCode");
                olaTaxName.Text = oW_Resource.GetString("tTitleCstNameTax");
                olaTaxNo.Text = oW_Resource.GetString("tTaxID");
                olaTaxTel.Text = cVB.oVB_GBResource.GetString("tTelNo");
                olaTaxFax.Text = cVB.oVB_GBResource.GetString("tFaxNo");
                olaBsnType.Text = oW_Resource.GetString("tBsnType");
                olaStaHQ.Text = oW_Resource.GetString("tEstab");
                olaTaxBchCode.Text = oW_Resource.GetString("tBchCode");

                // ประเภทธุรกิจ
                ocbBsnType.Items.Clear();
                // Item order carries meaning. Index 0 is the first string added and index 1 the
                // second. W_GETxDataTax, ocbBsnType_SelectedIndexChanged, the branch code rule in
                // ocmAccept_Click and the saved value (index + 1) all rely on these positions.
                ocbBsnType.Items.Add(oW_Resource.GetString("tJuristic"));
                ocbBsnType.Items.Add(oW_Resource.GetString("tIndividual"));
                // Moving the index from -1 to 1 fires ocbBsnType_SelectedIndexChanged. At that
                // moment ocbStaHQ has no items yet, so the handler skips its selection and only
                // disables ocbStaHQ and otbTaxBchCode and empties the branch code.
                ocbBsnType.SelectedIndex = 1;

                // ประเภทสถานพนักงาน
                ocbStaHQ.Items.Clear();
                // The HQ items are added only after the business-type handler has already run. The
                // Items.Count guard in that handler is what kept it from selecting into the empty
                // list.
                ocbStaHQ.Items.Add(oW_Resource.GetString("tHQ"));
                ocbStaHQ.Items.Add(oW_Resource.GetString("tBranch"));
                ocbStaHQ.SelectedIndex = 0;

                olaRemark.Text = cVB.oVB_GBResource.GetString("tRemark");

                // ETax
                olaPostCode.Text = oW_ResourceETax.GetString("tTitlePostalCode");
                olaCountryCode.Text = oW_ResourceETax.GetString("tTitleCountryCode");
                olaEmail.Text = oW_ResourceETax.GetString("tTitleEmail");
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_SETxText : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Loads the customer name, tax identity, address, contact, remark and e-tax fields with
        /// one query. The query joins TPSTTaxHDCst, TPSTTaxHDAddress and TPSTTaxHD on branch and
        /// document number. The province, district and subdistrict names come through left joins
        /// wrapped in ISNULL, so a missing name shows as empty instead of dropping the row. If no
        /// row comes back, nothing on the form changes. Only the first row is used.
        /// </summary>
        private void W_GETxDataTax()
        {
            try
            {
                StringBuilder otb = new StringBuilder();
                cDatabase odb = new cDatabase();
                DataTable dtb = new DataTable();

                otb.Clear();
                otb.AppendLine("SELECt HDCst.FTXshCstName, HDAddr.FTAddName, HDAddr.FTAddTaxNo ");
                otb.AppendLine(", HDAddr.FTAddV1No, HDAddr.FTAddV1Village, HDAddr.FTAddV1Soi ");
                otb.AppendLine(", HDAddr.FTAddV1Road, HDAddr.FTAddTel, HDAddr.FTAddFax ");
                otb.AppendLine(", HDAddr.FTAddV1PostCode, HDAddr.FTAddV2Desc1, HDAddr.FTAddV2Desc2 ");
                otb.AppendLine(", HDAddr.FTAddStaBusiness, HDAddr.FTAddStaHQ, HDAddr.FTAddStaBchCode ");
                otb.AppendLine(", HDAddr.FTAddV1SubDist, HDAddr.FTAddV1DstCode, HDAddr.FTAddV1PvnCode ");
                otb.AppendLine(", ISNULL(SUB.FTSudName,'') AS FTSudName ");
                otb.AppendLine(", ISNULL(DST.FTDstName,'') AS FTDstName ");
                otb.AppendLine(", ISNULL(PVN.FTPvnName,'') AS FTPvnName ");
                otb.AppendLine(", ISNULL(HD.FTXshRmk,'') AS FTXshRmk ");
                otb.AppendLine(", ISNULL(HDAddr.FTAddCountry,'') AS FTAddCountry ");
                otb.AppendLine(", ISNULL(HDAddr.FTAddPostCode,'') AS FTAddPostCode ");
                otb.AppendLine(", ISNULL(HDAddr.FTAddEmail,'') AS FTAddEmail ");
                otb.AppendLine("FROM TPSTTaxHDCst HDCst WITH(NOLOCK) ");
                otb.AppendLine("INNER JOIN TPSTTaxHDAddress HDAddr WITH(NOLOCK) ON ");
                otb.AppendLine("    HDCst.FTBchCode = HDAddr.FTBchCode AND HDCst.FTXshDocNo = HDAddr.FTXshDocNo ");
                otb.AppendLine("INNER JOIN TPSTTaxHD HD WITH(NOLOCK) ON ");
                otb.AppendLine("    HDCst.FTBchCode = HD.FTBchCode AND HDCst.FTXshDocNo = HD.FTXshDocNo ");
                otb.AppendLine("LEFT JOIN TCNMSubDistrict_L SUB WITH(NOLOCK) ON ");
                otb.AppendLine($"    HDAddr.FTAddV1SubDist = SUB.FTSudCode AND SUB.FNLngID = {cVB.nVB_Language} ");
                otb.AppendLine("LEFT JOIN TCNMDistrict_L DST WITH(NOLOCK) ON ");
                otb.AppendLine($"    HDAddr.FTAddV1DstCode = DST.FTDstCode AND DST.FNLngID = {cVB.nVB_Language} ");
                otb.AppendLine("LEFT JOIN TCNMProvince_L PVN WITH(NOLOCK) ON ");
                otb.AppendLine($"    HDAddr.FTAddV1PvnCode = PVN.FTPvnCode AND PVN.FNLngID = {cVB.nVB_Language} ");
                otb.AppendLine($"WHERE HDCst.FTXshDocNo = '{W_PRCtSqlText(tW_DocNo)}' ");

                dtb = odb.C_GEToDataQuery(otb.ToString());

                if (dtb == null || dtb.Rows.Count == 0)
                    return;

                // The customer Tag comes from the constructor's code, not from the query, while
                // the displayed name is the one stored with the document.
                otbCstName.Text = dtb.Rows[0].Field<string>("FTXshCstName");
                otbCstName.Tag = tW_CstCode;
                otbTaxName.Text = dtb.Rows[0].Field<string>("FTAddName");
                otbTaxNo.Text = dtb.Rows[0].Field<string>("FTAddTaxNo");
                otbTaxNo.Tag = tW_CstCode;
                // A stored "2" selects index 1, and any other value, null included, selects index
                // 0. The HQ line below follows the same rule. For example, a stored "1" moves the
                // index from the 1 left by W_SETxText to 0. The change handler then re-enables
                // ocbStaHQ and otbTaxBchCode before the branch code is written below.
                ocbBsnType.SelectedIndex = dtb.Rows[0].Field<string>("FTAddStaBusiness") == "2" ? 1 : 0;
                ocbStaHQ.SelectedIndex = dtb.Rows[0].Field<string>("FTAddStaHQ") == "2" ? 1 : 0;
                otbTaxBchCode.Text = dtb.Rows[0].Field<string>("FTAddStaBchCode");
                otbTaxTel.Text = dtb.Rows[0].Field<string>("FTAddTel");
                otbTaxFax.Text = dtb.Rows[0].Field<string>("FTAddFax");
                otbAddV1No.Text = dtb.Rows[0].Field<string>("FTAddV1No");
                otbAddV1Village.Text = dtb.Rows[0].Field<string>("FTAddV1Village");
                otbAddV1Soi.Text = dtb.Rows[0].Field<string>("FTAddV1Soi");
                otbAddV1Road.Text = dtb.Rows[0].Field<string>("FTAddV1Road");
                // Text shows the looked-up name and Tag keeps the raw code. Saving reads the Tags,
                // so each pair has to be written together.
                otbAddV1SubDist.Text = dtb.Rows[0].Field<string>("FTSudName");
                otbAddV1SubDist.Tag = dtb.Rows[0].Field<string>("FTAddV1SubDist");
                otbAddV1DstCode.Text = dtb.Rows[0].Field<string>("FTDstName");
                otbAddV1DstCode.Tag = dtb.Rows[0].Field<string>("FTAddV1DstCode");
                otbAddV1PvnCode.Text = dtb.Rows[0].Field<string>("FTPvnName");
                otbAddV1PvnCode.Tag = dtb.Rows[0].Field<string>("FTAddV1PvnCode");
                otbAddV1PostCode.Text = dtb.Rows[0].Field<string>("FTAddV1PostCode");
                otbAddV2Address1.Text = dtb.Rows[0].Field<string>("FTAddV2Desc1");
                otbAddV2Address2.Text = dtb.Rows[0].Field<string>("FTAddV2Desc2");
                otbDocNo.Text = tW_DocNo;
                otbRemark.Text = dtb.Rows[0].Field<string>("FTXshRmk");

                // ETax
                otbPostCode.Text = dtb.Rows[0].Field<string>("FTAddPostCode");
                // W_GETxCountry returns the "code:name" form for display and also stores the bare
                // code in tW_CountryCode.
                otbCountryCode.Text = W_GETxCountry(dtb.Rows[0].Field<string>("FTAddCountry"));
                otbEmail.Text = dtb.Rows[0].Field<string>("FTAddEmail");
                tW_CstBchCode = dtb.Rows[0].Field<string>("FTAddStaBchCode");
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_GETxDataTax : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Functionality: Get Country
        /// Parameter: ptCountryCode
        /// Return: Country Code : Country Name
        /// ReturnType: string
        /// </summary>
        private string W_GETxCountry(string ptCountryCode)
        {
            cDatabase odb;
            StringBuilder otb;
            string tValue = "";

            try
            {
                odb = new cDatabase();
                otb = new StringBuilder();

                otb.Clear();
                // Takes the country name in cVB.nVB_Language and, through ISNULL, falls back to a
                // subquery for the name in cVB.nVB_LanguageLocal. The match is made on FTCtyCode2,
                // which holds the code stored with the document. For example, "TH" produces "TH:"
                // followed by whatever name the query returns.
                otb.AppendLine($"SELECT TOP 1 ISNULL(Cty_L.FTCtyName, (SELECT TOP 1 FTCtyName FROM TCNMCountry_L WITH(NOLOCK) WHERE Cty.FTCtyCode2 = '{W_PRCtSqlText(ptCountryCode)}' AND FNLngID = {cVB.nVB_LanguageLocal})) FTCtyName");
                otb.AppendLine("FROM TCNMCountry Cty WITH(NOLOCK) ");
                otb.AppendLine("LEFT JOIN TCNMCountry_L Cty_L WITH(NOLOCK) ON Cty.FTCtyCode = Cty_L.FTCtyCode");
                otb.AppendLine($"WHERE Cty.FTCtyCode2 = '{W_PRCtSqlText(ptCountryCode)}' AND Cty_L.FNLngID = {cVB.nVB_Language}");
                tValue = ptCountryCode + ":" + odb.C_GEToDataQuery<string>(otb.ToString());

                otbCountryCode.Text = tValue;
                // This keeps the bare code for saving and for the Thai postcode check. The textbox
                // holds the display form.
                tW_CountryCode = ptCountryCode;

                return tValue;
            }
            catch (Exception oEx)
            {
                // If anything throws, the method returns "" and tW_CountryCode keeps its previous
                // value.
                tValue = "";
                new cLog().C_WRTxLog(GetType().Name, $"{System.Reflection.MethodBase.GetCurrentMethod().Name} {oEx.Message}", true);
            }
            finally
            {
                odb = null;
                otb = null;
            }

            return tValue;
        }

        /// <summary>
        /// Reports Cancel and closes without touching the database, so tW_GenDocNo stays empty for
        /// the caller.
        /// </summary>
        private void ocmBack_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// The picked customer arrives through cVB static fields (tVB_CstCode, tVB_CstName,
        /// tVB_TaxID), not through the dialog object. Nothing changes unless the dialog returns OK
        /// with a non-empty customer code.
        /// </summary>
        private void ocmCstSearch_Click(object sender, EventArgs e)
        {
            try
            {
                using (wCstSearch poCstSearch = new wCstSearch(""))
                {

                    if (poCstSearch.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(cVB.tVB_CstCode))
                    {
                        otbCstName.Tag = cVB.tVB_CstCode;
                        otbCstName.Text = cVB.tVB_CstName;

                        // If the tax ID parses as empty, cVB.tVB_TaxID itself is forwarded. If the
                        // tax ID differs from the customer code, "" is forwarded.
                        // W_DATxLoadTaxAddress looks up by customer code whenever the tax number
                        // it receives is null or empty. A tax ID equal to the customer code skips
                        // the reload and keeps the current address fields.
                        if (string.IsNullOrEmpty(cVB.tVB_TaxID.SP_PRCtParseString("")))
                        {
                            W_DATxLoadTaxAddress(cVB.tVB_CstCode, cVB.tVB_TaxID);
                        }

                        //ถ้า เลขที่ผู้เสียภาษี กับ รหัสลูกค้า ไม่เท่ากัน
                        else if (cVB.tVB_TaxID.ToString() != cVB.tVB_CstCode)
                        {
                            W_DATxLoadTaxAddress(cVB.tVB_CstCode, "");
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "ocmCstSearch_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Fetches saved tax addresses through cTax.C_GETaTaxAddress, passing 1 as the second
        /// argument. The key is ptTaxNo when it is given and ptCstCode otherwise. The fields are
        /// cleared only after at least one address has come back, so a failed or empty lookup
        /// leaves the screen unchanged.
        /// </summary>
        private void W_DATxLoadTaxAddress(string ptCstCode, string ptTaxNo)
        {
            try
            {
                List<cmlTCNMTaxAddress> aoCstVat = new List<cmlTCNMTaxAddress>();
                // A new cTax is created here, so the oC_TaxHDAddr check below reads this fresh
                // instance, not the one used by earlier steps.
                oW_Tax = new cTax();

                //ไม่มี รหัสลูกค้า
                if (string.IsNullOrEmpty(ptCstCode)) return;

                if (oW_Tax.oC_TaxHDAddr == null || string.IsNullOrEmpty(oW_Tax.oC_TaxHDAddr.FTAddTaxNo))
                {
                    //เลขที่ผู้เสียภาษี ว่าง และ รหัสที่อยู่ ว่าง
                    if (string.IsNullOrEmpty(ptTaxNo))
                    {
                        aoCstVat = oW_Tax.C_GETaTaxAddress(ptCstCode, 1);
                    }
                    else
                    {
                        aoCstVat = oW_Tax.C_GETaTaxAddress(ptTaxNo, 1);
                    }

                    if (aoCstVat == null || aoCstVat.Count == 0) return;

                    W_CHKxObjectControl(2);

                    // Which fields are filled follows cVB.nVB_AddressTypeCst, the same value that
                    // chose the visible table in W_CHKxOptionAddress. If several addresses come
                    // back, the last one overwrites the others.
                    switch (cVB.nVB_AddressTypeCst)
                    {
                        case 1:

                            foreach (cmlTCNMTaxAddress oItem in aoCstVat)
                            {
                                otbAddV1No.Text = oItem.FTAddV1No;
                                otbAddV1Village.Text = oItem.FTAddV1Village;
                                otbAddV1Soi.Text = oItem.FTAddV1Soi;
                                otbAddV1Road.Text = oItem.FTAddV1Road;
                                otbAddV1PvnCode.Text = W_GETtAddressType("TCNMProvince_L", oItem.FTAddV1PvnCode);
                                otbAddV1DstCode.Text = W_GETtAddressType("TCNMDistrict_L", oItem.FTAddV1DstCode);
                                otbAddV1SubDist.Text = W_GETtAddressType("TCNMSubDistrict_L", oItem.FTAddV1SubDist);
                                otbAddV1PostCode.Text = oItem.FTAddV1PostCode;
                                otbAddV1PvnCode.Tag = oItem.FTAddV1PvnCode;
                                otbAddV1DstCode.Tag = oItem.FTAddV1DstCode;
                                otbAddV1SubDist.Tag = oItem.FTAddV1SubDist;
                            }
                            break;
                        default:

                            foreach (cmlTCNMTaxAddress oItem in aoCstVat)
                            {
                                otbAddV2Address1.Text = oItem.FTAddV2Desc1;
                                otbAddV2Address2.Text = oItem.FTAddV2Desc2;
                            }
                            break;
                    }
                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_DATxLoadTaxAddress : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Clears dependent address fields so that a child code picked under an old parent is not
        /// saved under a new one. Mode 2 (customer changed) empties the V1 and V2 boxes and the V1
        /// Tags. Mode 3 (province changed) empties district and subdistrict. Mode 4 (district
        /// changed) empties subdistrict. Any other mode does nothing. Text and Tag are cleared
        /// together because saving reads the Tags.
        /// </summary>
        private void W_CHKxObjectControl(int pnMode)
        {
            try
            {
                switch (pnMode)
                {
                    // Cst change.
                    case 2:
                        otbAddV1No.Clear();
                        otbAddV1Village.Clear();
                        otbAddV1Soi.Clear();
                        otbAddV1PvnCode.Clear();
                        otbAddV1DstCode.Clear();
                        otbAddV1SubDist.Clear();
                        otbAddV1PostCode.Clear();
                        otbAddV2Address1.Clear();
                        otbAddV2Address2.Clear();

                        otbAddV1No.Tag = "";
                        otbAddV1Village.Tag = "";
                        otbAddV1Soi.Tag = "";
                        otbAddV1Soi.Tag = "";
                        otbAddV1PvnCode.Tag = "";
                        otbAddV1DstCode.Tag = "";
                        otbAddV1SubDist.Tag = "";
                        break;

                    //Change Address 1 Province.
                    case 3:
                        otbAddV1DstCode.Clear();
                        otbAddV1SubDist.Clear();

                        otbAddV1DstCode.Tag = "";
                        otbAddV1SubDist.Tag = "";
                        break;

                    // Change Address 1 District.
                    case 4:
                        otbAddV1SubDist.Clear();
                        otbAddV1SubDist.Tag = "";
                        break;

                    //Change Address 2.
                    default:
                        break;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_CHKxObjectControl : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Opens the lookup over TCNMRsn_L with "017" as its second argument. The designer makes
        /// otbReason disabled and read-only, so this button is its only source. ocmAccept_Click
        /// checks the Text but saves the Tag as the reason code.
        /// </summary>
        private void ocmReason_Click(object sender, EventArgs e)
        {
            try
            {
                using (wSearch2Column poCstSearch = new wSearch2Column("TCNMRsn_L", "017"))
                {
                    if (poCstSearch.ShowDialog() == DialogResult.OK)
                    {
                        otbReason.Tag = poCstSearch.oW_DataSearch.tCode;
                        otbReason.Text = poCstSearch.oW_DataSearch.tName;
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "ocmReason_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Runs the whole acceptance. The validations form one chain in which the first failing
        /// rule shows its message and returns, so each click reports only one problem.
        /// </summary>
        private void ocmAccept_Click(object sender, EventArgs e)
        {
            // Holds the value that makes W_PRCbUpdateTaxHD undo the status change, either "01" or
            // "04". It is set only after the status has actually been changed and emptied after
            // the final move succeeds. The catch block reverts only while this is non-empty.
            string tStaRestore = "";
            try
            {
                string tStaDocNo = "";

                oW_SP = new cSP();
                oW_Tax = new cTax();
                if (string.IsNullOrEmpty(otbReason.Text))
                {
                    oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgPleaseReason"), 3);
                    otbReason.Focus();
                    return;
                }
                else if (string.IsNullOrEmpty(otbTaxNo.Text))
                {
                    oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgPleaseTaxNo"), 3);
                    otbTaxNo.Focus();
                    return;
                }
                else if (string.IsNullOrEmpty(otbTaxTel.Text))
                {
                    oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgInputTel"), 3);
                    otbTaxTel.Focus();
                    return;
                }

                // With address type 1, the house number, subdistrict, district, province and
                // postcode are all required. With any other type, at least one of the two
                // free-text lines must be filled.
                if (cVB.nVB_AddressTypeCst == 1)
                {
                    if (string.IsNullOrEmpty(otbAddV1No.Text) ||
                        string.IsNullOrEmpty(otbAddV1SubDist.Text) ||
                        string.IsNullOrEmpty(otbAddV1DstCode.Text) ||
                        string.IsNullOrEmpty(otbAddV1PvnCode.Text) ||
                        string.IsNullOrEmpty(otbAddV1PostCode.Text))
                    {
                        oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgInputAdd"), 3);
                        return;
                    }
                }
                else if (string.IsNullOrEmpty(otbAddV2Address1.Text) && string.IsNullOrEmpty(otbAddV2Address2.Text))
                {
                    oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgInputAdd"), 3);
                    otbAddV2Address1.Focus();
                    return;
                }

                //ETax
                if (!string.IsNullOrEmpty(cVB.tVB_ETaxUrl) && !string.IsNullOrEmpty(cVB.tVB_ETaxCmpCode))
                {
                    // Applies only to index 0 of ocbBsnType. The designer sets MaxLength to 5, so
                    // a four-character entry is rejected and only a full five characters pass.
                    // Index 1 disables and empties the box, so this rule never applies to it.
                    if (ocbBsnType.SelectedIndex == 0 && otbTaxBchCode.Text.Length < 5)
                    {
                        oW_SP.SP_SHWxMsg(oW_ResourceETax.GetString("tIncorrectBranch"), 3);
                        otbTaxBchCode.Focus();
                        return;
                    }
                    else if (string.Equals(tW_CountryCode, "TH", StringComparison.OrdinalIgnoreCase) && string.IsNullOrEmpty(otbPostCode.Text))
                    {
                        oW_SP.SP_SHWxMsg(oW_ResourceETax.GetString("tPostalCodeEmpty"), 3);
                        otbPostCode.Focus();
                        return;
                    }
                    else if (string.Equals(tW_CountryCode, "TH", StringComparison.OrdinalIgnoreCase) && otbPostCode.Text.Length < 5)
                    {
                        oW_SP.SP_SHWxMsg(oW_Resource.GetString("tPostCodeLessFive"), 3);
                        otbPostCode.Focus();
                        return;
                    }
                    else if (string.IsNullOrEmpty(otbCountryCode.Text))
                    {
                        oW_SP.SP_SHWxMsg(oW_ResourceETax.GetString("tCountryCodeEmpty"), 3);
                        return;
                    }
                    else if (string.IsNullOrEmpty(otbEmail.Text))
                    {
                        if (oW_SP.SP_SHWoMsg(oW_ResourceETax.GetString("tEmailEmpty"), 1, string.Empty) == DialogResult.No)
                        {
                            otbEmail.Focus();
                            return;
                        }
                    }
                    else if (!oW_SP.SP_CHKbValidateEmail(otbEmail.Text.Trim()))
                    {
                        otbEmail.Select();
                        otbEmail.Focus();
                        oW_SP.SP_SHWxMsg(oW_ResourceETax.GetString("tIncorrectEmail"), 3);
                        return;
                    }
                }

                // The argument to the generator follows cTax.nC_DocTypeSelected: 1 passes 5, while
                // 0 and any other value pass 4.
                switch (cTax.nC_DocTypeSelected)
                {
                    case 0:
                        tW_GenDocNo = oW_Tax.C_GENtDocNo(4);
                        break;
                    case 1:
                        tW_GenDocNo = oW_Tax.C_GENtDocNo(5);
                        break;
                    default:
                        tW_GenDocNo = oW_Tax.C_GENtDocNo(4);
                        break;
                }

                if (string.IsNullOrEmpty(tW_GenDocNo))
                {
                    oW_SP.SP_SHWxMsg(string.Format(oW_Resource.GetString("tMsgNotComplete")));
                    return;
                }

                // Only status "1" or "4" can continue. Any other value, including the "" that
                // W_CHKtStaDocNo returns when the read fails, ends in the tMsgNotComplete branch.
                tStaDocNo = W_CHKtStaDocNo(tW_DocNo);

                if (tStaDocNo == "1" || tStaDocNo == "4")
                {
                    if (oW_SP.SP_SHWoMsg(cVB.oVB_GBResource.GetString("tWarnCancel"), 1, cVB.oVB_GBResource.GetString("tTitleCancel")) == DialogResult.No) return;

                    // After a successful update the status is read again, so tStaDocNo holds the
                    // new value: "1" has become "5" and "4" has become "3". That value picks
                    // FTXshRefKey for the reference row below: "5" gives "ABBFULLTAX" and "3"
                    // gives "FULLTAX".
                    if (W_PRCbUpdateTaxHD(tW_DocNo, tStaDocNo))
                    {
                        tStaRestore = tStaDocNo == "1" ? "01" : "04";
                        tStaDocNo = W_CHKtStaDocNo(tW_DocNo);
                        // otbReason.Tag is set together with the non-empty Text that passed
                        // validation, both in ocmReason_Click. C_PRCbChangeDocNo receives the old
                        // number, the new number, the reason code and the remark. If it returns
                        // false, the else branch restores the status.
                        if (oW_Tax.C_PRCbChangeDocNo(tW_DocNo, tW_GenDocNo, otbReason.Tag.ToString(), otbRemark.Text))
                        {
                            // The order is needed. C_PRCbLoadTaxTemp runs before
                            // W_PRCxAddModelCancelFullTax, which copies oW_Tax.oC_TaxHDAddr before
                            // laying the form's values over it. Only then does
                            // C_PRCbSaveTaxAddress save the resulting oW_TaxAddress.
                            oW_Tax.C_PRCbLoadTaxTemp();

                            //เพิ่มข้อมูลลงตาราง Model
                            W_PRCxAddModelCancelFullTax();

                            // Insert ลง TPSTTaxAddress
                            if (!oW_Tax.C_PRCbSaveTaxAddress(oW_TaxAddress))
                            {
                                // Putting the status back through tStaRestore ("01" or "04")
                                // returns the old document to "1" or "4" before the message is
                                // shown.
                                W_PRCbUpdateTaxHD(tW_DocNo, tStaRestore);
                                oW_SP.SP_SHWxMsg(string.Format(oW_Resource.GetString("tMsgNotComplete")));
                                return;
                            }

                            //อ้างอิงเอกสาร
                            cTax.C_DATxInsertHDDocRef(new cmlTPSTTaxHDDocRef()
                            {
                                FTBchCode = cVB.tVB_BchCode,
                                FTXshDocNo = tW_GenDocNo,
                                FTXshRefType = "1",
                                FTXshRefKey = tStaDocNo == "5" ? "ABBFULLTAX" : "FULLTAX",
                                FTXshRefDocNo = tW_DocNo
                            }, "TSTaxHD");

                            // มูฟข้อมูลจิง
                            if (!cTax.C_PRCbMoveDataTaxTable("TSTaxHD", tW_TbTaxHD, tW_GenDocNo))
                            {
                                // This runs after the reference row linking the new number back to
                                // tW_DocNo has been written. It moves the data from TSTaxHD into
                                // tW_TbTaxHD under the new number, and if that fails the old
                                // document's status is restored.
                                W_PRCbUpdateTaxHD(tW_DocNo, tStaRestore);
                                oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgApproveFail"));
                                return;
                            }
                            // Emptying tStaRestore means a later exception no longer reverts the
                            // status. The same two change entries, 90 and 121, are then queued
                            // first for the old number and then for the new one, and each pair is
                            // followed by an upload sync called with false.
                            tStaRestore = "";
                            tStaDocNo = "4";
                            cSale.C_PRCxAdd2TmpLogChg(90, tW_DocNo);
                            cSale.C_PRCxAdd2TmpLogChg(121, tW_DocNo);
                            new cSyncData().C_PRCxSyncUld(false);
                            cSale.C_PRCxAdd2TmpLogChg(90, tW_GenDocNo);
                            cSale.C_PRCxAdd2TmpLogChg(121, tW_GenDocNo);
                            new cSyncData().C_PRCxSyncUld(false);

                            // cVB.tVB_StaDoc = "4" together with DialogResult Yes reports success
                            // to the caller. On a form shown with ShowDialog, setting DialogResult
                            // also closes it.
                            cVB.tVB_StaDoc = tStaDocNo;
                            DialogResult = System.Windows.Forms.DialogResult.Yes;
                        }
                        else
                        {
                            W_PRCbUpdateTaxHD(tW_DocNo, tStaRestore);
                            oW_SP.SP_SHWxMsg(string.Format(oW_Resource.GetString("tMsgNotComplete")));
                            return;
                        }
                    }
                    else
                    {
                        oW_SP.SP_SHWxMsg(string.Format(oW_Resource.GetString("tMsgNotComplete")));
                        return;
                    }
                }
                else
                {
                    oW_SP.SP_SHWxMsg(string.Format(oW_Resource.GetString("tMsgNotComplete")));
                }

            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "ocmAccept_Click : " + oEx.Message, true);
                // Reverts only inside the window where the status was changed and the final move
                // had not yet succeeded. An exception before the status update leaves the document
                // as it was.
                if (!string.IsNullOrEmpty(tStaRestore)) W_PRCbUpdateTaxHD(tW_DocNo, tStaRestore);
            }
        }

        /// <summary>
        /// Province lookups need an open shift, meaning a non-empty cVB.tVB_ShfCode. After OK, the
        /// code goes to Tag and the name to Text. Mode 3 then empties district and subdistrict,
        /// since they belonged to the previous province.
        /// </summary>
        private void ocmSchPvt_Click(object sender, EventArgs e)
        {
            try
            {
                wSearch2Column poPrv;
                oW_SP = new cSP();

                if (cVB.tVB_ShfCode == "")
                {
                    oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgClosedShift"), 3);
                    return;
                }
                poPrv = new wSearch2Column("TCNMProvince", "");
                poPrv.ShowDialog();

                if (poPrv.DialogResult == DialogResult.OK)
                {
                    otbAddV1PvnCode.Tag = poPrv.oW_DataSearch.tCode;
                    otbAddV1PvnCode.Text = poPrv.oW_DataSearch.tName;
                    W_CHKxObjectControl(3);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "ocmSchPvt_Click : " + oEx.Message, true);
            }
        }

        private void ocmSchDis_Click(object sender, EventArgs e)
        {
            try
            {
                wSearch2Column poDst;
                oW_SP = new cSP();

                if (cVB.tVB_ShfCode == "")
                {
                    oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgClosedShift"), 3);
                    return;
                }
                // A district can be searched only after a province has been picked. The province
                // Tag is the lookup's filter argument, and mode 4 then empties the subdistrict
                // under the previous district.
                if (otbAddV1PvnCode.Text == "")
                {
                    return;
                }
                poDst = new wSearch2Column("TCNMDistrict", otbAddV1PvnCode.Tag.ToString());
                poDst.ShowDialog();

                if (poDst.DialogResult == DialogResult.OK)
                {
                    otbAddV1DstCode.Tag = poDst.oW_DataSearch.tCode;
                    otbAddV1DstCode.Text = poDst.oW_DataSearch.tName;
                    W_CHKxObjectControl(4);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "ocmSchDis_Click : " + oEx.Message, true);
            }
        }

        private void ocmSchSDis_Click(object sender, EventArgs e)
        {
            try
            {
                wSearch2Column poSDst;
                oW_SP = new cSP();

                if (cVB.tVB_ShfCode == "")
                {
                    oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgClosedShift"), 3);
                    return;
                }
                // The subdistrict lookup is filtered by the district Tag. Nothing sits below it in
                // the cascade, so no fields are cleared after a pick.
                if (otbAddV1DstCode.Text == "")
                {
                    return;
                }
                poSDst = new wSearch2Column("TCNMSubDistrict", otbAddV1DstCode.Tag.ToString());
                poSDst.ShowDialog();

                if (poSDst.DialogResult == DialogResult.OK)
                {
                    otbAddV1SubDist.Tag = poSDst.oW_DataSearch.tCode;
                    otbAddV1SubDist.Text = poSDst.oW_DataSearch.tName;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "ocmSchSDis_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Reads FTXshStaDoc for ptDocNo, limited to cVB.tVB_AgnCode, from tW_TbTaxHD. Exactly one
        /// row returns its value. No row, several rows or an exception return "". ocmAccept_Click
        /// uses it to decide whether to continue, and W_PRCbUpdateTaxHD uses it to confirm each
        /// write.
        /// </summary>
        private string W_CHKtStaDocNo(string ptDocNo)
        {
            StringBuilder otbSQL;
            DataTable dtTbl;

            try
            {
                otbSQL = new StringBuilder();
                cDatabase odbDatabase = new cDatabase();
                dtTbl = new DataTable();

                otbSQL.Clear();
                otbSQL.AppendLine("SELECT FTXshStaDoc");
                otbSQL.AppendLine($"FROM {tW_TbTaxHD}");
                otbSQL.AppendLine($"WHERE FTXshDocNo = '{W_PRCtSqlText(ptDocNo)}'");
                otbSQL.AppendLine($"AND FTAgnCode = '{W_PRCtSqlText(cVB.tVB_AgnCode)}'");
                dtTbl = odbDatabase.C_GEToDataQuery(otbSQL.ToString());

                if (dtTbl.Rows.Count == 1)
                {
                    return dtTbl.Rows[0]["FTXshStaDoc"].ToString();
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_CHKxStaDocNo : " + oEx.Message, true);
            }
            finally
            {
                otbSQL = null;
                dtTbl = null;
            }

            return "";
        }

        /// <summary>
        /// Returns true only when exactly one TPSTTaxHDAddress row exists for ptDocNo.
        /// W_PRCbInsertTaxHDAddrEditNew uses it to confirm that its copy produced one row.
        /// </summary>
        private bool W_CHKbInsertTaxAddress(string ptDocNo)
        {
            StringBuilder otbSQL;

            try
            {
                otbSQL = new StringBuilder();
                cDatabase odbDatabase = new cDatabase();
                DataTable dtTbl = new DataTable();

                otbSQL.Clear();
                otbSQL.AppendLine("SELECT FTXshDocNo");
                otbSQL.AppendLine("FROM TPSTTaxHDAddress ");
                otbSQL.AppendLine($"WHERE FTXshDocNo = '{W_PRCtSqlText(ptDocNo)}'");
                dtTbl = odbDatabase.C_GEToDataQuery(otbSQL.ToString());

                if (dtTbl.Rows.Count == 1)
                {
                    return true;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_CHKxStaDocNo : " + oEx.Message, true);
            }
            finally
            {
                otbSQL = null;
            }

            return false;
        }

        /// <summary>
        /// Maps the current status to the cancelled status and verifies the result by re-reading
        /// it: "1" becomes "5", "4", "3" and "5" become "3", "01" puts back "1" and "04" puts back "4". Any other
        /// input returns false without writing.
        /// </summary>
        private bool W_PRCbUpdateTaxHD(string ptDocNo, string ptStaDocNo)
        {
            StringBuilder otbSQL;
            cDatabase odbDatabase;

            try
            {
                otbSQL = new StringBuilder();
                odbDatabase = new cDatabase();

                switch (ptStaDocNo)
                {
                    case "1":
                        {
                            otbSQL.Clear();
                            // The reason code written here comes from otbReason.Tag, so a reason
                            // must be picked before this runs. The restore cases "01" and "04"
                            // leave FTRsnCode untouched.
                            otbSQL.AppendLine($"UPDATE TPSTTaxHD SET FTXshStaDoc = '5'," +
                                              $"FTRsnCode = '{W_PRCtSqlText(otbReason.Tag.SP_PRCtParseString(""))}' WHERE FTXshDocNo = '{W_PRCtSqlText(ptDocNo)}' ");
                            odbDatabase.C_SETxDataQuery(otbSQL.ToString(), cVB.nVB_CmdTimeout);

                            // Success is judged by reading the status back, not by the write call.
                            // If the re-read does not match, the code falls through to return
                            // false.
                            if (W_CHKtStaDocNo(ptDocNo) == "5")
                            {
                                return true;
                            }
                        }
                        break;
                    case "4":
                        {
                            otbSQL.Clear();
                            otbSQL.AppendLine($"UPDATE TPSTTaxHD SET FTXshStaDoc = '3'," +
                                              $"FTRsnCode = '{W_PRCtSqlText(otbReason.Tag.SP_PRCtParseString(""))}' WHERE FTXshDocNo = '{W_PRCtSqlText(ptDocNo)}' ");
                            odbDatabase.C_SETxDataQuery(otbSQL.ToString(), cVB.nVB_CmdTimeout);

                            if (W_CHKtStaDocNo(ptDocNo) == "3")
                            {
                                return true;
                            }
                        }
                        break;
                    case "3":
                    case "5":
                        {

                            otbSQL.Clear();
                            otbSQL.AppendLine($"UPDATE TPSTTaxHD SET FTXshStaDoc = '3'," +
                                              $"FTRsnCode = '{W_PRCtSqlText(otbReason.Tag.SP_PRCtParseString(""))}' WHERE FTXshDocNo = '{W_PRCtSqlText(ptDocNo)}' ");
                            odbDatabase.C_SETxDataQuery(otbSQL.ToString(), cVB.nVB_CmdTimeout);

                            if (W_CHKtStaDocNo(ptDocNo) == "3")
                            {
                                return true;
                            }
                        }
                        break;
                    case "01":
                        {
                            otbSQL.Clear();
                            otbSQL.AppendLine($"UPDATE TPSTTaxHD SET FTXshStaDoc = '1' WHERE FTXshDocNo = '{W_PRCtSqlText(ptDocNo)}'");
                            odbDatabase.C_SETxDataQuery(otbSQL.ToString(), cVB.nVB_CmdTimeout);

                            if (W_CHKtStaDocNo(ptDocNo) == "1")
                            {
                                return true;
                            }
                        }
                        break;
                    case "04":
                        {
                            otbSQL.Clear();
                            otbSQL.AppendLine("UPDATE TPSTTaxHD SET FTXshStaDoc = '4' WHERE FTXshDocNo = @ptDocNo");
                            // This case binds the document number as @ptDocNo. The anonymous
                            // object's property takes its name from the parameter ptDocNo, and
                            // that name has to match the placeholder.
                            odbDatabase.C_SETnDataQueryPrm(otbSQL.ToString(), new { ptDocNo }, cVB.nVB_CmdTimeout);

                            if (W_CHKtStaDocNo(ptDocNo) == "4")
                            {
                                return true;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_PRCbUpdateTaxHD : " + oEx.Message, true);
            }
            finally
            {
                otbSQL = null;
                odbDatabase = null;
            }

            return false;
        }

        /// <summary>
        /// Deletes the header rows in tW_TbTaxHD for the given number. The address and customer
        /// copy helpers call it to remove the header copied by W_PRCbInsertTaxHDEditNew when their
        /// own step fails.
        /// </summary>
        private void W_PRCxDeleteTaxHD(string ptGenDocNo)
        {
            StringBuilder otbSQL;
            cDatabase odbDatabase;

            try
            {
                otbSQL = new StringBuilder();
                odbDatabase = new cDatabase();

                otbSQL.Clear();
                otbSQL.AppendLine("DELETE " + tW_TbTaxHD + " WHERE FTXshDocNo = '" + W_PRCtSqlText(ptGenDocNo) + "'");
                odbDatabase.C_SETxDataQuery(otbSQL.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_PRCxDeleteTaxHD : " + oEx.Message, true);
            }
            finally
            {
                otbSQL = null;
                odbDatabase = null;
            }
        }

        /// <summary>
        /// Deletes the address rows for the given number. W_PRCbInsertTaxHDAddrEditNew calls it
        /// first so its insert-select cannot add a second row, and W_PRCbInsertTaxHDCstEditNew
        /// calls it while undoing.
        /// </summary>
        private void W_PRCxDeleteTaxHDAddr(string ptGenDocNo)
        {
            StringBuilder otbSQL;
            cDatabase odbDatabase;

            try
            {
                otbSQL = new StringBuilder();
                odbDatabase = new cDatabase();

                otbSQL.Clear();
                otbSQL.AppendLine($"DELETE {tW_TbTaxHDAddress} WHERE FTXshDocNo = '{W_PRCtSqlText(ptGenDocNo)}'");
                odbDatabase.C_SETxDataQuery(otbSQL.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_PRCxDeleteTaxHDAddr : " + oEx.Message, true);
            }
            finally
            {
                otbSQL = null;
                odbDatabase = null;
            }
        }

        /// <summary>
        /// Deletes the customer rows for the given number. W_PRCbInsertTaxHDCstEditNew calls it
        /// first so the copy leaves exactly one row for its check to find.
        /// </summary>
        private void W_PRCxDeleteTaxHDCst(string ptGenDocNo)
        {
            StringBuilder otbSQL;
            cDatabase odbDatabase;

            try
            {
                otbSQL = new StringBuilder();
                odbDatabase = new cDatabase();

                otbSQL.Clear();
                otbSQL.AppendLine($"DELETE {tW_TbTaxHDCst} WHERE FTXshDocNo = '{W_PRCtSqlText(ptGenDocNo)}'");
                odbDatabase.C_SETxDataQuery(otbSQL.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_PRCxDeleteTaxHDCst : " + oEx.Message, true);
            }
            finally
            {
                otbSQL = null;
                odbDatabase = null;
            }
        }

        /// <summary>
        /// Deletes file-object rows whose FTFleRefID1 is the given number and whose FTFleRefID2 is
        /// the current cVB.tVB_BchCode.
        /// </summary>
        private void W_PRCxDeleteTaxFleObj(string ptGenDocNo)
        {
            StringBuilder otbSQL;
            cDatabase odbDatabase;

            try
            {
                otbSQL = new StringBuilder();
                odbDatabase = new cDatabase();

                otbSQL.Clear();
                otbSQL.AppendLine($"DELETE {tW_TbTaxHDFleObj} WHERE FTFleRefID1 = '{W_PRCtSqlText(ptGenDocNo)}' AND FTFleRefID2 = '{W_PRCtSqlText(cVB.tVB_BchCode)}'");
                odbDatabase.C_SETxDataQuery(otbSQL.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_PRCxDeleteTaxFleObj : " + oEx.Message, true);
            }
            finally
            {
                otbSQL = null;
                odbDatabase = null;
            }
        }

        /// <summary>
        /// Copies the header of tW_DocNo at the current branch into a new row numbered tW_GenDocNo.
        /// The new row gets status '4', the source number in FTXshRefInt, the current time in
        /// FDLastUpdOn and the picked reason code. ptStaDocNo chooses which source row is read. "5"
        /// reads the row with status '5' and also writes the source number into FTXshRefAE. "3" and
        /// "4" both read status '3' and keep FTXshRefAE. Any other value returns false without
        /// writing.
        /// </summary>
        private bool W_PRCbInsertTaxHDEditNew(string ptDocNo, string ptStaDocNo)
        {
            try
            {
                StringBuilder otbSQL = new StringBuilder();
                cDatabase odbDatabase = new cDatabase();

                switch (ptStaDocNo)
                {
                    case "5":
                        {
                            otbSQL.Clear();
                            otbSQL.AppendLine("INSERT INTO " + tW_TbTaxHD);
                            otbSQL.AppendLine("(");
                            otbSQL.AppendLine("FTBchCode, FTXshDocNo, FTShpCode, FNXshDocType, FDXshDocDate");             //1
                            otbSQL.AppendLine(", FTXshCshOrCrd, FTXshVATInOrEx, FTDptCode, FTWahCode, FTPosCode");         //2
                            otbSQL.AppendLine(", FTShfCode, FNSdtSeqNo, FTUsrCode, FTSpnCode, FTXshApvCode");              //3
                            otbSQL.AppendLine(", FTCstCode, FTXshDocVatFull, FTXshRefExt, FDXshRefExtDate, FTXshRefInt");  //4
                            otbSQL.AppendLine(", FDXshRefIntDate, FTXshRefAE, FNXshDocPrint, FTRteCode, FCXshRteFac");      //5
                            otbSQL.AppendLine(", FCXshTotal, FCXshTotalNV, FCXshTotalNoDis, FCXshTotalB4DisChgV, FCXshTotalB4DisChgNV");  //6
                            otbSQL.AppendLine(", FTXshDisChgTxt, FCXshDis, FCXshChg, FCXshTotalAfDisChgV, FCXshTotalAfDisChgNV");          //7
                            otbSQL.AppendLine(", FCXshRefAEAmt, FCXshAmtV, FCXshAmtNV, FCXshVat, FCXshVatable");           //8
                            otbSQL.AppendLine(", FTXshWpCode, FCXshWpTax, FCXshGrand, FCXshRnd, FTXshGndText");            //9
                            otbSQL.AppendLine(", FCXshPaid, FCXshLeft, FTXshRmk, FTXshStaRefund, FTXshStaDoc");            //10
                            otbSQL.AppendLine(", FTXshStaApv, FTXshStaPrcStk, FTXshStaPaid, FNXshStaDocAct, FNXshStaRef"); //11
                            otbSQL.AppendLine(", FTXshRefTax, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy");          //12
                            otbSQL.AppendLine(", FTXshStaETax, FTRsnCode, FCXshLeftCN, FCXshLeftDN, FTXshETaxStatus");     //13
                            otbSQL.AppendLine(")");
                            otbSQL.AppendLine("SELECT DISTINCT");
                            otbSQL.AppendLine("FTBchCode,'" + W_PRCtSqlText(tW_GenDocNo) + "' AS FTXshDocNo, FTShpCode, FNXshDocType, FDXshDocDate");    //1
                            otbSQL.AppendLine(", FTXshCshOrCrd, FTXshVATInOrEx, FTDptCode, FTWahCode, FTPosCode");          //2
                            otbSQL.AppendLine(", FTShfCode, FNSdtSeqNo, FTUsrCode, FTSpnCode, FTXshApvCode");              //3
                            otbSQL.AppendLine(", FTCstCode, FTXshDocVatFull, FTXshRefExt, FDXshRefExtDate,'" + W_PRCtSqlText(tW_DocNo) + "' AS FTXshRefInt"); //4
                            otbSQL.AppendLine(", FDXshRefIntDate,'" + W_PRCtSqlText(tW_DocNo) + "' AS FTXshRefAE, FNXshDocPrint, FTRteCode, FCXshRteFac"); //5
                            otbSQL.AppendLine(" , FCXshTotal, FCXshTotalNV, FCXshTotalNoDis, FCXshTotalB4DisChgV, FCXshTotalB4DisChgNV"); //6
                            otbSQL.AppendLine(", FTXshDisChgTxt, FCXshDis, FCXshChg, FCXshTotalAfDisChgV, FCXshTotalAfDisChgNV"); //7
                            otbSQL.AppendLine(" , FCXshRefAEAmt, FCXshAmtV, FCXshAmtNV, FCXshVat, FCXshVatable");          //8
                            otbSQL.AppendLine(", FTXshWpCode, FCXshWpTax, FCXshGrand, FCXshRnd, FTXshGndText");            //9
                            otbSQL.AppendLine(", FCXshPaid, FCXshLeft, FTXshRmk, FTXshStaRefund," + "'" + "4" + "'" + " AS FTXshStaDoc"); //10
                            otbSQL.AppendLine(", FTXshStaApv, FTXshStaPrcStk, FTXshStaPaid, FNXshStaDocAct, FNXshStaRef"); //11
                            // The en-US culture fixes the Gregorian calendar and ASCII digits
                            // whatever the machine's culture is. The default W_GETtFmInsDateTime
                            // format then gives a four-digit year, two-digit month and day, and a
                            // 24-hour time.
                            otbSQL.AppendLine(" , FTXshRefTax, '" + DateTime.Now.ToString(W_GETtFmInsDateTime(), new System.Globalization.CultureInfo("en-US")) + "'" + "  AS FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy");  //12
                            otbSQL.AppendLine(" , FTXshStaETax," + "'" + W_PRCtSqlText(otbReason.Tag) + "'" + " AS FTRsnCode, FCXshLeftCN, FCXshLeftDN, FTXshETaxStatus");  //13
                            otbSQL.AppendLine("FROM " + tW_TbTaxHD);
                            otbSQL.AppendLine("WHERE");
                            otbSQL.AppendLine("FTBchCode = '" + W_PRCtSqlText(cVB.tVB_BchCode) + "' AND");
                            otbSQL.AppendLine("FTXshDocNo = '" + W_PRCtSqlText(tW_DocNo) + "' AND");
                            otbSQL.AppendLine("FTXshStaDoc = " + "'" + "5" + "'");
                            odbDatabase.C_SETxDataQuery(otbSQL.ToString(), cVB.nVB_CmdTimeout);

                            // Success means the new number reads back as status "4". Otherwise the
                            // source document is reset with "01", which sets its status to "1",
                            // and false is returned.
                            if (W_CHKtStaDocNo(tW_GenDocNo) != "4")
                            {
                                W_PRCbUpdateTaxHD(ptDocNo, "01");
                                oW_SP.SP_SHWxMsg(string.Format(oW_Resource.GetString("tMsgNotComplete")));
                                return false;
                            }
                            else
                            {
                                return true;
                            }
                        }
                    case "3":
                        {
                            otbSQL.Clear();
                            otbSQL.AppendLine("INSERT INTO " + tW_TbTaxHD);
                            otbSQL.AppendLine("(");
                            otbSQL.AppendLine("FTBchCode, FTXshDocNo, FTShpCode, FNXshDocType, FDXshDocDate");             //1
                            otbSQL.AppendLine(", FTXshCshOrCrd, FTXshVATInOrEx, FTDptCode, FTWahCode, FTPosCode");         //2
                            otbSQL.AppendLine(", FTShfCode, FNSdtSeqNo, FTUsrCode, FTSpnCode, FTXshApvCode");              //3
                            otbSQL.AppendLine(", FTCstCode, FTXshDocVatFull, FTXshRefExt, FDXshRefExtDate, FTXshRefInt");  //4
                            otbSQL.AppendLine(", FDXshRefIntDate, FTXshRefAE, FNXshDocPrint, FTRteCode, FCXshRteFac");      //5
                            otbSQL.AppendLine(", FCXshTotal, FCXshTotalNV, FCXshTotalNoDis, FCXshTotalB4DisChgV, FCXshTotalB4DisChgNV"); //6
                            otbSQL.AppendLine(", FTXshDisChgTxt, FCXshDis, FCXshChg, FCXshTotalAfDisChgV, FCXshTotalAfDisChgNV");   //7
                            otbSQL.AppendLine(", FCXshRefAEAmt, FCXshAmtV, FCXshAmtNV, FCXshVat, FCXshVatable");           //8
                            otbSQL.AppendLine(", FTXshWpCode, FCXshWpTax, FCXshGrand, FCXshRnd, FTXshGndText");            //9
                            otbSQL.AppendLine(", FCXshPaid, FCXshLeft, FTXshRmk, FTXshStaRefund, FTXshStaDoc");            //10
                            otbSQL.AppendLine(", FTXshStaApv, FTXshStaPrcStk, FTXshStaPaid, FNXshStaDocAct, FNXshStaRef"); //11
                            otbSQL.AppendLine(", FTXshRefTax, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy");          //12
                            otbSQL.AppendLine(", FTXshStaETax, FTRsnCode, FCXshLeftCN, FCXshLeftDN, FTXshETaxStatus");     //13
                            otbSQL.AppendLine(")");
                            otbSQL.AppendLine("SELECT DISTINCT");
                            otbSQL.AppendLine("FTBchCode,'" + W_PRCtSqlText(tW_GenDocNo) + "' AS FTXshDocNo, FTShpCode, FNXshDocType, FDXshDocDate"); //1
                            otbSQL.AppendLine(", FTXshCshOrCrd, FTXshVATInOrEx, FTDptCode, FTWahCode, FTPosCode");          //2
                            otbSQL.AppendLine(", FTShfCode, FNSdtSeqNo, FTUsrCode, FTSpnCode, FTXshApvCode");              //3
                            otbSQL.AppendLine(", FTCstCode, FTXshDocVatFull, FTXshRefExt, FDXshRefExtDate,'" + W_PRCtSqlText(tW_DocNo) + "' AS FTXshRefInt"); //4
                            otbSQL.AppendLine(", FDXshRefIntDate,FTXshRefAE, FNXshDocPrint, FTRteCode, FCXshRteFac");      //5
                            otbSQL.AppendLine(" , FCXshTotal, FCXshTotalNV, FCXshTotalNoDis, FCXshTotalB4DisChgV, FCXshTotalB4DisChgNV"); //6
                            otbSQL.AppendLine(", FTXshDisChgTxt, FCXshDis, FCXshChg, FCXshTotalAfDisChgV, FCXshTotalAfDisChgNV");  //7
                            otbSQL.AppendLine(" , FCXshRefAEAmt, FCXshAmtV, FCXshAmtNV, FCXshVat, FCXshVatable");          //8
                            otbSQL.AppendLine(", FTXshWpCode, FCXshWpTax, FCXshGrand, FCXshRnd, FTXshGndText");            //9
                            otbSQL.AppendLine(", FCXshPaid, FCXshLeft, FTXshRmk, FTXshStaRefund," + "'" + "4" + "'" + " AS FTXshStaDoc"); //10
                            otbSQL.AppendLine(", FTXshStaApv, FTXshStaPrcStk, FTXshStaPaid, FNXshStaDocAct, FNXshStaRef"); //11
                            otbSQL.AppendLine(" , FTXshRefTax, '" + DateTime.Now.ToString(W_GETtFmInsDateTime(), new System.Globalization.CultureInfo("en-US")) + "'" + " AS FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy"); //12
                            otbSQL.AppendLine(" , FTXshStaETax," + "'" + W_PRCtSqlText(otbReason.Tag) + "'" + " AS FTRsnCode, FCXshLeftCN, FCXshLeftDN, FTXshETaxStatus");  //13
                            otbSQL.AppendLine("FROM " + tW_TbTaxHD);
                            otbSQL.AppendLine("WHERE");
                            otbSQL.AppendLine("FTBchCode = '" + W_PRCtSqlText(cVB.tVB_BchCode) + "' AND");
                            otbSQL.AppendLine("FTXshDocNo = '" + W_PRCtSqlText(tW_DocNo) + "' AND");
                            otbSQL.AppendLine("FTXshStaDoc = " + "'" + "3" + "'");
                            odbDatabase.C_SETxDataQuery(otbSQL.ToString(), cVB.nVB_CmdTimeout);

                            if (W_CHKtStaDocNo(tW_GenDocNo) != "4")
                            {
                                W_PRCbUpdateTaxHD(ptDocNo, "01");
                                oW_SP.SP_SHWxMsg(string.Format(oW_Resource.GetString("tMsgNotComplete")));
                                return false;
                            }
                            else
                            {
                                return true;
                            }
                        }
                    // Case "4" builds the same statement as case "3", reading the source row with
                    // status '3'.
                    case "4":
                        {
                            otbSQL.Clear();
                            otbSQL.AppendLine("INSERT INTO " + tW_TbTaxHD);
                            otbSQL.AppendLine("(");
                            otbSQL.AppendLine("FTBchCode, FTXshDocNo, FTShpCode, FNXshDocType, FDXshDocDate");             //1
                            otbSQL.AppendLine(", FTXshCshOrCrd, FTXshVATInOrEx, FTDptCode, FTWahCode, FTPosCode");         //2
                            otbSQL.AppendLine(", FTShfCode, FNSdtSeqNo, FTUsrCode, FTSpnCode, FTXshApvCode");              //3
                            otbSQL.AppendLine(", FTCstCode, FTXshDocVatFull, FTXshRefExt, FDXshRefExtDate, FTXshRefInt");  //4
                            otbSQL.AppendLine(", FDXshRefIntDate, FTXshRefAE, FNXshDocPrint, FTRteCode, FCXshRteFac");      //5
                            otbSQL.AppendLine(", FCXshTotal, FCXshTotalNV, FCXshTotalNoDis, FCXshTotalB4DisChgV, FCXshTotalB4DisChgNV"); //6
                            otbSQL.AppendLine(", FTXshDisChgTxt, FCXshDis, FCXshChg, FCXshTotalAfDisChgV, FCXshTotalAfDisChgNV");   //7
                            otbSQL.AppendLine(", FCXshRefAEAmt, FCXshAmtV, FCXshAmtNV, FCXshVat, FCXshVatable");           //8
                            otbSQL.AppendLine(", FTXshWpCode, FCXshWpTax, FCXshGrand, FCXshRnd, FTXshGndText");            //9
                            otbSQL.AppendLine(", FCXshPaid, FCXshLeft, FTXshRmk, FTXshStaRefund, FTXshStaDoc");            //10
                            otbSQL.AppendLine(", FTXshStaApv, FTXshStaPrcStk, FTXshStaPaid, FNXshStaDocAct, FNXshStaRef"); //11
                            otbSQL.AppendLine(", FTXshRefTax, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy");          //12
                            otbSQL.AppendLine(", FTXshStaETax, FTRsnCode, FCXshLeftCN, FCXshLeftDN, FTXshETaxStatus");     //13
                            otbSQL.AppendLine(")");
                            otbSQL.AppendLine("SELECT DISTINCT");
                            otbSQL.AppendLine("FTBchCode,'" + W_PRCtSqlText(tW_GenDocNo) + "' AS FTXshDocNo, FTShpCode, FNXshDocType, FDXshDocDate"); //1
                            otbSQL.AppendLine(", FTXshCshOrCrd, FTXshVATInOrEx, FTDptCode, FTWahCode, FTPosCode");          //2
                            otbSQL.AppendLine(", FTShfCode, FNSdtSeqNo, FTUsrCode, FTSpnCode, FTXshApvCode");              //3
                            otbSQL.AppendLine(", FTCstCode, FTXshDocVatFull, FTXshRefExt, FDXshRefExtDate,'" + W_PRCtSqlText(tW_DocNo) + "' AS FTXshRefInt"); //4
                            otbSQL.AppendLine(", FDXshRefIntDate,FTXshRefAE, FNXshDocPrint, FTRteCode, FCXshRteFac");      //5
                            otbSQL.AppendLine(" , FCXshTotal, FCXshTotalNV, FCXshTotalNoDis, FCXshTotalB4DisChgV, FCXshTotalB4DisChgNV"); //6
                            otbSQL.AppendLine(", FTXshDisChgTxt, FCXshDis, FCXshChg, FCXshTotalAfDisChgV, FCXshTotalAfDisChgNV");  //7
                            otbSQL.AppendLine(" , FCXshRefAEAmt, FCXshAmtV, FCXshAmtNV, FCXshVat, FCXshVatable");          //8
                            otbSQL.AppendLine(", FTXshWpCode, FCXshWpTax, FCXshGrand, FCXshRnd, FTXshGndText");            //9
                            otbSQL.AppendLine(", FCXshPaid, FCXshLeft, FTXshRmk, FTXshStaRefund," + "'" + "4" + "'" + " AS FTXshStaDoc"); //10
                            otbSQL.AppendLine(", FTXshStaApv, FTXshStaPrcStk, FTXshStaPaid, FNXshStaDocAct, FNXshStaRef"); //11
                            otbSQL.AppendLine(" , FTXshRefTax, '" + DateTime.Now.ToString(W_GETtFmInsDateTime(), new System.Globalization.CultureInfo("en-US")) + "'" + " AS FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy"); //12
                            otbSQL.AppendLine(" , FTXshStaETax," + "'" + W_PRCtSqlText(otbReason.Tag) + "'" + " AS FTRsnCode, FCXshLeftCN, FCXshLeftDN, FTXshETaxStatus");  //13
                            otbSQL.AppendLine("FROM " + tW_TbTaxHD);
                            otbSQL.AppendLine("WHERE");
                            otbSQL.AppendLine("FTBchCode = '" + W_PRCtSqlText(cVB.tVB_BchCode) + "' AND");
                            otbSQL.AppendLine("FTXshDocNo = '" + W_PRCtSqlText(tW_DocNo) + "' AND");
                            otbSQL.AppendLine("FTXshStaDoc = " + "'" + "3" + "'");
                            odbDatabase.C_SETxDataQuery(otbSQL.ToString(), cVB.nVB_CmdTimeout);

                            if (W_CHKtStaDocNo(tW_GenDocNo) != "4")
                            {
                                W_PRCbUpdateTaxHD(ptDocNo, "01");
                                oW_SP.SP_SHWxMsg(string.Format(oW_Resource.GetString("tMsgNotComplete")));
                                return false;
                            }
                            else
                            {
                                return true;
                            }
                        }
                    default:
                        break;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_PRCbInsertTaxHDEditNew : " + oEx.Message, true);
            }

            return false;
        }

        /// <summary>
        /// Acts only for status "4". It deletes any address rows under tW_GenDocNo, then copies the
        /// source address row while replacing the V1 and V2 fields with the form's values.
        /// Province, district and subdistrict go in as codes from the Tags. Tax number, name,
        /// contact and business flags are copied unchanged from the source row.
        /// </summary>
        private bool W_PRCbInsertTaxHDAddrEditNew(string ptDocNo, string ptStaDocNo)
        {
            try
            {
                StringBuilder otbSQL = new StringBuilder();
                cDatabase odbDatabase = new cDatabase();

                switch (ptStaDocNo)
                {
                    //ขายฟอร์มเต็ม
                    case "4":
                        {
                            W_PRCxDeleteTaxHDAddr(tW_GenDocNo);

                            otbSQL.Clear();
                            otbSQL.AppendLine("INSERT INTO TPSTTaxHDAddress");
                            otbSQL.AppendLine("(");
                            otbSQL.AppendLine("FTBchCode, FTXshDocNo, FTAddTaxNo, FTAddName, FTAddRmk");                      //1
                            otbSQL.AppendLine(", FTAddCountry, FTAreCode, FTZneCode, FTAddVersion, FTAddV1No");               //2
                            otbSQL.AppendLine(", FTAddV1Soi, FTAddV1Village, FTAddV1Road, FTAddV1SubDist, FTAddV1DstCode");   //3
                            otbSQL.AppendLine(", FTAddV1PvnCode, FTAddV1PostCode, FTAddV2Desc1, FTAddV2Desc2, FTAddWebsite"); //4
                            otbSQL.AppendLine(", FTAddLongitude, FTAddLatitude, FTAddStaBusiness, FTAddStaHQ, FTAddStaBchCode"); //5
                            otbSQL.AppendLine(", FTAddTel, FTAddFax, FTAddRefNo, FDLastUpdOn, FTLastUpdBy");               //6
                            otbSQL.AppendLine(", FDCreateOn, FTCreateBy");
                            otbSQL.AppendLine(")");
                            otbSQL.AppendLine("SELECT DISTINCT");
                            otbSQL.AppendLine("FTBchCode," + "'" + W_PRCtSqlText(tW_GenDocNo) + "'" + " AS FTXshDocNo, FTAddTaxNo, FTAddName, FTAddRmk"); //1
                            otbSQL.AppendLine(", FTAddCountry, FTAreCode, FTZneCode, FTAddVersion, '" + W_PRCtSqlText(otbAddV1No.Text) + "' AS FTAddV1No"); //3
                            otbSQL.AppendLine(", '" + W_PRCtSqlText(otbAddV1Soi.Text) + "' AS FTAddV1Soi, '" + W_PRCtSqlText(otbAddV1Village.Text) + "' AS FTAddV1Village, '" + W_PRCtSqlText(otbAddV1Road.Text) + "' AS FTAddV1Road, '" + W_PRCtSqlText(otbAddV1SubDist.Tag.SP_PRCtParseString("")) + "' AS FTAddV1SubDist, '" + W_PRCtSqlText(otbAddV1DstCode.Tag) + "' AS FTAddV1DstCode"); //4
                            otbSQL.AppendLine(", '" + W_PRCtSqlText(otbAddV1PvnCode.Tag) + "' AS FTAddV1PvnCode, '" + W_PRCtSqlText(otbAddV1PostCode.Text) + "' AS FTAddV1PostCode, '" + W_PRCtSqlText(otbAddV2Address1.Text) + "' AS FTAddV2Desc1, '" + W_PRCtSqlText(otbAddV2Address2.Text) + "' AS FTAddV2Desc2, FTAddWebsite"); //6
                            otbSQL.AppendLine(", FTAddLongitude, FTAddLatitude, FTAddStaBusiness, FTAddStaHQ, FTAddStaBchCode"); //7
                            otbSQL.AppendLine(", FTAddTel, FTAddFax, FTAddRefNo, '" + DateTime.Now.ToString(W_GETtFmInsDateTime(), new System.Globalization.CultureInfo("en-US")) + "'" + " AS FDLastUpdOn, FTLastUpdBy"); //8
                            otbSQL.AppendLine(", FDCreateOn, FTCreateBy");
                            otbSQL.AppendLine("FROM TPSTTaxHDAddress");
                            otbSQL.AppendLine("WHERE FTXshDocNo = '" + W_PRCtSqlText(ptDocNo) + "'");
                            odbDatabase.C_SETxDataQuery(otbSQL.ToString(), cVB.nVB_CmdTimeout);

                            // If the copy did not produce exactly one row, it undoes in reverse
                            // order: the source status goes back through "01", then the header
                            // already copied under the new number is deleted.
                            if (!W_CHKbInsertTaxAddress(tW_GenDocNo))
                            {
                                W_PRCbUpdateTaxHD(ptDocNo, "01");
                                W_PRCxDeleteTaxHD(tW_GenDocNo);
                                oW_SP.SP_SHWxMsg(string.Format(oW_Resource.GetString("tMsgNotComplete")));
                                return false;
                            }
                            else
                            {
                                return true;
                            }
                        }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_PRCbInsertTaxHDEditNew : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// Finds the status-'4' document linked to ptDocNo through FTXshRefAE. If ptDocNo itself
        /// has status "5", it matches rows whose FTXshRefAE is ptDocNo. Otherwise it matches rows
        /// that share ptDocNo's own FTXshRefAE. Exactly one match returns that number, and anything
        /// else returns "".
        /// </summary>
        private string W_PRCtSearchTaxNoPresent(string ptDocNo, string ptStaDocNo)
        {
            StringBuilder otbSQL;
            DataTable dtTbl;

            try
            {
                otbSQL = new StringBuilder();
                cDatabase odbDatabase = new cDatabase();
                dtTbl = new DataTable();


                string tStaDocNo = W_CHKtStaDocNo(ptDocNo);
                otbSQL.Clear();
                if (tStaDocNo == "5")
                {
                    otbSQL.AppendLine("SELECT ISNULL(FTXshDocNo,'') AS FTXshDocNo");
                    otbSQL.AppendLine("FROM TPSTTaxHD");
                    otbSQL.AppendLine("WHERE ");
                    otbSQL.AppendLine("FTXshRefAE = '" + W_PRCtSqlText(ptDocNo) + "' AND FTXshStaDoc = '4'");
                }
                else
                {
                    otbSQL.AppendLine("SELECT ISNULL(FTXshDocNo,'') AS FTXshDocNo");
                    otbSQL.AppendLine("FROM " + tW_TbTaxHD);
                    otbSQL.AppendLine("WHERE ");
                    otbSQL.AppendLine("FTXshRefAE = (SELECT FTXshRefAE FROM TPSTTaxHD");
                    otbSQL.AppendLine($"WHERE FTXshDocNo = '{W_PRCtSqlText(ptDocNo)}') AND FTXshStaDoc = '{4}'");
                }
                dtTbl = odbDatabase.C_GEToDataQuery(otbSQL.ToString());

                if (dtTbl.Rows.Count == 1)
                {
                    return dtTbl.Rows[0]["FTXshDocNo"].ToString();
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_PRCtSearchTaxNoPresent : " + oEx.Message, true);
            }
            finally
            {
                otbSQL = null;
                dtTbl = null;
            }

            return "";
        }

        private void W_PRCxAddModelCancelFullTax()
        {
            try
            {
                // Both models are recreated on each call, so values from an earlier attempt do not
                // carry over.
                oW_CanCelFullTax = new cmlCancelFullTax();
                oW_TaxAddress = new cmlTCNMTaxAddress();

                if (oW_Tax.oC_TaxHDAddr == null)
                {
                    oW_Tax.oC_TaxHDAddr = new cmlTPSTTaxHDAddress();
                }
                // Every field is copied from oW_Tax.oC_TaxHDAddr first, with an empty record
                // standing in when it is null. Fields the form does not edit then keep those
                // values: remark, area, zone, version, website, coordinates, audit fields and
                // reference number.
                oW_TaxAddress.FTAddTaxNo = oW_Tax.oC_TaxHDAddr.FTAddTaxNo;
                oW_TaxAddress.FTAddName = oW_Tax.oC_TaxHDAddr.FTAddName;
                oW_TaxAddress.FTAddRmk = oW_Tax.oC_TaxHDAddr.FTAddRmk;
                oW_TaxAddress.FTAddCountry = oW_Tax.oC_TaxHDAddr.FTAddCountry;
                oW_TaxAddress.FTAreCode = oW_Tax.oC_TaxHDAddr.FTAreCode;
                oW_TaxAddress.FTZneCode = oW_Tax.oC_TaxHDAddr.FTZneCode;
                oW_TaxAddress.FTAddVersion = oW_Tax.oC_TaxHDAddr.FTAddVersion;
                oW_TaxAddress.FTAddV1No = oW_Tax.oC_TaxHDAddr.FTAddV1No;
                oW_TaxAddress.FTAddV1Soi = oW_Tax.oC_TaxHDAddr.FTAddV1Soi;
                oW_TaxAddress.FTAddV1Village = oW_Tax.oC_TaxHDAddr.FTAddV1Village;
                oW_TaxAddress.FTAddV1Road = oW_Tax.oC_TaxHDAddr.FTAddV1Road;
                oW_TaxAddress.FTAddV1SubDist = oW_Tax.oC_TaxHDAddr.FTAddV1SubDist;
                oW_TaxAddress.FTAddV1DstCode = oW_Tax.oC_TaxHDAddr.FTAddV1DstCode;
                oW_TaxAddress.FTAddV1PvnCode = oW_Tax.oC_TaxHDAddr.FTAddV1PvnCode;
                oW_TaxAddress.FTAddV1PostCode = oW_Tax.oC_TaxHDAddr.FTAddV1PostCode;
                oW_TaxAddress.FTAddV2Desc1 = oW_Tax.oC_TaxHDAddr.FTAddV2Desc1;
                oW_TaxAddress.FTAddV2Desc2 = oW_Tax.oC_TaxHDAddr.FTAddV2Desc2;
                oW_TaxAddress.FTAddWebsite = oW_Tax.oC_TaxHDAddr.FTAddWebsite;
                oW_TaxAddress.FTAddLongitude = oW_Tax.oC_TaxHDAddr.FTAddLongitude;
                oW_TaxAddress.FTAddLatitude = oW_Tax.oC_TaxHDAddr.FTAddLatitude;
                oW_TaxAddress.FTAddStaBusiness = oW_Tax.oC_TaxHDAddr.FTAddStaBusiness;
                oW_TaxAddress.FTAddStaHQ = oW_Tax.oC_TaxHDAddr.FTAddStaHQ;
                oW_TaxAddress.FTAddStaBchCode = oW_Tax.oC_TaxHDAddr.FTAddStaBchCode;
                oW_TaxAddress.FTAddTel = oW_Tax.oC_TaxHDAddr.FTAddTel;
                oW_TaxAddress.FTAddFax = oW_Tax.oC_TaxHDAddr.FTAddFax;
                oW_TaxAddress.FDLastUpdOn = oW_Tax.oC_TaxHDAddr.FDLastUpdOn;
                oW_TaxAddress.FTLastUpdBy = oW_Tax.oC_TaxHDAddr.FTLastUpdBy;
                oW_TaxAddress.FDCreateOn = oW_Tax.oC_TaxHDAddr.FDCreateOn;
                oW_TaxAddress.FTCreateBy = oW_Tax.oC_TaxHDAddr.FTCreateBy;
                oW_TaxAddress.FTAddRefNo = oW_Tax.oC_TaxHDAddr.FTAddRefNo;

                // The form's values are laid over the copy. Names come from the Text of the boxes,
                // and province, district and subdistrict codes from their Tags.
                oW_TaxAddress.FTAddName = otbTaxName.Text.SP_PRCtParseString("");
                oW_TaxAddress.FTAddTaxNo = otbTaxNo.Text.SP_PRCtParseString("");
                oW_TaxAddress.FTCstCode = otbCstName.Tag.SP_PRCtParseString("");
                // SelectedIndex + 1 is passed in, so index 0 becomes 1 and index 1 becomes 2. This
                // matches W_GETxDataTax, which reads a stored "2" back as index 1.
                oW_TaxAddress.FTAddStaBusiness = (ocbBsnType.SelectedIndex + 1).SP_PRCtParseString("1");
                oW_TaxAddress.FTAddStaHQ = (ocbStaHQ.SelectedIndex + 1).SP_PRCtParseString("1");
                oW_TaxAddress.FTAddStaBchCode = otbTaxBchCode.Text.SP_PRCtParseString("");
                oW_TaxAddress.FTAddTel = otbTaxTel.Text.SP_PRCtParseString("");
                oW_TaxAddress.FTAddFax = otbTaxFax.Text.SP_PRCtParseString("");
                oW_TaxAddress.FTAddV1No = otbAddV1No.Text.SP_PRCtParseString("");
                oW_TaxAddress.FTAddV1Village = otbAddV1Village.Text.SP_PRCtParseString("");
                oW_TaxAddress.FTAddV1Soi = otbAddV1Soi.Text.SP_PRCtParseString("");
                oW_TaxAddress.FTAddV1Road = otbAddV1Road.Text.SP_PRCtParseString("");
                oW_TaxAddress.FTAddV1PvnCode = otbAddV1PvnCode.Tag.SP_PRCtParseString("");
                oW_TaxAddress.FTAddV1DstCode = otbAddV1DstCode.Tag.SP_PRCtParseString("");
                oW_TaxAddress.FTAddV1SubDist = otbAddV1SubDist.Tag.SP_PRCtParseString("");
                oW_TaxAddress.FTAddV1PostCode = otbAddV1PostCode.Text.SP_PRCtParseString("");
                oW_TaxAddress.FTAddV2Desc1 = otbAddV2Address1.Text.SP_PRCtParseString("");
                oW_TaxAddress.FTAddV2Desc2 = otbAddV2Address2.Text.SP_PRCtParseString("");
                // The country comes from tW_CountryCode, not from the text box, so the "code:name"
                // display form is never saved.
                oW_TaxAddress.FTAddCountry = tW_CountryCode;
                oW_TaxAddress.FTAddPostCode = otbPostCode.Text.SP_PRCtParseString("");
                oW_TaxAddress.FTAddEmail = otbEmail.Text.SP_PRCtParseString("");


                // The second model is built from the form alone, with the new document number.
                // Unlike oW_TaxAddress, it carries both the codes and the display names for
                // province, district and subdistrict.
                oW_CanCelFullTax.FTRsnCode = otbReason.Tag.SP_PRCtParseString("");
                oW_CanCelFullTax.FTXshDocNo = tW_GenDocNo;
                oW_CanCelFullTax.FTAddName = otbTaxName.Text.SP_PRCtParseString("");
                oW_CanCelFullTax.FTAddTaxNo = otbTaxNo.Text.SP_PRCtParseString("");
                oW_CanCelFullTax.FTCstName = otbCstName.Text.SP_PRCtParseString("");
                oW_CanCelFullTax.FTCstCode = otbCstName.Tag.SP_PRCtParseString("");
                oW_CanCelFullTax.FTAddStaBusiness = (ocbBsnType.SelectedIndex + 1).SP_PRCtParseString("1");
                oW_CanCelFullTax.FTAddStaHQ = (ocbStaHQ.SelectedIndex + 1).SP_PRCtParseString("1");
                oW_CanCelFullTax.FTAddStaBchCode = otbTaxBchCode.Text.SP_PRCtParseString("");
                oW_CanCelFullTax.FTAddTel = otbTaxTel.Text.SP_PRCtParseString("");
                oW_CanCelFullTax.FTAddFax = otbTaxFax.Text.SP_PRCtParseString("");
                oW_CanCelFullTax.FTAddV1No = otbAddV1No.Text.SP_PRCtParseString("");
                oW_CanCelFullTax.FTAddV1Village = otbAddV1Village.Text.SP_PRCtParseString("");
                oW_CanCelFullTax.FTAddV1Soi = otbAddV1Soi.Text.SP_PRCtParseString("");
                oW_CanCelFullTax.FTAddV1Road = otbAddV1Road.Text.SP_PRCtParseString("");
                oW_CanCelFullTax.FTAddV1PvnCode = otbAddV1PvnCode.Tag.SP_PRCtParseString("");
                oW_CanCelFullTax.FTAddV1DstCode = otbAddV1DstCode.Tag.SP_PRCtParseString("");
                oW_CanCelFullTax.FTAddV1SubDist = otbAddV1SubDist.Tag.SP_PRCtParseString("");
                oW_CanCelFullTax.FTAddV1PvnName = otbAddV1PvnCode.Text.SP_PRCtParseString("");
                oW_CanCelFullTax.FTAddV1DstName = otbAddV1DstCode.Text.SP_PRCtParseString("");
                oW_CanCelFullTax.FTAddV1SubDistName = otbAddV1SubDist.Text.SP_PRCtParseString("");
                oW_CanCelFullTax.FTAddV1PostCode = otbAddV1PostCode.Text.SP_PRCtParseString("");
                oW_CanCelFullTax.FTAddV2Desc1 = otbAddV2Address1.Text.SP_PRCtParseString("");
                oW_CanCelFullTax.FTAddV2Desc2 = otbAddV2Address2.Text.SP_PRCtParseString("");
                oW_CanCelFullTax.FTAddPostCode = otbPostCode.Text.SP_PRCtParseString("");
                oW_CanCelFullTax.FTAddEmail = otbEmail.Text.SP_PRCtParseString("");
                oW_CanCelFullTax.FTAddCountry = tW_CountryCode.SP_PRCtParseString("");
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_PRCxAddModelCancelFullTax : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Deletes any customer rows under tW_GenDocNo, then copies the TPSTTaxHDCst row of ptDocNo
        /// into tW_TbTaxHDCst under the new number. Success requires exactly one resulting row.
        /// </summary>
        private bool W_PRCbInsertTaxHDCstEditNew(string ptDocNo)
        {
            StringBuilder tSQL;
            try
            {
                tSQL = new StringBuilder();
                cDatabase odbDatabase = new cDatabase();

                tSQL.Clear();
                W_PRCxDeleteTaxHDCst(tW_GenDocNo);
                tSQL.AppendLine("INSERT INTO " + tW_TbTaxHDCst);
                tSQL.AppendLine("(");
                tSQL.AppendLine("FTBchCode, FTXshDocNo, FTXshCardID, FTXshCstTel, FTXshCstName"); //1
                tSQL.AppendLine(", FTXshCardNo, FNXshCrTerm, FDXshDueDate, FDXshBillDue, FTXshCtrName"); //2
                tSQL.AppendLine(", FDXshTnfDate, FTXshRefTnfID, FNXshAddrShip, FTXshAddrTax, FTXshCourier"); //3
                tSQL.AppendLine(", FTXshCourseID, FTXshCstEmail");
                tSQL.AppendLine(")");
                tSQL.AppendLine("SELECT DISTINCT");
                tSQL.AppendLine("FTBchCode,'" + W_PRCtSqlText(tW_GenDocNo) + "' AS FTXshDocNo, FTXshCardID, FTXshCstTel, FTXshCstName"); //1
                tSQL.AppendLine(", FTXshCardNo, FNXshCrTerm, FDXshDueDate, FDXshBillDue, FTXshCtrName"); //2
                tSQL.AppendLine(", FDXshTnfDate, FTXshRefTnfID, FNXshAddrShip, FTXshAddrTax, FTXshCourier"); //3
                tSQL.AppendLine(", FTXshCourseID, FTXshCstEmail");
                tSQL.AppendLine("FROM");
                tSQL.AppendLine("TPSTTaxHDCst");
                tSQL.AppendLine("WHERE FTXshDocNo = '" + W_PRCtSqlText(ptDocNo) + "'");
                odbDatabase.C_SETxDataQuery(tSQL.ToString(), cVB.nVB_CmdTimeout);

                // On failure it undoes the earlier steps: the source status goes back through
                // "01", and the header and address rows under the new number are deleted before
                // the message.
                if (!W_CHKbInsertTaxHDCst(tW_GenDocNo))
                {
                    W_PRCbUpdateTaxHD(ptDocNo, "01");
                    W_PRCxDeleteTaxHD(tW_GenDocNo);
                    W_PRCxDeleteTaxHDAddr(tW_GenDocNo);
                    oW_SP.SP_SHWxMsg(string.Format(oW_Resource.GetString("tMsgNotComplete")));
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_PRCbInsertTaxHDCstEditNew : " + oEx.Message, true);
            }
            finally
            {
                tSQL = null;
            }

            return false;
        }

        /// <summary>
        /// Returns true only when exactly one row in tW_TbTaxHDCst has ptDocNo. No row, several
        /// rows or an exception return false.
        /// </summary>
        private bool W_CHKbInsertTaxHDCst(string ptDocNo)
        {
            StringBuilder otbSQL;

            try
            {
                otbSQL = new StringBuilder();
                cDatabase odbDatabase = new cDatabase();
                DataTable dtTbl = new DataTable();

                otbSQL.Clear();
                otbSQL.AppendLine("SELECT FTXshDocNo");
                otbSQL.AppendLine("FROM " + tW_TbTaxHDCst + " ");
                otbSQL.AppendLine($"WHERE FTXshDocNo = '{W_PRCtSqlText(ptDocNo)}'");
                dtTbl = odbDatabase.C_GEToDataQuery(otbSQL.ToString());

                if (dtTbl.Rows.Count == 1)
                {
                    return true;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_CHKxStaDocNo : " + oEx.Message, true);
            }
            finally
            {
                otbSQL = null;
            }

            return false;
        }

        /// <summary>
        /// Looks for rows in tW_TbTaxHDFleObj whose FTFleRefID1 is ptDocNo. When exactly one
        /// exists, it deletes the rows for tW_GenDocNo at the current branch through
        /// W_PRCxDeleteTaxFleObj and returns true. Otherwise it returns false and changes nothing.
        /// </summary>
        private bool W_PRCbInsertTaxHDFleObj(string ptDocNo)
        {
            StringBuilder otbSQL;
            cDatabase odbDatabase;

            try
            {
                otbSQL = new StringBuilder();
                odbDatabase = new cDatabase();
                DataTable dtTbl = new DataTable();

                otbSQL.Clear();
                otbSQL.AppendLine("SELECT * FROM " + tW_TbTaxHDFleObj + " WHERE FTFleRefID1 = '" + W_PRCtSqlText(ptDocNo) + "'");
                dtTbl = odbDatabase.C_GEToDataQuery(otbSQL.ToString());

                if (dtTbl.Rows.Count == 1)
                {
                    W_PRCxDeleteTaxFleObj(tW_GenDocNo);
                    return true;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_PRCbInsertTaxHDFleObj : " + oEx.Message, true);
            }
            finally
            {
                otbSQL = null;
                odbDatabase = null;
            }

            return false;
        }

        /// <summary>
        /// Returns true only when exactly one row in tW_TbTaxHDFleObj has FTXshDocNo equal to
        /// ptDocNo.
        /// </summary>
        private bool W_CHKbInsertTaxHDFleObj(string ptDocNo)
        {
            StringBuilder otbSQL;

            try
            {
                otbSQL = new StringBuilder();
                cDatabase odbDatabase = new cDatabase();
                DataTable dtTbl = new DataTable();

                otbSQL.Clear();
                otbSQL.AppendLine("SELECT FTXshDocNo");
                otbSQL.AppendLine("FROM " + tW_TbTaxHDFleObj + " ");
                otbSQL.AppendLine($"WHERE FTXshDocNo = '{W_PRCtSqlText(ptDocNo)}'");
                dtTbl = odbDatabase.C_GEToDataQuery(otbSQL.ToString());

                if (dtTbl.Rows.Count == 1)
                {
                    return true;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_CHKbInsertTaxHDFleObj : " + oEx.Message, true);
            }
            finally
            {
                otbSQL = null;
            }

            return false;
        }

        /// <summary>
        /// Mode 1 gives a date-only pattern, mode 2 a time-only pattern, and any other mode the
        /// combined date and 24-hour time pattern. The finally block's reset does not change the
        /// value already being returned.
        /// </summary>
        private string W_GETtFmInsDateTime(int pnMode = 0)
        {
            string tResult = "";
            try
            {
                switch (pnMode)
                {
                    case 1:
                        tResult = "yyyy-MM-dd";
                        break;
                    case 2:
                        tResult = "HH:mm:ss";
                        break;
                    default:
                        tResult = "yyyy-MM-dd HH:mm:ss";
                        break;
                }

                return tResult;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_GETtFmInsDateTime :" + oEx.Message, true);
            }
            finally
            {
                tResult = "";
            }

            return tResult;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. For example,
        /// A'B becomes A''B. It takes an object so Tags can be passed directly, and null gives "".
        /// </summary>
        private string W_PRCtSqlText(object poValue)
        {
            return poValue == null ? "" : poValue.ToString().Replace("'", "''");
        }

        private void ocbBsnType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 enables the HQ choice and the branch code, and the branch code must then
                // have five characters when e-tax is configured.
                switch (ocbBsnType.SelectedIndex)
                {
                    //นิติ
                    case 0:
                        ocbStaHQ.Enabled = true;
                        otbTaxBchCode.Enabled = true;
                        break;
                    //บุคคลธรรมดา
                    case 1:
                        // Index 1 fixes HQ at the first item, disables the branch code and empties
                        // it, so FTAddStaHQ saves as 1 with no branch code. The Items.Count guard
                        // matters on the first firing from W_SETxText, before the HQ items exist.
                        ocbStaHQ.Enabled = false;
                        if (ocbStaHQ.Items.Count > 0)
                        {
                            ocbStaHQ.SelectedIndex = 0;
                        }
                        otbTaxBchCode.Enabled = false;
                        otbTaxBchCode.Text = "";
                        break;
                    default:
                        break;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wCancelFullTax", "W_GETtFmInsDateTime :" + oEx.Message, true);
            }
        }

        private void ocbStaHQ_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Functionality : ค้นหา Country
        /// </summary>
        private void ocmSchCountry_Click(object sender, EventArgs e)
        {
            // Unlike the province, district and subdistrict searches, this lookup does not require
            // an open shift. otbCountryCode is read-only, so its text comes only from this button
            // or from the value loaded through W_GETxCountry.
            wSearch2Column oSearch;

            try
            {
                oSearch = new wSearch2Column("TCNMCountry", "");
                oSearch.ShowDialog();
                if (oSearch.DialogResult == DialogResult.OK)
                {
                    // The country text is kept as "code:name" for display, and the bare code is
                    // kept for saving and the Thai check.
                    otbCountryCode.Text = oSearch.oW_DataSearch.tCode + ":" + oSearch.oW_DataSearch.tName;
                    tW_CountryCode = oSearch.oW_DataSearch.tCode;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, $"{System.Reflection.MethodBase.GetCurrentMethod().Name} {oEx.Message}", true);
            }
            finally
            {
                oSearch = null;
            }
        }
    }
}
