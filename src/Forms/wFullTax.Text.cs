/*
 * Sets the text and the look of a partial form that shows one tax document, held in oW_Tax.
 * W_SETxText picks a resource set by the language setting and fills labels, combo boxes, the date
 * and time fields and the grid columns. W_SETxDesign sets colours and images and picks the address
 * layout, then sets which buttons and fields work from the document header's approval and status
 * fields. Both methods read shared settings from cVB. Each catches any exception and writes it to
 * the log, so a failure partway leaves the later controls unchanged.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using TeldeVan.Class;

namespace TeldeVan.Forms
{
    public partial class wFullTax : Form
    {
        /// <summary>
        /// Picks oW_Resource, then fills every caption from either it or the global
        /// cVB.oVB_GBResource. It resets the combo boxes and zeroes the totals, then sets up the
        /// columns of the four grids, so it must run before code that reads those combo indices.
        /// </summary>
        private void W_SETxText()
        {
            try
            {
                // The language code maps 4 to the _LAO set, 2 to _EN, 6 to _KHM and 5 to _VN; any
                // other value, such as 1 or 3, falls to the _TH set.
                switch (cVB.nVB_Language)
                {
                    case 4: oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resTaxInvoice_LAO)); break;
                    case 2: oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resTaxInvoice_EN)); break;
                    case 6: oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resTaxInvoice_KHM)); break;
                    case 5: oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resTaxInvoice_VN)); break;
                    default: oW_Resource = new System.Resources.ResourceManager(typeof(Resources_String.Local.resTaxInvoice_TH)); break;
                }

                // Null and empty both count as no shop code, so the branch name is shown; any
                // other value shows the shop name instead.
                if (string.IsNullOrEmpty(cVB.tVB_ShpCode))
                {
                    olaBranch.Text = cVB.tVB_BchName;
                }
                else
                {
                    olaBranch.Text = cVB.tVB_ShpName;
                }

                olaUsrName.Text = new cUser().C_GETtUsername();

                olaPosCode.Text = cVB.tVB_PosCode;

                // Keys read through oW_Resource come from the tax-invoice resource chosen above;
                // keys read through cVB.oVB_GBResource come from the global set, so both must hold
                // the key asked for.
                olaTitle.Text = oW_Resource.GetString("tFullTax");
                olaTitleHD.Text = oW_Resource.GetString("tFullTax");

                oucDocument.tW_Text = cVB.oVB_GBResource.GetString("tDoc");
                oucSlipABB.tW_Text = oW_Resource.GetString("tTitleSlipABBInfo");
                oucFullTax.tW_Text = oW_Resource.GetString("tTitleFullTaxInfo");
                oucFileAttach.tW_Text = cVB.oVB_GBResource.GetString("tFileAttachInfo");

                olaTitleDocType.Text = cVB.oVB_GBResource.GetString("tDocType");
                olaTitleDocNo.Text = cVB.oVB_GBResource.GetString("tTitleDocNo");
                olaTitleDocDate.Text = cVB.oVB_GBResource.GetString("tTitleDocDate");
                olaTitleDocTime.Text = cVB.oVB_GBResource.GetString("tTime");
                olaTitleStaDoc.Text = cVB.oVB_GBResource.GetString("tTitleStaDoc");
                olaStaDoc.Text = cVB.oVB_GBResource.GetString("tNotApprove");
                olaTitleCstName.Text = cVB.oVB_GBResource.GetString("tCst");
                olaTitleCstTel.Text = cVB.oVB_GBResource.GetString("tTelNo");
                olaTitleCstFax.Text = cVB.oVB_GBResource.GetString("tFaxNo");


                olaTitleABB.Text = oW_Resource.GetString("tTitleSlipABB");
                olaTitleFullTax.Text = oW_Resource.GetString("tFullTax");
                olaTitleFileAttach.Text = cVB.oVB_GBResource.GetString("tFileAttach");


                olaTitleCstName.Text = oW_Resource.GetString("tTitleCst");
                olaTitleCstTaxName.Text = oW_Resource.GetString("tTitleCstNameTax");
                olaTitleCstTaxID.Text = oW_Resource.GetString("tTaxID");
                olaTitleBsnType.Text = oW_Resource.GetString("tBsnType");
                olaTitleStaHQ.Text = oW_Resource.GetString("tEstab");
                olaTitleBchCode.Text = oW_Resource.GetString("tBchCode");
                olaTitleCstTel.Text = oW_Resource.GetString("tTel");
                olaTitleCstFax.Text = oW_Resource.GetString("tFax");



                olaTitleAddr1V2.Text = oW_Resource.GetString("tTitleAddr1");
                olaTitleAddr2V2.Text = oW_Resource.GetString("tTitleAddr2");

                // The address tab control needs at least two pages here, or the indexer throws and
                // the catch skips the rest of this method.
                otaAdress.TabPages[0].Text = oW_Resource.GetString("tTitleAddr1");
                otaAdress.TabPages[1].Text = oW_Resource.GetString("tTitleAddr2");


                olaAddV1No.Text = oW_Resource.GetString("tAddV1No"); ;
                olaAddV1Village.Text = oW_Resource.GetString("tAddV1Village");
                olaAddV1Soi.Text = oW_Resource.GetString("tAddV1Soi");
                olaAddV1Road.Text = oW_Resource.GetString("tAddV1Road");
                olaAddV1SubDist.Text = oW_Resource.GetString("tAddV1SubDist");
                olaAddV1DstCode.Text = oW_Resource.GetString("tAddV1DstCode");
                olaAddV1PvnCode.Text = oW_Resource.GetString("tAddV1PvnCode");
                olaAddV1PostCode.Text = oW_Resource.GetString("tAddV1PostCode");


                olaTitleSchPdt.Text = oW_Resource.GetString("tTitleSchPdt");
                olaTitleRemark.Text = oW_Resource.GetString("tRemark");
                olaTitleTotalAmt.Text = oW_Resource.GetString("tTotalAmt");
                olaTitleDisChg.Text = oW_Resource.GetString("tTitleDisChg");
                olaTitleAfDisChg.Text = oW_Resource.GetString("tTitleAftDisChg");
                olaTitleTotalVat.Text = oW_Resource.GetString("tTitleTotalVat");
                olaTitleNetAmtTotal.Text = oW_Resource.GetString("tTitleNetAmtTotal");
                olaTitleRnd.Text = oW_Resource.GetString("tRnd");

                // Each total label starts at 0, passed through oW_SP.SP_SETtDecShwSve with
                // cVB.nVB_DecShow as the decimal count; the first argument's role is set by that
                // method.
                olaTotalAmt.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                olaDisChg.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                olaAfDisChg.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                olaTotalVat.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                olaNetAmtTotal.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);
                olaRnd.Text = oW_SP.SP_SETtDecShwSve(1, 0, cVB.nVB_DecShow);


                // Clearing first keeps repeated calls from adding the same entries twice. The
                // order is a contract: index 0 is the full tax text and index 1 the credit-note
                // text, and W_SETxDesign picks index 1 when the header doc type is 5.
                ocbDocType.Items.Clear();
                ocbDocType.Items.Add(oW_Resource.GetString("tFullTax"));
                ocbDocType.Items.Add(oW_Resource.GetString("tCnFullTax"));
                ocbDocType.SelectedIndex = 0;

                ocbBsnType.Items.Clear();
                ocbBsnType.Items.Add(oW_Resource.GetString("tJuristic"));
                ocbBsnType.Items.Add(oW_Resource.GetString("tIndividual"));
                // Business type starts at index 1, the tIndividual entry, not the first item.
                ocbBsnType.SelectedIndex = 1;

                // Index 0 is the tHQ entry and index 1 the tBranch entry; the head office entry is
                // the default.
                ocbStaHQ.Items.Clear();
                ocbStaHQ.Items.Add(oW_Resource.GetString("tHQ"));
                ocbStaHQ.Items.Add(oW_Resource.GetString("tBranch"));
                ocbStaHQ.SelectedIndex = 0;

                // With no sale date the current clock date is shown. The en-US culture fixes the
                // calendar and digits, so the text does not depend on the thread's culture.
                if (string.IsNullOrEmpty(cVB.tVB_SaleDate))
                {
                    otbDocDate.Text = DateTime.Now.ToString("dd/MM/yyyy", new System.Globalization.CultureInfo("en-US"));
                }
                else
                {
                    // The sale date must be exactly "yyyy-MM-dd". Any other form makes ParseExact
                    // throw, and the catch then skips the time, doc number and grid setup below.
                    otbDocDate.Text = DateTime.ParseExact(cVB.tVB_SaleDate, "yyyy-MM-dd", new System.Globalization.CultureInfo("en-US")).
                              ToString("dd/MM/yyyy", new System.Globalization.CultureInfo("en-US"));
                }

                // The time comes from the document's own date field, not from the sale date above,
                // so date and time can come from different sources. "HH" gives a 24-hour clock,
                // and no culture is passed, so the thread culture formats it.
                otbDocTime.Text = oW_Tax.dC_DocDate.ToString("HH:mm:ss");
                otbDocNo.Text = oW_Tax.tC_TaxDocNo;

                oucPanelPin.tW_Text = cVB.oVB_GBResource.GetString("tDocInfo");


                olaTitlePostalCode.Text = oW_Resource.GetString("tTitlePostalCode");
                olaTitleCountryCode.Text = oW_Resource.GetString("tTitleCountryCode");
                olaTitleEmail.Text = oW_Resource.GetString("tTitleEmail");

                // Grid columns are set last, after all captions, so all four grids get their
                // columns on the same call.
                W_SETxColGrid(ogdDataFullTax);
                W_SETxColGrid(ogdDataABB);
                W_SETxColGrid(ogdDataAttach);
                W_SETxColGrid(ogdDataPdt);
            }
            catch (Exception oEx)
            {
                // The log entry records only the message. Controls after the failing line keep
                // their designer text.
                new cLog().C_WRTxLog("wFullTax", "W_SETxText " + oEx.Message, true);

            }
        }

        /// <summary>
        /// Applies colours and images, then sets which controls can be used. An approved document
        /// (FTXshStaApv "1") is locked, with buttons set by FTXshStaDoc. Otherwise the form is
        /// editable, and the save, approve and print buttons depend on W_PRCbCheckLog.
        /// </summary>
        private void W_SETxDesign()
        {
            try
            {
                opnMenu.Width = 50;

                // Menu panels and document action buttons take the dark theme colour; the search
                // and add buttons below take the normal colour.
                opnMenu.BackColor = cVB.oVB_ColDark;
                ocmMenu.BackColor = cVB.oVB_ColDark;
                opnMenuT.BackColor = cVB.oVB_ColDark;
                opnMenuB.BackColor = cVB.oVB_ColDark;
                opnHDPage.BackColor = cVB.oVB_ColDark;

                ocmCancel.BackColor = cVB.oVB_ColDark;
                ocmPrint.BackColor = cVB.oVB_ColDark;
                ocmApprove.BackColor = cVB.oVB_ColDark;
                ocmSave.BackColor = cVB.oVB_ColDark;

                ocmAddABB.BackColor = cVB.oVB_ColNormal;
                ocmAddAttach.BackColor = cVB.oVB_ColNormal;
                ocmSchCst.BackColor = cVB.oVB_ColNormal;
                ocmSchPdt.BackColor = cVB.oVB_ColNormal;

                ocmSchTaxAddr.BackColor = cVB.oVB_ColNormal;
                ocmSchPvn.BackColor = cVB.oVB_ColNormal;
                ocmSchDst.BackColor = cVB.oVB_ColNormal;
                ocmSchSubDis.BackColor = cVB.oVB_ColNormal;
                ocmSchCountry.BackColor = cVB.oVB_ColNormal;


                opbUsr.Image = new cUser().C_GEToImageUsr(cVB.tVB_UsrCode, "TCNMUser");
                opbLogo.Image = new cCompany().C_GEToImageLogo();
                // The logo is only shown when an image was loaded; with no image it keeps its
                // designer visibility.
                if (opbLogo.Image != null)
                {
                    opbLogo.Visible = true;
                }

                // All four document actions start disabled, and only the status branches below
                // turn some of them back on.
                ocmCancel.Enabled = false;
                ocmPrint.Enabled = false;
                ocmApprove.Enabled = false;
                ocmSave.Enabled = false;

                oucFileAttach.Visible = false;

                // Only one pair of address layouts is visible: 1 shows the V1 panels, and any
                // other value shows the V2 panels.
                if (cVB.nVB_AddressTypeCst == 1)
                {
                    opnLayoutAddr1V1.Visible = true;
                    opnLayoutAddr2V1.Visible = true;
                    opnLayoutAddr1V2.Visible = false;
                    opnLayoutAddr2V2.Visible = false;
                }
                else
                {
                    opnLayoutAddr1V1.Visible = false;
                    opnLayoutAddr2V1.Visible = false;
                    opnLayoutAddr1V2.Visible = true;
                    opnLayoutAddr2V2.Visible = true;
                }

                oW_SP.SP_SETxSetGridFormat(ogdDataABB);
                oW_SP.SP_SETxSetGridFormat(ogdDataAttach);
                oW_SP.SP_SETxSetGridFormat(ogdDataPdt);
                oW_SP.SP_SETxSetGridFormat(ogdDataFullTax);

                // The full-tax section shows when the header's doc type is 5. For other types it
                // shows only if W_PRCbCheckDocRefFullTax returns a non-empty reference number, and
                // then its grid is filled first. With no header it stays hidden.
                if (oW_Tax.oC_TaxHD != null)
                {
                    if (oW_Tax.oC_TaxHD.FNXshDocType == 5)
                    {
                        oucFullTax.Visible = true;
                    }
                    else
                    {
                        string tRefFldDocNo3 = W_PRCbCheckDocRefFullTax(oW_Tax.tC_TaxDocNo);
                        if (!string.IsNullOrEmpty(tRefFldDocNo3))
                        {
                            W_PRCxSetDataGridFullTax(oW_Tax.tC_TaxDocNo, tRefFldDocNo3);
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

                // Approval is read as a string through SP_PRCtParseString with "" as fallback, so
                // only the exact value "1" takes the locked branch; a null or other value takes
                // the editable branch.
                if (oW_Tax != null && oW_Tax.oC_TaxHD != null && "1" == cExtensionMethods.SP_PRCtParseString(oW_Tax.oC_TaxHD.FTXshStaApv, ""))
                {
                    // Status "1" or "4" shows green and allows cancel and print; "3" or "5" shows
                    // red and allows print only. Any other status shows black and allows approve
                    // and save, not print.
                    switch (oW_Tax.oC_TaxHD.FTXshStaDoc)
                    {
                        case "1":
                        case "4": olaStaDoc.ForeColor = Color.Green;
                            ocmCancel.Enabled = true;
                            ocmPrint.Enabled = true;
                            ocmApprove.Enabled = false;
                            ocmSave.Enabled = false;

                            break;
                        case "3":
                        case "5":
                            olaStaDoc.ForeColor = Color.Red;
                            ocmCancel.Enabled = false;
                            ocmPrint.Enabled = true;
                            ocmApprove.Enabled = false;
                            ocmSave.Enabled = false;
                            break;
                        default: olaStaDoc.ForeColor = Color.Black;
                            ocmCancel.Enabled = false;
                            ocmPrint.Enabled = false;
                            ocmApprove.Enabled = true;
                            ocmSave.Enabled = true;
                            break;
                    }

                    // Once approved, the customer, address and type inputs are locked, but the
                    // remark box stays editable.
                    ocmAddAttach.Enabled = false;
                    ocmSchCst.Enabled = false;
                    ocmSchTaxAddr.Enabled = false;
                    ocmAddABB.Enabled = false;

                    otbCstName.ReadOnly = true;
                    otbCstTaxName.ReadOnly = true;
                    otbCstTel.ReadOnly = true;
                    otbCstFax.ReadOnly = true;
                    otbCstAddr.ReadOnly = true;
                    otbCstAddr2.ReadOnly = true;
                    otbCstTaxID.ReadOnly = true;
                    otbDocDate.ReadOnly = true;
                    otbDocTime.ReadOnly = true;
                    otbCstTaxID.ReadOnly = true;
                    otbBchCode.ReadOnly = true;
                    otbCstTel.ReadOnly = true;
                    otbCstFax.ReadOnly = true;
                    otbCstAddr.ReadOnly = true;
                    otbCstAddr2.ReadOnly = true;
                    otbRemark.ReadOnly = false;
                    ocbBsnType.Enabled = false;
                    ocbStaHQ.Enabled = false;
                    ocbDocType.Enabled = false;

                    ocmSchPvn.Enabled = false;
                    ocmSchDst.Enabled = false;
                    ocmSchSubDis.Enabled = false;
                    otbAddV1No.Enabled = false;
                    otbAddV1Soi.Enabled = false;
                    otbAddV1Village.Enabled = false;
                    otbAddV1Road.Enabled = false;
                    otbAddV1PostCode.Enabled = false;

                    // The doc type combo follows the header, and cTax.nC_DocTypeSelected takes the
                    // same index (type 5 gives index 1, any other type gives 0), so code reading
                    // that static sees the same choice.
                    if (oW_Tax == null || oW_Tax.oC_TaxHD == null)
                    {
                        ocbDocType.SelectedIndex = 0;

                    }
                    else if (oW_Tax.oC_TaxHD.FNXshDocType == 5)
                    {
                        ocbDocType.SelectedIndex = 1;
                        cTax.nC_DocTypeSelected = 1;

                    }
                    else
                    {
                        ocbDocType.SelectedIndex = 0;
                        cTax.nC_DocTypeSelected = 0;
                    }


                    // On an approved document attachments are locked, while the product grid stays
                    // enabled.
                    ogdDataAttach.Enabled = false;
                    ogdDataPdt.Enabled = true;


                    otbPostalCode.ReadOnly = true;
                    otbEmail.ReadOnly = true;
                    ocmSchCountry.Enabled = false;

                }
                else
                {
                    // With no header or no approval, the form becomes editable. The customer name
                    // and doc date and time stay read-only even here.
                    olaStaDoc.ForeColor = Color.Black;
                    ocmCancel.Enabled = false;
                    ocmPrint.Enabled = false;

                    ocmAddAttach.Enabled = true;
                    ocmSchCst.Enabled = true;
                    ocmSchTaxAddr.Enabled = true;
                    ocmAddABB.Enabled = true;

                    otbCstName.ReadOnly = true;
                    otbCstTaxName.ReadOnly = false;
                    otbCstTel.ReadOnly = false;
                    otbCstFax.ReadOnly = false;
                    otbCstAddr.ReadOnly = false;
                    otbCstAddr2.ReadOnly = false;
                    otbCstTaxID.ReadOnly = false;
                    otbDocDate.ReadOnly = true;
                    otbDocTime.ReadOnly = true;
                    otbCstTaxID.ReadOnly = false;
                    otbBchCode.ReadOnly = false;
                    otbCstTel.ReadOnly = false;
                    otbCstFax.ReadOnly = false;
                    otbCstAddr.ReadOnly = false;
                    otbCstAddr2.ReadOnly = false;
                    otbRemark.ReadOnly = false;
                    ocbBsnType.Enabled = true;
                    ocbStaHQ.Enabled = true;
                    ocbDocType.Enabled = true;

                    ogdDataAttach.Enabled = true;
                    ogdDataPdt.Enabled = true;

                    ocmSchPvn.Enabled = true;
                    ocmSchDst.Enabled = true;
                    ocmSchSubDis.Enabled = true;
                    otbAddV1No.Enabled = true;
                    otbAddV1Soi.Enabled = true;
                    otbAddV1Village.Enabled = true;
                    otbAddV1Road.Enabled = true;
                    otbAddV1PostCode.Enabled = true;


                    // W_CHKxOptionPost(1) runs after the address inputs are enabled, so any state
                    // it sets on them stands, apart from what the lines below change.
                    W_CHKxOptionPost(1);


                    otbPostalCode.ReadOnly = false;
                    otbEmail.ReadOnly = false;
                    ocmSchCountry.Enabled = true;
                    // The country lookup starts from the code "TH" for an editable document.
                    W_GETxCountry("TH");

                    // When W_PRCbCheckLog returns true, print, save and approve are enabled and
                    // the customer search is turned off. When false, save and approve stay off and
                    // print stays disabled from above.
                    if (W_PRCbCheckLog(oW_Tax.tC_TaxDocNo))
                    {
                        ocmPrint.Enabled = true;
                        ocmSave.Enabled = true;
                        ocmApprove.Enabled = true;
                        ocmSchCst.Enabled = false;
                    }
                    else
                    {
                        ocmSave.Enabled = false;
                        ocmApprove.Enabled = false;
                    }
                }
            }
            catch (Exception oEx)
            {
                // On failure, the buttons keep the disabled state set earlier in this method,
                // unless a status branch had already run.
                new cLog().C_WRTxLog("wFullTax", "W_SETxDesign " + oEx.Message, true);
            }
        }

    }
}
