/*
 * Event handlers and data loaders for a withholding-tax document form. The loader methods build
 * SQL text, quote each key through the shared escape helper and map the rows into model lists; if
 * anything throws, they log it and return an empty list. The new-document handler resets the
 * header fields, totals and grids, unlocks editing and has oW_WhTax generate a number. The cancel
 * handler marks the shown document cancelled and starts an upload sync. Two total handlers
 * recompute vatable and VAT sums from the product grid, and the address buttons chain province,
 * district and subdistrict pickers, each choice clearing the levels below it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Models.Database;
using TeldeVan.Models.Other;
using TeldeVan.Popup.All;
using TeldeVan.Properties;

namespace TeldeVan.Forms
{
    public partial class wWhTax : Form
    {
        #region Function/Procedure

        /// <summary>
        /// Doubles each single quote so the value stays inside one quoted SQL literal, for example
        /// O'Neil becomes O''Neil. A null input becomes an empty string, so callers never
        /// concatenate null into the query.
        /// </summary>
        private static string W_PRCtSqlEsc(string ptValue)
        {
            return (ptValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Loads the detail lines of one document by joining detail to header on branch and
        /// document number. The filter is on document number alone, so rows from any branch that
        /// shares the number come back. A failure is logged and returns an empty list, the same
        /// result as a document with no lines.
        /// </summary>
        protected List<cmlTPSTWhTaxDT> W_GETaWhTaxDT(string ptDocNo)
        {
            try
            {
                cDatabase oDatabase = new cDatabase();
                StringBuilder oSql = new StringBuilder();
                List<cmlTPSTWhTaxDT> aoDataWht = new List<cmlTPSTWhTaxDT>();

                oSql.Clear();
                oSql.AppendLine(" SELECT DT.FTBchCode, DT.FTXshDocNo, DT.FNXsdSeqNo, DT.FTPdtCode, DT.FTXsdPdtName ");
                oSql.AppendLine(" , DT.FTXsdWhType, DT.FCXsdNet, DT.FTXsdWhtCode, DT.FCXsdWhtRate, DT.FCXsdWhtAmt ");
                oSql.AppendLine(" , DT.FTXsdRmk, DT.FDLastUpdOn, DT.FTLastUpdBy, DT.FDCreateOn, DT.FTCreateBy ");
                oSql.AppendLine(" ,DT.FTXsdBarCode,DT.FTPunCode,DT.FTPunName,DT.FCXsdFactor,DT.FCXsdQty,DT.FCXsdQtyAll,DT.FTXsdVatType");
                oSql.AppendLine(" ,DT.FTVatCode,DT.FCXsdVatRate,DT.FTXsdSaleType,DT.FCXsdSetPrice,DT.FCXsdVat,DT.FCXsdVatable");
                // WITH(NOLOCK) reads without taking shared locks, so the result can include rows
                // another transaction has not yet committed.
                oSql.AppendLine(" FROM TPSTWhTaxDT DT WITH(NOLOCK) ");
                oSql.AppendLine(" INNER JOIN  TPSTWhTaxHD HD  WITH(NOLOCK) ON DT.FTBchCode = HD.FTBchCode AND DT.FTXshDocNo = HD.FTXshDocNo ");
                oSql.AppendLine(" WHERE HD.FTXshDocNo = '" + W_PRCtSqlEsc(ptDocNo) + "' ");

                return oDatabase.C_GETaDataQuery<cmlTPSTWhTaxDT>(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "W_GETaWhTaxDT" + oEx.Message, true);
            }
            return new List<cmlTPSTWhTaxDT>();
        }

        /// <summary>
        /// Loads the attached-file rows whose first reference id matches the given document number,
        /// through an inner join to TPSTTaxHD. A document with no header row in that table
        /// therefore yields no attachments even if file rows exist. Errors are logged and give an
        /// empty list.
        /// </summary>
        protected List<cmlTCNMFleObj> W_GETaFileObj(string ptDocNo)
        {
            try
            {
                cDatabase oDatabase = new cDatabase();
                StringBuilder oSql = new StringBuilder();
                List<cmlTCNMFleObj> aoDataFleObj = new List<cmlTCNMFleObj>();
                oSql.Clear();
                oSql.AppendLine(" SELECT FLE.FNFleID, FLE.FTFleRefTable, FLE.FTFleRefID1, FLE.FTFleRefID2, FLE.FNFleSeq ");
                oSql.AppendLine(" , FLE.FTFleType, FLE.FTFleObj, FLE.FTFleName, FLE.FDLastUpdOn, FLE.FTLastUpdBy ");
                oSql.AppendLine(" , FLE.FDCreateOn, FLE.FTCreateBy ");
                oSql.AppendLine(" FROM TCNMFleObj FLE WITH(NOLOCK) ");
                oSql.AppendLine(" INNER JOIN TPSTTaxHD HD  WITH(NOLOCK) ON FLE.FTFleRefID1 = HD.FTXshDocNo ");
                oSql.AppendLine(" WHERE HD.FTXshDocNo = '" + W_PRCtSqlEsc(ptDocNo) + "' ");

                return oDatabase.C_GETaDataQuery<cmlTCNMFleObj>(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "W_GETaFileObj" + oEx.Message, true);
            }
            return new List<cmlTCNMFleObj>();
        }

        /// <summary>
        /// Resets the form for a new document, but only after the user confirms. It clears text,
        /// tags, totals and both grids, re-enables the editing controls and then asks oW_WhTax for
        /// a freshly generated document number. Any exception is only logged, which can leave the
        /// form partly reset.
        /// </summary>
        private void ocmNewDoc_Click(object sender, EventArgs e)
        {
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentUICulture;
            DateTime dtDatetimeLC;
            dtDatetimeLC = DateTime.Now;
            try
            {
                // Answering No leaves the current document and every control untouched.
                if (oW_SP.SP_SHWoMsg(cVB.oVB_GBResource.GetString("tWarnNewDoc"), 1, cVB.oVB_GBResource.GetString("tTitleNewDoc")) == DialogResult.No)
                {
                    return;
                }
                otbDocNo.Text = "";
                olaStaDoc.ForeColor = Color.Black;
                otbDocDate.ReadOnly = true;
                otbDocTime.ReadOnly = true;
                otbCstName.Text = "";
                otbCstName.Tag = "";
                olaStaDoc.Text = cVB.oVB_GBResource.GetString("tNotApprove");
                otbCstTaxName.Text = "";
                otbCstTaxID.Text = "";
                otbBchCode.Text = "";
                otbCstTel.Text = "";
                otbCstFax.Text = "";
                otbAdd1V2.Text = "";
                otbAdd2V2.Text = "";
                otbRemark.Text = "";
                otbSQDocNo.Text = "";
                otbRefExt.Text = "";
                odtSqDocDate.Value = DateTime.Now;
                odtRefExtDate.Value = DateTime.Now;
                otbAddV1No.Text = "";
                otbAddV1Village.Text = "";
                otbAddV1Soi.Text = "";
                otbAddV1Road.Text = "";
                otbAddV1SubDist.Text = "";
                otbAddV1DstCode.Text = "";
                otbAddV1PvnCode.Text = "";
                otbAddV1PostCode.Text = "";
                otbDocNo.Tag = "";
                otbCstName.Tag = "";
                otbCstTaxName.Tag = "";
                otbCstTaxID.Tag = "";
                otbBchCode.Tag = "";
                otbCstTel.Tag = "";
                otbCstFax.Tag = "";
                otbRemark.Tag = "";
                // The total boxes are cleared and their tags emptied here. The lines below then
                // overwrite both with the zero value formatted to display decimals, so each tag
                // ends up holding that formatted zero.
                otbTotalVatable.Clear();
                otbTotalVat.Clear();
                otbTotalVatable.Tag = "";
                otbTotalVat.Tag = "";
                otbTotalWhtAmt.Tag = "";
                olaTotal.Text = oW_SP.SP_SETtDecShwSve(1, cExtensionMethods.SP_PRCnParseInt(System.Convert.ToDecimal(0)), cVB.nVB_DecShow);
                otbTotalWhtAmt.Text = oW_SP.SP_SETtDecShwSve(1, cExtensionMethods.SP_PRCnParseInt(System.Convert.ToDecimal(0)), cVB.nVB_DecShow);
                olaGrand.Text = oW_SP.SP_SETtDecShwSve(1, cExtensionMethods.SP_PRCnParseInt(System.Convert.ToDecimal(0)), cVB.nVB_DecShow);
                otbTotalVat.Text = oW_SP.SP_SETtDecShwSve(1, cExtensionMethods.SP_PRCnParseInt(System.Convert.ToDecimal(0)), cVB.nVB_DecShow);
                otbTotalVatable.Text = oW_SP.SP_SETtDecShwSve(1, cExtensionMethods.SP_PRCnParseInt(System.Convert.ToDecimal(0)), cVB.nVB_DecShow);
                otbTotalVat.Tag = oW_SP.SP_SETtDecShwSve(1, cExtensionMethods.SP_PRCnParseInt(System.Convert.ToDecimal(0)), cVB.nVB_DecShow);
                otbTotalVatable.Tag = oW_SP.SP_SETtDecShwSve(1, cExtensionMethods.SP_PRCnParseInt(System.Convert.ToDecimal(0)), cVB.nVB_DecShow);
                olaTotal.Tag = oW_SP.SP_SETtDecShwSve(1, cExtensionMethods.SP_PRCnParseInt(System.Convert.ToDecimal(0)), cVB.nVB_DecShow);
                otbTotalWhtAmt.Tag = oW_SP.SP_SETtDecShwSve(1, cExtensionMethods.SP_PRCnParseInt(System.Convert.ToDecimal(0)), cVB.nVB_DecShow);
                olaGrand.Tag = oW_SP.SP_SETtDecShwSve(1, cExtensionMethods.SP_PRCnParseInt(System.Convert.ToDecimal(0)), cVB.nVB_DecShow);
                ocbBsnType.SelectedIndex = 1;
                ocbStaHQ.SelectedIndex = 0;
                // Setting the row count to the fixed-row count drops every data row and keeps only
                // the header rows.
                ogdDataPdt.Rows.Count = ogdDataPdt.Rows.Fixed;
                // The attachment grid is detached from its data source before its rows are
                // trimmed, so the count change applies to an unbound grid.
                ogdDataAttach.DataSource = null;
                ogdDataAttach.Rows.Count = ogdDataAttach.Rows.Fixed;
                ocmCancel.Enabled = false;
                ocmPrint.Enabled = false;
                ocmAddAttach.Enabled = true;
                ocmAddPdt.Enabled = true;
                ocmApprove.Enabled = false;
                otbPdtScan.Enabled = true;
                otbCstName.ReadOnly = false;
                otbCstTaxName.ReadOnly = false;
                otbCstTel.ReadOnly = false;
                otbCstFax.ReadOnly = false;
                otbAdd1V2.ReadOnly = false;
                otbAdd2V2.ReadOnly = false;
                otbCstTaxID.ReadOnly = false;
                otbRefExt.Enabled = true;
                odtRefExtDate.Enabled = true;
                ocmAddAttach.Enabled = true;
                ogdDataAttach.Enabled = true;
                ocmSchCst.Enabled = true;
                otbCstTaxName.ReadOnly = false;
                otbCstTaxID.ReadOnly = false;
                ocbBsnType.Enabled = true;
                ocbStaHQ.Enabled = true;
                otbBchCode.ReadOnly = false;
                otbCstTel.ReadOnly = false;
                otbCstFax.ReadOnly = false;
                otbAdd1V2.ReadOnly = false;
                otbAdd2V2.ReadOnly = false;
                ocmAddPdt.Enabled = true;
                ogdDataPdt.Enabled = true;

                otbRemark.ReadOnly = false;
                ocmSchTaxAddr.Enabled = true;
                // The quotation number box stays read-only while its date picker is enabled, so
                // only the date can be changed by hand.
                otbSQDocNo.ReadOnly = true;
                odtSqDocDate.Enabled = true;
                otbRefExt.ReadOnly = false;
                // The date is formatted with the current UI culture, so the year follows that
                // culture's calendar. The time on the next line uses the current culture.
                otbDocDate.Text = dtDatetimeLC.ToString("dd/MM/yyyy", ci);
                otbDocTime.Text = string.Format("{0:HH:mm:ss}", DateTime.Now);

                otbTotalVatable.ReadOnly = false;
                otbTotalVat.ReadOnly = false;
                otbTotalWhtAmt.ReadOnly = false;
                ocmDefVatable.Enabled = true;
                ocmDefTotalVat.Enabled = true;
                ocmDefTotalWhtAmt.Enabled = true;

                ocmSchDis.Enabled = true;
                ocmSchSDis.Enabled = true;
                ocmSchPvt.Enabled = true;

                otbAddV1No.ReadOnly = false;
                otbAddV1Village.ReadOnly = false;
                otbAddV1Soi.ReadOnly = false;
                otbAddV1Road.ReadOnly = false;
                // Subdistrict, district and province are filled only by the search buttons below,
                // which store the code in Tag and the name in Text. They are read-only so the two
                // cannot drift apart through typing.
                otbAddV1SubDist.ReadOnly = true;
                otbAddV1DstCode.ReadOnly = true;
                otbAddV1PvnCode.ReadOnly = true;
                otbAddV1PostCode.ReadOnly = false;

                ocmSchSQ.Enabled = true;

                // The number must be generated before tC_DocNo is read. Reading it first would
                // show whatever number the previous document left there.
                oW_WhTax.C_PRCxClearGenNewDoc();
                tW_DocNo = oW_WhTax.tC_DocNo;
                otbDocNo.Text = tW_DocNo;
                // The global customer code and name are cleared so that a customer picked for the
                // earlier document does not carry over.
                cVB.tVB_CstCode = "";
                cVB.tVB_CstName = "";
                W_CHKxOptionPost(1);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "ocmNewDoc_Click " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Cancels the shown document for the global branch after the user confirms. The status
        /// label and buttons change only when W_PRCbCancelWhTax returns true. A false result shows
        /// nothing and leaves the form as it was.
        /// </summary>
        private void ocmCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (oW_SP.SP_SHWoMsg(cVB.oVB_GBResource.GetString("tWarnCancel"), 1, cVB.oVB_GBResource.GetString("tTitleCancel")) == DialogResult.No)
                {
                    return;
                }
                if (oW_WhTax.W_PRCbCancelWhTax(cVB.tVB_BchCode, otbDocNo.Text))
                {
                    oW_SP.SP_SHWxMsg(oW_Resource.GetString("tMsgPrcComplete"), 1);
                    olaStaDoc.Text = cVB.oVB_GBResource.GetString("tCancel");
                    olaStaDoc.ForeColor = Color.Red;
                    ocmCancel.Enabled = false;
                    ocmApprove.Enabled = false;
                    // Two change-log entries are queued for the same document number, with codes
                    // 122 and 121, before the sync starts.
                    cSale.C_PRCxAdd2TmpLogChg(122, otbDocNo.Text, false);
                    cSale.C_PRCxAdd2TmpLogChg(121, otbDocNo.Text, false);
                    // The upload runs on a new thread so the form stays responsive. Threads
                    // created this way are foreground threads, so the process keeps running until
                    // the sync ends.
                    new System.Threading.Thread(() =>
                    {
                        new cSyncData().C_PRCxSyncUld(false);
                    }).Start();
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "ocmCancel_Click" + oEx.Message, true);
            }
        }

        /// <summary>
        /// Swaps in the enabled icon when the cancel button becomes enabled. Disabling it changes
        /// no image.
        /// </summary>
        private void ocmCancel_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                if (ocmCancel.Enabled)
                {
                    ocmCancel.BackgroundImage = Resources.CancelCirW_24;
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "ocmCancel_EnabledChanged " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Recomputes the vatable total from the product grid. For VAT rows it adds the net price;
        /// for rows whose VAT flag is not "1" it adds the full row total. The Tag keeps the save
        /// precision and the Text the display precision. Other sums built in the loop are not shown
        /// by this handler.
        /// </summary>
        private void ocmDefTotalAmt_Click(object sender, EventArgs e)
        {
            decimal ldPrice = 0;
            decimal ldVatForVatable = 0;
            decimal ldVatAmt = 0;
            decimal ldWhtRte = 0;
            decimal ldVatRte = 0;
            decimal ldTotal = 0;
            decimal ldPriceNoVat = 0;
            decimal ldVatNoAll = 0;
            decimal ldTotalNoVat = 0;
            decimal ldPriceNoVatAll = 0;
            decimal ldVatAll = 0;
            decimal ldSumVat = 0;
            decimal ldTotalNoVatAll = 0;
            try
            {
                for (int nIndex = ogdDataPdt.Rows.Fixed; nIndex < ogdDataPdt.Rows.Count; nIndex++)
                {
                    // The withholding rate cell may carry a percent sign, which is stripped before
                    // conversion. Convert.ToDecimal parses with the current culture and throws on
                    // text it cannot read, which ends the whole loop in the catch block.
                    ldWhtRte = Convert.ToDecimal(cExtensionMethods.SP_PRCtParseString(ogdDataPdt.GetData(nIndex, "ocbColPdtWhRte"), "0").Replace("%", ""));
                    ldVatRte = Convert.ToDecimal(cExtensionMethods.SP_PRCtParseString(ogdDataPdt.GetData(nIndex, "otbColPdtVatRate"), "0"));
                    ldTotal = Convert.ToDecimal(cExtensionMethods.SP_PRCtParseString(ogdDataPdt.GetData(nIndex, "otbColPdtTotalAmt"), "0"));
                    // A missing VAT flag defaults to "1", so such a row is treated as carrying
                    // VAT.
                    if (cExtensionMethods.SP_PRCtParseString(ogdDataPdt.GetData(nIndex, "otbColPdtStaVat"), "1") == "1")
                    {
                        // With flag "2" the row total is taken as the net amount and VAT is added
                        // on top. Example: 100 at 7% gives a price of 100 and VAT of 7.
                        if (oW_WhTax.tC_VatInOrEx == "2")
                        {
                            ldPrice = (ldTotal);//จำนวนเงิน
                            ldVatAmt = ldTotal * ldVatRte / 100; //ภาษี
                        }
                        else
                        {
                            // Otherwise VAT is taken out of the row total. Example: 107 at 7%
                            // gives a price of 10700 / 107 = 100 and VAT of 749 / 107 = 7.
                            ldPrice = (ldTotal * 100) / (100 + ldVatRte);//จำนวนเงิน
                            ldVatAmt = ((ldTotal * ldVatRte) / (100 + ldVatRte)); //ภาษี
                        }
                        ldPriceNoVat = ldTotal;
                        ldTotalNoVat = 0;
                    }
                    else
                    {
                        // A non-VAT row contributes nothing to price or VAT; its whole total goes
                        // to the non-VAT sum instead.
                        ldVatAmt = 0;
                        ldPrice = 0;
                        ldPriceNoVat = 0;
                        ldTotalNoVat = ldTotal;
                    }
                    // The withholding amount is based on the net price. Example: a price of 100 at
                    // a 3% rate gives 3. Non-VAT rows give 0 here because their price is 0.
                    ldVatForVatable = ldPrice * (ldWhtRte / 100);//ภาษี
                    ldVatNoAll += ldVatAmt;//ภาษี
                    ldTotalNoVatAll += ldTotalNoVat;
                    ldPriceNoVatAll += ldPrice;//จำนวนเงิน
                    ldVatAll += ldVatForVatable;//ยอดหัก ณ ที่จ่าย คำนวน
                    ldSumVat += ldPriceNoVat;//จำนวนเงิน
                }

                // Vatable is the net VAT prices plus the non-VAT totals. Example: a VAT-included
                // row of 107 at 7% plus a non-VAT row of 50 gives 100 + 50 = 150.
                otbTotalVatable.Tag = oW_SP.SP_SETtDecShwSve(1, (ldPriceNoVatAll + ldTotalNoVatAll), cVB.nVB_DecSave);
                otbTotalVatable.Text = oW_SP.SP_SETtDecShwSve(1, (ldPriceNoVatAll + ldTotalNoVatAll), cVB.nVB_DecShow);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "ocmDefTotalAmt_Click " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Runs the same per-row split as the vatable handler, then fills the VAT total. The Tag
        /// always gets the raw VAT sum at save precision. The shown text depends on the VAT mode,
        /// as the comment below explains.
        /// </summary>
        private void ocmDefTotalVat_Click(object sender, EventArgs e)
        {
            decimal ldPriceNoVat = 0;
            decimal ldVatForVatable = 0;
            decimal ldVatAmt = 0;
            decimal ldWhtRte = 0;
            decimal ldVatRte = 0;
            decimal ldTotal = 0;
            decimal ldPrice = 0;
            decimal ldVatNoAll = 0;
            decimal ldPriceNoVatAll = 0;
            decimal ldTotalNoVatAll = 0;
            decimal ldVatAll = 0;
            decimal ldSumVat = 0;
            decimal ldTotalNoVat = 0;
            try
            {
                for (int nIndex = ogdDataPdt.Rows.Fixed; nIndex < ogdDataPdt.Rows.Count; nIndex++)
                {
                    ldWhtRte = Convert.ToDecimal(cExtensionMethods.SP_PRCtParseString(ogdDataPdt.GetData(nIndex, "ocbColPdtWhRte"), "0").Replace("%", ""));
                    ldVatRte = Convert.ToDecimal(cExtensionMethods.SP_PRCtParseString(ogdDataPdt.GetData(nIndex, "otbColPdtVatRate"), "0"));
                    ldTotal = Convert.ToDecimal(cExtensionMethods.SP_PRCtParseString(ogdDataPdt.GetData(nIndex, "otbColPdtTotalAmt"), "0"));
                    // A missing VAT flag counts as "1", the same as in the vatable handler, so the
                    // two totals classify rows identically.
                    if (cExtensionMethods.SP_PRCtParseString(ogdDataPdt.GetData(nIndex, "otbColPdtStaVat"), "1") == "1")
                    {
                        if (oW_WhTax.tC_VatInOrEx == "2")
                        {
                            ldPrice = (ldTotal);//จำนวนเงิน
                            ldVatAmt = ldTotal * ldVatRte / 100; //ภาษี
                        }
                        else
                        {
                            ldPrice = (ldTotal * 100) / (100 + ldVatRte);//จำนวนเงิน
                            ldVatAmt = ((ldTotal * ldVatRte) / (100 + ldVatRte)); //ภาษี
                        }
                        // The gross row total is kept for VAT rows only; the text formula below
                        // subtracts the rounded vatable from it.
                        ldPriceNoVat = ldTotal;
                        ldTotalNoVat = 0;
                    }
                    else
                    {
                        ldVatAmt = 0;
                        ldPrice = 0;
                        ldPriceNoVat = 0;
                        ldTotalNoVat = ldTotal;
                    }
                    ldVatForVatable = ldPrice * (ldWhtRte / 100);//ภาษี
                    ldVatNoAll += ldVatAmt;//ภาษี
                    ldTotalNoVatAll += ldTotalNoVat;
                    ldPriceNoVatAll += ldPrice;//จำนวนเงิน
                    ldVatAll += ldVatForVatable;//ยอดหัก ณ ที่จ่าย คำนวน
                    ldSumVat += ldPriceNoVat;//จำนวนเงิน
                }
                // The raw VAT sum is kept at save precision, even when the shown text is derived
                // differently.
                otbTotalVat.Tag = oW_SP.SP_SETtDecShwSve(1, (ldVatNoAll), cVB.nVB_DecSave);
                // With VAT included, the shown VAT is the rows' total minus the
                // vatable amount rounded to display decimals, so the two boxes add back to the
                // entered total. Example at 2 decimals: one row of 100 at 7% gives a vatable of
                // 93.457943…, which rounds to 93.46, so the box shows 6.54.
                otbTotalVat.Text = oW_SP.SP_SETtDecShwSve(1, (oW_WhTax.tC_VatInOrEx == "2" ? ldVatNoAll : (ldSumVat + ldTotalNoVatAll) - Math.Round((ldPriceNoVatAll + ldTotalNoVatAll), cVB.nVB_DecShow)), cVB.nVB_DecShow);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "ocmDefTotalVat_Click " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Restores the shown withholding total from its Tag at display precision. An empty or
        /// non-numeric tag fails conversion and is only logged, leaving the text as it was.
        /// </summary>
        private void ocmDefTotalWhtAmt_Click(object sender, EventArgs e)
        {
            try
            {
                otbTotalWhtAmt.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(otbTotalWhtAmt.Tag), cVB.nVB_DecShow);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "ocmDefTotalWhtAmt_Click " + oEx.Message, true);
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Loads the document-reference rows for a document number, without a branch filter. Errors
        /// are logged and return an empty list.
        /// </summary>
        protected List<cmlTPSTWhTaxHDDocRef> W_GETaWhTaxHDDocRef(string ptDocNo)
        {
            try
            {
                cDatabase oDatabase = new cDatabase();
                StringBuilder oSql = new StringBuilder();
                List<cmlTPSTWhTaxHDDocRef> aoDataHDDocRef = new List<cmlTPSTWhTaxHDDocRef>();
                oSql.Clear();
                oSql.AppendLine(" SELECT HDD.FTBchCode, HDD.FTXshDocNo, HDD.FTXshRefDocNo, HDD.FTXshRefType, HDD.FTXshRefKey ");
                oSql.AppendLine(" , HDD.FDXshRefDocDate ");
                oSql.AppendLine(" FROM TPSTWhTaxHDDocRef HDD WITH(NOLOCK) ");
                oSql.AppendLine(" WHERE HDD.FTXshDocNo = '" + W_PRCtSqlEsc(ptDocNo) + "' ");

                return oDatabase.C_GETaDataQuery<cmlTPSTWhTaxHDDocRef>(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "W_GETaTaxHDDocRef" + oEx.Message, true);
            }
            return new List<cmlTPSTWhTaxHDDocRef>();
        }

        /// <summary>
        /// Loads the TARTSqHD header for the given number within the global branch code, so a
        /// number from another branch returns no rows. Errors are logged and return an empty list.
        /// </summary>
        protected List<cmlTARTSqHD> W_GETaTARTSqHD(string ptDocNo)
        {
            try
            {
                cDatabase oDatabase = new cDatabase();
                StringBuilder oSql = new StringBuilder();
                List<cmlTARTSqHD> aoWhTaxHDCst = new List<cmlTARTSqHD>();
                oSql.Clear();
                oSql.AppendLine(" SELECT FTBchCode, FTXshDocNo, FTShpCode, FNXshDocType, FDXshDocDate ");
                oSql.AppendLine(" , FTXshCshOrCrd, FTXshVATInOrEx, FTDptCode, FTWahCode, FTPosCode ");
                oSql.AppendLine(" , FTShfCode, FNSdtSeqNo, FTUsrCode, FTSpnCode, FTXshApvCode ");
                oSql.AppendLine(" , FTCstCode, FTXshDocVatFull, FTXshRefExt, FDXshRefExtDate, FTXshRefInt ");
                oSql.AppendLine(" , FDXshRefIntDate, FTXshRefAE, FNXshDocPrint, FTRteCode, FCXshRteFac ");
                oSql.AppendLine(" , FCXshTotal, FCXshTotalNV, FCXshTotalNoDis, FCXshTotalB4DisChgV, FCXshTotalB4DisChgNV ");
                oSql.AppendLine(" , FTXshDisChgTxt, FCXshDis, FCXshChg, FCXshTotalAfDisChgV, FCXshTotalAfDisChgNV ");
                oSql.AppendLine(" , FCXshRefAEAmt, FCXshAmtV, FCXshAmtNV, FCXshVat, FCXshVatable ");
                oSql.AppendLine(" , FTXshWpCode, FCXshWpTax, FCXshGrand, FCXshRnd, FTXshGndText ");
                oSql.AppendLine(" , FCXshPaid, FCXshLeft, FTXshRmk, FTXshStaRefund, FTXshStaDoc ");
                oSql.AppendLine(" , FTXshStaApv, FTXshStaPrcDoc, FTXshStaPaid, FNXshStaDocAct, FNXshStaRef ");
                oSql.AppendLine(" , FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine(" FROM TARTSqHD  WITH(NOLOCK) ");
                oSql.AppendLine(" WHERE FTBchCode = '" + W_PRCtSqlEsc(cVB.tVB_BchCode) + "' AND FTXshDocNo = '" + W_PRCtSqlEsc(ptDocNo) + "' ");
                return oDatabase.C_GETaDataQuery<cmlTARTSqHD>(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "W_GETaWhTaxHDCst" + oEx.Message, true);
            }
            return new List<cmlTARTSqHD>();
        }

        private void opnCustomer_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Opens the subdistrict picker filtered by the district code held in the district box's
        /// Tag. It requires a district name first and otherwise only moves focus there. A null Tag
        /// throws on ToString, and the catch only logs it.
        /// </summary>
        private void ocmSchSDis_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(otbAddV1DstCode.Text))
                {
                    otbAddV1DstCode.Focus();
                    return;
                }

                // The using block disposes the popup after its result and chosen code and name
                // have been read.
                using (wSearch2Column poPopSearch = new wSearch2Column("TCNMSubDistrict", otbAddV1DstCode.Tag.ToString()))
                {
                    if (poPopSearch.ShowDialog() == DialogResult.OK)
                    {
                        otbAddV1SubDist.Tag = poPopSearch.oW_DataSearch.tCode;
                        otbAddV1SubDist.Text = poPopSearch.oW_DataSearch.tName;
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "W_GETaTaxHDDocRef" + oEx.Message, true);
            }
        }

        private void ocmSchDis_Click(object sender, EventArgs e)
        {
            try
            {
                //ถ้ายังไม่เลือก Pvn
                if (string.IsNullOrEmpty(otbAddV1PvnCode.Text))
                {
                    otbAddV1PvnCode.Focus();
                    return;
                }

                // The district picker is filtered by the province code in the province Tag.
                // Choosing a district invalidates the subdistrict, so that box is cleared.
                using (wSearch2Column poPopSearch = new wSearch2Column("TCNMDistrict", otbAddV1PvnCode.Tag.ToString()))
                {
                    if (poPopSearch.ShowDialog() == DialogResult.OK)
                    {
                        otbAddV1DstCode.Tag = poPopSearch.oW_DataSearch.tCode;
                        otbAddV1DstCode.Text = poPopSearch.oW_DataSearch.tName;
                        otbAddV1SubDist.Tag = "";
                        otbAddV1SubDist.Text = "";
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "W_GETaTaxHDDocRef" + oEx.Message, true);
            }
        }

        /// <summary>
        /// Opens the province picker with an empty filter key. A new province clears both the
        /// district and the subdistrict, keeping the three levels consistent.
        /// </summary>
        private void ocmSchPvt_Click(object sender, EventArgs e)
        {
            try
            {
                using (wSearch2Column poPopSearch = new wSearch2Column("TCNMProvince", ""))
                {
                    if (poPopSearch.ShowDialog() == DialogResult.OK)
                    {
                        otbAddV1PvnCode.Tag = (poPopSearch.oW_DataSearch.tCode);
                        otbAddV1PvnCode.Text = (poPopSearch.oW_DataSearch.tName);
                        otbAddV1SubDist.Tag = "";
                        otbAddV1SubDist.Text = "";
                        otbAddV1DstCode.Tag = "";
                        otbAddV1DstCode.Text = "";
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "W_GETaTaxHDDocRef" + oEx.Message, true);
            }
        }

        /// <summary>
        /// Looks up one province code and returns its name in the current language. The LEFT JOIN
        /// with ISNULL returns the code with an empty name when no translation row exists. DISTINCT
        /// removes duplicate pairs. Errors are logged and return an empty list.
        /// </summary>
        protected List<cmlSearch> W_GETaProvince(string ptPvnCode)
        {
            try
            {
                cDatabase oDatabase = new cDatabase();
                StringBuilder oSql = new StringBuilder();
                List<cmlSearch> aoDataReturn = new List<cmlSearch>();
                oSql.Clear();
                oSql.AppendLine("SELECT DISTINCT PVN.FTPvnCode AS tCode ");
                oSql.AppendLine(", ISNULL(PVNL.FTPvnName,'') AS tName ");
                oSql.AppendLine("FROM TCNMProvince PVN WITH(NOLOCK) ");
                oSql.AppendLine("LEFT JOIN TCNMProvince_L PVNL WITH(NOLOCK) ON ");
                // The language id is interpolated as a number, so it needs no quoting or escaping.
                oSql.AppendLine($"\t  PVN.FTPvnCode = PVNL.FTPvnCode AND PVNL.FNLngID = {cVB.nVB_Language} ");
                oSql.AppendLine(" WHERE PVN.FTPvnCode = '" + W_PRCtSqlEsc(ptPvnCode) + "' ");
                return oDatabase.C_GETaDataQuery<cmlSearch>(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "W_GETaProvinceText" + oEx.Message, true);
            }
            return new List<cmlSearch>();
        }
        /// <summary>
        /// Looks up one district code the same way as the province lookup, returning an empty name
        /// when the current language has no translation row. Errors are logged and return an empty
        /// list.
        /// </summary>
        protected List<cmlSearch> W_GETaDistrict(string ptDstCode)
        {
            try
            {
                cDatabase oDatabase = new cDatabase();
                StringBuilder oSql = new StringBuilder();
                List<cmlSearch> aoDataReturn = new List<cmlSearch>();
                oSql.Clear();
                oSql.AppendLine("SELECT DISTINCT DST.FTDstCode AS tCode ");
                oSql.AppendLine(", ISNULL(DSTL.FTDstName,'') AS tName ");
                oSql.AppendLine("FROM TCNMDistrict DST WITH(NOLOCK) ");
                oSql.AppendLine("LEFT JOIN TCNMDistrict_L DSTL WITH(NOLOCK) ON ");
                oSql.AppendLine($"\t  DST.FTDstCode = DSTL.FTDstCode AND DSTL.FNLngID = {cVB.nVB_Language} ");
                oSql.AppendLine(" WHERE DST.FTDstCode = '" + W_PRCtSqlEsc(ptDstCode) + "' ");
                return oDatabase.C_GETaDataQuery<cmlSearch>(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wWhTax", "W_GETaDistrict" + oEx.Message, true);
            }
            return new List<cmlSearch>();
        }

        #endregion
    }
}
