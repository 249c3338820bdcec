/*
 * Runs the approve, search, new-document and cancel buttons of a full tax invoice form. All four
 * share the tax document held in oW_Tax and the global settings in cVB. Approve first checks the
 * form fields in a fixed order. It then saves the tax address and moves the header from TSTaxHD to
 * TPSTTaxHD. Next it approves the header, records change entries, uploads through cSyncData and,
 * when eTax is set up, sends the document there. Search and cancel reload oW_Tax from temp tables
 * and then refill the fields, status label, buttons and grids from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Models.Database;
using TeldeVan.Popup.wAppInternal;
using TeldeVan.Popup.wFullTax;
using TeldeVan.Popup.wSaleInternal;
using TeldeVan.Properties;
using C1.Win.C1FlexGrid;
using Newtonsoft.Json;

namespace TeldeVan.Forms
{
	public partial class wFullTax : Form
	{
		/// <summary>
		/// Each check in the chain below stops at the first failure, shows its message and leaves
		/// the document unchanged. The save steps run only after the user confirms, and each one
		/// runs only if the one before it returned true. Any exception is logged and not rethrown,
		/// so the form stays open.
		/// </summary>
		private void ocmApprove_Click(object sender, EventArgs e)
		{
			try
			{
				// Rows.Fixed counts header rows only, so a grid with no rows beyond them has no
				// referenced documents to approve.
				if (ogdDataABB.Rows.Count <= ogdDataABB.Rows.Fixed)
				{
					oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgInputDoc"), 3, null, "");
				}
				else if (string.IsNullOrEmpty(otbCstTaxName.Text))
				{
					oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgInputName"), 3, null, "");
					otbCstTaxName.Focus();
				}
				else if (string.IsNullOrEmpty(otbCstTaxID.Text))
				{
					oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgInputTaxNo"), 3, null, "");
					otbCstTaxID.Focus();
				}
				else if (string.IsNullOrEmpty(otbCstTel.Text))
				{
					oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgInputTel"), 3, null, "");
					otbCstTel.Focus();
				}
				else
				{
					// Address type 1 needs every structured field: number, subdistrict, district,
					// province and postcode. Any other type fails only when both free-text lines
					// are empty, so one filled line is enough.
					if (cVB.nVB_AddressTypeCst == 1)
					{
						if (string.IsNullOrEmpty(otbAddV1No.Text) || string.IsNullOrEmpty(otbAddV1SubDist.Text) || string.IsNullOrEmpty(otbAddV1DstCode.Text) || string.IsNullOrEmpty(otbAddV1PvnCode.Text) || string.IsNullOrEmpty(otbAddV1PostCode.Text))
						{
							oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgInputAdd"), 3, null, "");
							return;
						}
					}
					else if (string.IsNullOrEmpty(otbCstAddr.Text) && string.IsNullOrEmpty(otbCstAddr2.Text))
					{
						oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgInputAdd"), 3, null, "");
						otbCstAddr.Focus();
						return;
					}
					// The extra eTax checks apply only when both the URL and the company code are
					// set. Without them approval goes ahead and only a log line is written.
					if (string.IsNullOrEmpty(cVB.tVB_ETaxUrl) || string.IsNullOrEmpty(cVB.tVB_ETaxCmpCode))
					{
						new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " eTax is not activated.", cVB.bVB_AlwPrnLog);
					}
					else
					{
						// Business type index 0 needs a branch code of at least five characters,
						// so "0001" fails and "00001" passes.
						if (ocbBsnType.SelectedIndex == 0 && otbBchCode.Text.Length < 5)
						{
							oW_SP.SP_SHWxMsg(oW_Resource.GetString("tIncorrectBranch"), 3, null, "");
							otbBchCode.Focus();
							return;
						}
						// For country TH the empty check runs before the length check, so an empty
						// postal code gets its own message rather than the shorter-than-five one.
						if (string.Equals(tW_CountryCode, "TH", StringComparison.OrdinalIgnoreCase) && string.IsNullOrEmpty(otbPostalCode.Text))
						{
							oW_SP.SP_SHWxMsg(oW_Resource.GetString("tPostalCodeEmpty"), 3, null, "");
							otbPostalCode.Focus();
							return;
						}
						if (string.Equals(tW_CountryCode, "TH", StringComparison.OrdinalIgnoreCase) && otbPostalCode.Text.Length < 5)
						{
							oW_SP.SP_SHWxMsg(oW_Resource.GetString("tPostCodeLessFive"), 3, null, "");
							otbPostalCode.Focus();
							return;
						}
						if (string.IsNullOrEmpty(otbCountryCode.Text))
						{
							oW_SP.SP_SHWxMsg(oW_Resource.GetString("tCountryCodeEmpty"), 3, null, "");
							return;
						}
						// An empty email is only a prompt. Answering No sends the user back to the
						// email box, and any other answer continues without an email.
						if (string.IsNullOrEmpty(otbEmail.Text))
						{
							if (oW_SP.SP_SHWoMsg(oW_Resource.GetString("tEmailEmpty"), 1, string.Empty) == DialogResult.No)
							{
								// When the email box is disabled, the address panel is enabled but
								// its other controls are turned off, so only the email can be
								// edited.
								if (!otbEmail.Enabled)
								{
									opnLayoutAddress.Enabled = true;
									otaAdress.Enabled = false;
									otbPostalCode.Enabled = false;
									ocmSchCountry.Enabled = false;
									ocbStaHQ.Enabled = false;
									otbBchCode.Enabled = false;
									otbEmail.Enabled = true;
								}
								otbEmail.Focus();
								return;
							}
						}
						else if (!oW_SP.SP_CHKbValidateEmail(otbEmail.Text.Trim()))
						{
							otbEmail.Select();
							otbEmail.Focus();
							oW_SP.SP_SHWxMsg(oW_Resource.GetString("tIncorrectEmail"), 3, null, "");
							return;
						}
					}
					if (oW_SP.SP_SHWoMsg(string.Format(cVB.oVB_GBResource.GetString("tWarnApproveDoc"), olaTitle.Text), 1, cVB.oVB_GBResource.GetString("tTitleApprove")) == DialogResult.No)
					{
						return;
					}
					// Any log already held for this document number is cleared before the approval
					// steps start.
					if (W_PRCbCheckLog(oW_Tax.tC_TaxDocNo))
					{
						W_PRCxClearLog(oW_Tax.tC_TaxDocNo);
					}
					// Document type 5 needs the reason dialog for code "018" to return OK. Other
					// types set the global reason to null, so a reason chosen for an earlier
					// document is not carried over.
					if (oW_Tax.nC_DocType == 5)
					{
						using (wReason oReason = new wReason("018"))
						{
							if (oReason.ShowDialog() != DialogResult.OK)
							{
								return;
							}
						}
					}
					else
					{
						cVB.oVB_Reason = null;
					}
					// The address record is filled from the form. For address type 1, a structured
					// field is set only when its box has text.
					cmlTCNMTaxAddress oTaxAddr = new cmlTCNMTaxAddress();
					oTaxAddr.FTAddTaxNo = otbCstTaxID.Text.SP_PRCtParseString("");
					oTaxAddr.FNLngID = cVB.nVB_Language;
					oTaxAddr.FTCstCode = otbCstName.Tag.SP_PRCtParseString("");
					oTaxAddr.FTAddName = otbCstTaxName.Text.SP_PRCtParseString("");
					if (cVB.nVB_AddressTypeCst == 1)
					{
						oTaxAddr.FTAddVersion = cVB.nVB_AddressTypeCst.ToString();
						if (!string.IsNullOrEmpty(otbAddV1No.Text))
						{
							oTaxAddr.FTAddV1No = otbAddV1No.Text.SP_PRCtParseString("");
						}
						if (!string.IsNullOrEmpty(otbAddV1Village.Text))
						{
							oTaxAddr.FTAddV1Village = otbAddV1Village.Text.SP_PRCtParseString("");
						}
						if (!string.IsNullOrEmpty(otbAddV1Soi.Text))
						{
							oTaxAddr.FTAddV1Soi = otbAddV1Soi.Text.SP_PRCtParseString("");
						}
						if (!string.IsNullOrEmpty(otbAddV1Road.Text))
						{
							oTaxAddr.FTAddV1Road = otbAddV1Road.Text.SP_PRCtParseString("");
						}
						if (!string.IsNullOrEmpty(otbAddV1SubDist.Text))
						{
							// Subdistrict, district and province store the box's Tag, not its
							// Text. The cancel handler puts codes in Tag and display names in
							// Text.
							oTaxAddr.FTAddV1SubDist = otbAddV1SubDist.Tag.SP_PRCtParseString("");
						}
						if (!string.IsNullOrEmpty(otbAddV1DstCode.Text))
						{
							oTaxAddr.FTAddV1DstCode = otbAddV1DstCode.Tag.SP_PRCtParseString("");
						}
						if (!string.IsNullOrEmpty(otbAddV1PvnCode.Text))
						{
							oTaxAddr.FTAddV1PvnCode = otbAddV1PvnCode.Tag.SP_PRCtParseString("");
						}
						if (!string.IsNullOrEmpty(otbAddV1PostCode.Text))
						{
							oTaxAddr.FTAddV1PostCode = otbAddV1PostCode.Text.SP_PRCtParseString("");
						}
					}
					else
					{
						oTaxAddr.FTAddVersion = cVB.nVB_AddressTypeCst.ToString();
						oTaxAddr.FTAddV2Desc1 = otbCstAddr.Text.SP_PRCtParseString("");
						oTaxAddr.FTAddV2Desc2 = otbCstAddr2.Text.SP_PRCtParseString("");
					}
					// Combo indexes are stored as 1-based strings, so index 0 becomes "1" and
					// index 1 becomes "2". The cancel handler maps them back.
					oTaxAddr.FTAddStaBusiness = (ocbBsnType.SelectedIndex + 1).ToString();
					oTaxAddr.FTAddStaHQ = (ocbStaHQ.SelectedIndex + 1).ToString();
					oTaxAddr.FTAddStaBchCode = otbBchCode.Text.SP_PRCtParseString("");
					oTaxAddr.FTAddTel = otbCstTel.Text.SP_PRCtParseString("");
					oTaxAddr.FTAddFax = otbCstFax.Text.SP_PRCtParseString("");
					oTaxAddr.FTLastUpdBy = cVB.tVB_UsrCode;
					oTaxAddr.FTCreateBy = cVB.tVB_UsrCode;
					oTaxAddr.FTAddPostCode = otbPostalCode.Text.SP_PRCtParseString("");
					oTaxAddr.FTAddEmail = otbEmail.Text.SP_PRCtParseString("");
					oTaxAddr.FTAddCountry = tW_CountryCode.SP_PRCtParseString("");
					// Global customer values are filled only when empty, so values already set
					// elsewhere are kept.
					if (string.IsNullOrEmpty(cVB.tVB_CstCardID))
					{
						cVB.tVB_CstCardID = otbCstTaxID.Text;
					}
					if (string.IsNullOrEmpty(cVB.tVB_CstTel))
					{
						cVB.tVB_CstTel = otbCstTel.Text;
					}
					if (string.IsNullOrEmpty(cVB.tVB_CstName))
					{
						cVB.tVB_CstName = otbCstName.Text;
					}
					// The four steps run in order: save the address, move the header from TSTaxHD
					// to TPSTTaxHD, approve the header, then update the tax document against its
					// ABB records. The first one that returns false shows the same failure message
					// and skips the rest. Steps that already succeeded are not undone here.
					if (!oW_Tax.C_PRCbSaveTaxAddress(oTaxAddr))
					{
						oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgApproveFail"), 2, null, "");
					}
					else if (!cTax.C_PRCbMoveDataTaxTable("TSTaxHD", "TPSTTaxHD", oW_Tax.tC_TaxDocNo))
					{
						oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgApproveFail"), 2, null, "");
					}
					else
					{
						if (!oW_Tax.C_PRCbApproveTaxHD(oW_Tax.tC_TaxDocNo, cVB.tVB_CstCode, otbRemark.Text, ""))
						{
							oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgApproveFail"), 2, null, "");
						}
						else if (!oW_Tax.C_PRCbUpdateTaxDoc2ABB(oW_Tax.tC_TaxDocNo))
						{
							oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgApproveFail"), 2, null, "");
						}
						else
						{
							// The in-memory header is marked approved with document status "1"
							// before the change entries and sync upload. That keeps later screen
							// updates in step with the stored state.
							oW_Tax.oC_TaxHD.FTXshStaApv = "1";
							oW_Tax.oC_TaxHD.FTXshStaDoc = "1";
							cSale.C_PRCxAdd2TmpLogChg(90, oW_Tax.tC_TaxDocNo, false);
							cSale.C_PRCxAdd2TmpLogChg(121, oW_Tax.tC_TaxDocNo, false);
							new cSyncData().C_PRCxSyncUld(false);
							otbDocNo.Text = oW_Tax.tC_TaxDocNo;
							oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgPrcComplete"), 1, null, "");
							olaStaDoc.Text = cVB.oVB_GBResource.GetString("tApproved");
							// eTax runs after approval has been saved, so a failed send only shows
							// a message and the document stays approved. This call passes false,
							// while the cancel handler passes true.
							if (string.IsNullOrEmpty(cVB.tVB_ETaxUrl) || string.IsNullOrEmpty(cVB.tVB_ETaxCmpCode))
							{
								new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " eTax is not activated.", cVB.bVB_AlwPrnLog);
							}
							else
							{
								new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " Start eTax.", cVB.bVB_AlwPrnLog);
								if (W_PRCbSendData2ETax(cVB.tVB_BchCode, oW_Tax.tC_TaxDocNo, false))
								{
									oW_SP.SP_SHWxMsg(oW_Resource.GetString("tSndETaxSuccess"), 1, null, "");
								}
								else
								{
									oW_SP.SP_SHWxMsg(oW_Resource.GetString("tSndETaxUnSuccess"), 3, null, "");
								}
								new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " End of eTax.", cVB.bVB_AlwPrnLog);
							}
							// The layout and every grid's columns are reapplied so the approved
							// state shows in the controls.
							W_SETxDesign();
							W_SETxColGrid(ogdDataABB);
							W_SETxColGrid(ogdDataAttach);
							W_SETxColGrid(ogdDataPdt);
							W_SETxColGrid(ogdDataFullTax);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// The final true writes this log entry whatever the print-log setting is.
				new cLog().C_WRTxLog("wFullTax", "ocmApprove_Click " + ex.Message, true);
			}
		}

		/// <summary>
		/// The browse dialog lists TPSTTaxHD documents, filtered by "6" for document type 5 and by
		/// "3" otherwise.
		/// </summary>
		private void ocmSchDoc_Click(object sender, EventArgs e)
		{
			List<cmlTCNMFleObj> aoFleObj = new List<cmlTCNMFleObj>();
			try
			{
				using (wBwsDoc oBws = new wBwsDoc("TPSTTaxHD", (oW_Tax.nC_DocType == 5) ? "6" : "3", ""))
				{
					if (oBws.ShowDialog() == DialogResult.OK)
					{
						// The order matters. The TSTaxHD temp is cleared first, then the chosen
						// document is copied in from TPSTTaxHDTmp, then oW_Tax reloads from it. If
						// the clear were skipped, rows from the previous document could mix in.
						oW_Tax.C_PRCbSetClearTaxTmp("TSTaxHD");
						cTax.C_PRCbMoveDataTaxTable("TPSTTaxHDTmp", "TSTaxHD", oBws.rtDocNo);
						oW_Tax.C_PRCbLoadTaxTemp();
						// Type 5 loads its header through cTaxCn, using cVB.tVB_RefDocNo. Other
						// types first blank the customer name and its Tag, then reload the
						// customer from the sale header.
						if (oW_Tax.nC_DocType == 5)
						{
							W_DATxLoadTaxHD(new cTaxCn().C_GEToFullTax(cVB.tVB_RefDocNo));
							olaTitle.Text = oW_Resource.GetString("tCnFullTax");
						}
						else
						{
							otbCstName.Text = "";
							otbCstName.Tag = "";
							W_DATxLoadSaleHDCst();
							olaTitle.Text = oW_Resource.GetString("tFullTax");
						}
						// Each referenced sale document is fetched and copied into the ABB temp.
						// This must happen before the sale header, detail and summary loaders
						// below read that temp.
						foreach (cmlTPSTTaxHDDocRef cmlTPSTTaxHDDocRef in oW_Tax.aoC_TaxHDDocRef)
						{
							cTax.C_GEToSalDoc(cmlTPSTTaxHDDocRef.FTXshRefDocNo);
							oW_Tax.C_PRCbSaleDoc2ABBTemp(cmlTPSTTaxHDDocRef.FTXshRefDocNo);
						}
						W_DATxLoadSaleHD();
						W_DATxLoadSaleDT("");
						W_DATxLoadSaleSummary();
						W_SETxDesign();
						// Status "3" or "5" shows cancelled in red and disables Cancel. Status "1"
						// or "4" shows approved in green, and any other value shows not approved
						// in black. Neither of the last two branches turns Cancel back on.
						if (oW_Tax.oC_TaxHD.FTXshStaDoc == "3" || oW_Tax.oC_TaxHD.FTXshStaDoc == "5")
						{
							olaStaDoc.Text = cVB.oVB_GBResource.GetString("tCancel");
							olaStaDoc.ForeColor = Color.Red;
							ocmCancel.Enabled = false;
						}
						else
						{
							switch (oW_Tax.oC_TaxHD.FTXshStaDoc)
							{
								case "1":
								case "4":
									olaStaDoc.Text = cVB.oVB_GBResource.GetString("tApproved");
									olaStaDoc.ForeColor = Color.Green;
									break;
								default:
									olaStaDoc.Text = cVB.oVB_GBResource.GetString("tNotApprove");
									olaStaDoc.ForeColor = Color.Black;
									break;
							}
						}
						otbDocNo.Text = oW_Tax.tC_TaxDocNo;
						// The attachment reference follows the loaded document number.
						tW_DocRefFile = oW_Tax.tC_TaxDocNo;
						otbRemark.Text = oW_Tax.oC_TaxHD.FTXshRmk;
						otbRemark.ReadOnly = true;
						// The fixed en-US culture keeps the date and time text the same whatever
						// the machine's culture settings are.
						otbDocDate.Text = Convert.ToDateTime(oW_Tax.oC_TaxHD.FDXshDocDate).ToString("dd/MM/yyyy", new CultureInfo("en-US"));
						otbDocTime.Text = Convert.ToDateTime(oW_Tax.oC_TaxHD.FDXshDocDate).ToString("HH:mm:ss", new CultureInfo("en-US"));
						// A null file list leaves the attachment grid as it was. A list resets the
						// grid to its header rows and adds one row per file. The grid is enabled
						// only once at least one row has been added.
						aoFleObj = W_GETaFileObj(oW_Tax.tC_TaxDocNo);
						if (aoFleObj != null)
						{
							ogdDataAttach.Rows.Count = ogdDataAttach.Rows.Fixed;
							for (int i = 0; i < aoFleObj.Count; i++)
							{
								ogdDataAttach.Rows.Add();
								ogdDataAttach.SetData(ogdDataAttach.Rows.Count - 1, "otbColFileSeq", aoFleObj[i].FNFleSeq.ToString());
								// Only the part after the last backslash is shown, so
								// "C:\docs\a.pdf" shows as "a.pdf". The full path goes in the
								// hidden path column.
								ogdDataAttach.SetData(ogdDataAttach.Rows.Count - 1, "otbColFileName", aoFleObj[i].FTFleName.Split(new char[]
								{
									'\\'
								}).Last());
								ogdDataAttach.SetData(ogdDataAttach.Rows.Count - 1, "ocmColFileDel", Resources.DeleteB_32);
								ogdDataAttach.SetData(ogdDataAttach.Rows.Count - 1, "otbColFilePath", aoFleObj[i].FTFleObj);
								ogdDataAttach.Enabled = true;
							}
						}
						W_SETxColGrid(ogdDataAttach);
						W_SETxColGrid(ogdDataPdt);
						W_SETxColGrid(ogdDataABB);
					}
				}
			}
			catch (Exception ex)
			{
				new cLog().C_WRTxLog("wFullTax", "ocmSchDoc_Click " + ex.Message, true);
			}
		}

		/// <summary>
		/// Any answer other than No starts a new document. The address, postal code, country and
		/// email controls are enabled, while HQ and branch code stay disabled.
		/// </summary>
		private void ocmNewDoc_Click(object sender, EventArgs e)
		{
			try
			{
				if (oW_SP.SP_SHWoMsg(cVB.oVB_GBResource.GetString("tWarnNewDoc"), 1, cVB.oVB_GBResource.GetString("tTitleNewDoc")) != DialogResult.No)
				{
					W_SETxCstAddEnabled(true);
					W_SETxGenNewDoc();
					W_CHKxOptionPost(1);
					opnLayoutAddress.Enabled = true;
					otaAdress.Enabled = true;
					otbPostalCode.Enabled = true;
					ocmSchCountry.Enabled = true;
					otbEmail.Enabled = true;
					ocbStaHQ.Enabled = false;
					otbBchCode.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				new cLog().C_WRTxLog("wFullTax", "ocmNewDoc_Click " + ex.Message, true);
			}
		}

		/// <summary>
		/// The header and address are refilled only when the cancel dialog returns Yes. The
		/// cancelled document's number then comes from the dialog's result.
		/// </summary>
		private void ocmCancel_Click(object sender, EventArgs e)
		{
			try
			{
				if (oW_SP.SP_SHWoMsg(oW_Resource.GetString("tMsgChkB4CancelTax"), 1, cVB.oVB_GBResource.GetString("tTitleCancel")) != DialogResult.No)
				{
					using (wCancelFullTax oCancel = new wCancelFullTax(oW_Tax.tC_TaxDocNo, cVB.tVB_CstCode))
					{
						if (oCancel.ShowDialog() == DialogResult.Yes)
						{
							// oW_Tax reloads from the temp first, so the date, remark and status
							// below read the header after cancellation.
							oW_Tax.C_PRCbLoadTaxTemp();
							otbDocNo.Text = oCancel.oW_CanCelFullTax.FTXshDocNo;
							oW_Tax.tC_TaxDocNo = oCancel.oW_CanCelFullTax.FTXshDocNo;
							otbDocDate.Text = Convert.ToDateTime(oW_Tax.oC_TaxHD.FDXshDocDate).ToString("dd/MM/yyyy", new CultureInfo("en-US"));
							otbDocTime.Text = Convert.ToDateTime(oW_Tax.oC_TaxHD.FDXshDocDate).ToString("HH:mm:ss", new CultureInfo("en-US"));
							otbCstName.Tag = oCancel.oW_CanCelFullTax.FTCstCode;
							otbCstName.Text = oCancel.oW_CanCelFullTax.FTCstName;
							otbCstTaxName.Text = oCancel.oW_CanCelFullTax.FTAddName;
							otbCstTaxID.Text = oCancel.oW_CanCelFullTax.FTAddTaxNo;
							otbCstTaxID.Tag = oCancel.oW_CanCelFullTax.FTCstCode;
							otbAddV1No.Text = oCancel.oW_CanCelFullTax.FTAddV1No;
							otbAddV1Village.Text = oCancel.oW_CanCelFullTax.FTAddV1Village;
							otbAddV1Soi.Text = oCancel.oW_CanCelFullTax.FTAddV1Soi;
							otbAddV1Road.Text = oCancel.oW_CanCelFullTax.FTAddV1Road;
							// For the structured address, Tag receives the codes and Text, set
							// further down, receives the display names. Approve reads the same
							// boxes the same way.
							otbAddV1PvnCode.Tag = oCancel.oW_CanCelFullTax.FTAddV1PvnCode;
							otbAddV1DstCode.Tag = oCancel.oW_CanCelFullTax.FTAddV1DstCode;
							otbAddV1SubDist.Tag = oCancel.oW_CanCelFullTax.FTAddV1SubDist;
							otbAddV1PostCode.Text = oCancel.oW_CanCelFullTax.FTAddV1PostCode;
							otbCstAddr.Text = oCancel.oW_CanCelFullTax.FTAddV2Desc1;
							otbCstAddr2.Text = oCancel.oW_CanCelFullTax.FTAddV2Desc2;
							otbAddV1PvnCode.Text = oCancel.oW_CanCelFullTax.FTAddV1PvnName;
							otbAddV1DstCode.Text = oCancel.oW_CanCelFullTax.FTAddV1DstName;
							otbAddV1SubDist.Text = oCancel.oW_CanCelFullTax.FTAddV1SubDistName;
							otbBchCode.Text = oCancel.oW_CanCelFullTax.FTAddStaBchCode;
							// "1" maps to index 0 and any other value to index 1. This reverses
							// the +1 that approve applies when saving.
							ocbBsnType.SelectedIndex = ((!(oCancel.oW_CanCelFullTax.FTAddStaBusiness == "1")) ? 1 : 0);
							ocbStaHQ.SelectedIndex = ((!(oCancel.oW_CanCelFullTax.FTAddStaHQ == "1")) ? 1 : 0);
							otbCstTel.Text = oCancel.oW_CanCelFullTax.FTAddTel;
							otbCstFax.Text = oCancel.oW_CanCelFullTax.FTAddFax;
							otbRemark.Text = oW_Tax.oC_TaxHD.FTXshRmk;
							otbRemark.ReadOnly = true;
							otbPostalCode.Text = oCancel.oW_CanCelFullTax.FTAddPostCode;
							otbCountryCode.Text = W_GETxCountry(oCancel.oW_CanCelFullTax.FTAddCountry);
							otbEmail.Text = oCancel.oW_CanCelFullTax.FTAddEmail;
							oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgPrcComplete"), 1, null, "");
							// After cancellation Cancel stays enabled only for status "1" or "4".
							// Approve and Save are disabled in every case.
							switch (oW_Tax.oC_TaxHD.FTXshStaDoc)
							{
								case "1":
								case "4":
									olaStaDoc.Text = cVB.oVB_GBResource.GetString("tApproved");
									olaStaDoc.ForeColor = Color.Green;
									ocmCancel.Enabled = true;
									ocmApprove.Enabled = false;
									ocmSave.Enabled = false;
									break;
								case "3":
								case "5":
									olaStaDoc.Text = cVB.oVB_GBResource.GetString("tCancel");
									olaStaDoc.ForeColor = Color.Red;
									ocmCancel.Enabled = false;
									ocmApprove.Enabled = false;
									ocmSave.Enabled = false;
									break;
								default:
									olaStaDoc.Text = cVB.oVB_GBResource.GetString("tNotApprove");
									olaStaDoc.ForeColor = Color.Black;
									ocmCancel.Enabled = false;
									ocmApprove.Enabled = false;
									ocmSave.Enabled = false;
									break;
							}
							// The same change entries and sync upload as approve are recorded for
							// the new document number. eTax is sent with true only when both eTax
							// settings are present, and shows no message otherwise.
							cSale.C_PRCxAdd2TmpLogChg(90, otbDocNo.Text, false);
							cSale.C_PRCxAdd2TmpLogChg(121, otbDocNo.Text, false);
							new cSyncData().C_PRCxSyncUld(false);
							if (!string.IsNullOrEmpty(cVB.tVB_ETaxUrl) && !string.IsNullOrEmpty(cVB.tVB_ETaxCmpCode))
							{
								if (W_PRCbSendData2ETax(cVB.tVB_BchCode, otbDocNo.Text, true))
								{
									oW_SP.SP_SHWxMsg(oW_Resource.GetString("tSndETaxSuccess"), 1, null, "");
								}
								else
								{
									oW_SP.SP_SHWxMsg(oW_Resource.GetString("tSndETaxUnSuccess"), 3, null, "");
								}
							}
						}
						// This panel check runs whatever the dialog returned. Type 5 always shows
						// the panel. Other types fill its grid and show it only when a non-empty
						// reference number is found, and a missing header hides it.
						if (oW_Tax.oC_TaxHD != null)
						{
							if (oW_Tax.oC_TaxHD.FNXshDocType == 5)
							{
								oucFullTax.Visible = true;
							}
							else
							{
								string tDocRefNo = W_PRCbCheckDocRefFullTax(oW_Tax.tC_TaxDocNo);
								if (!string.IsNullOrEmpty(tDocRefNo))
								{
									W_PRCxSetDataGridFullTax(oW_Tax.tC_TaxDocNo, tDocRefNo);
									oucFullTax.Visible = true;
								}
								else
								{
									oucFullTax.Visible = false;
								}
							}
						}
						else
						{
							oucFullTax.Visible = false;
						}
					}
				}
			}
			catch (Exception ex)
			{
				new cLog().C_WRTxLog("wFullTax", "ocmCancel_Click" + ex.Message, true);
			}
		}
	}
}
