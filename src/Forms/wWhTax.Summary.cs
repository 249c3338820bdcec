/*
 * Loads a customer's tax address into the form's header fields and keeps the product grid's tax
 * totals and the approve button in step with the grid. W_DATxQuotationDT refills the grid from
 * quotation detail rows and then runs W_DATxSummaryAmount, which derives vatable amount, VAT and
 * withholding for each row from the row's rates and writes the form totals; W_DATxWhTaxAmount
 * instead sums withholding amounts already typed into the grid. W_DATxChangeSummary and
 * W_DATxWhTaxSummary rebuild the total and grand total from figures typed into the summary boxes.
 * Each summary figure is stored rounded in a control's Tag and its Text is formatted from that
 * Tag. Every method catches its own exceptions and logs them instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TeldeVan.Class;

namespace TeldeVan.Forms
{
    public partial class wWhTax : Form
    {
        #region Function

        /// <summary>
        /// Get Tax Address
        /// </summary>
        /// <param name="ptCstCode"></param>
        /// <param name="ptTaxNo"></param>
        private void W_DATxLoadTaxAddress(string ptCstCode, string ptTaxNo)
        {
            // Clears the tax-address fields, then fills them from the first address record found
            // for the customer, turning the stored province, district and sub-district codes into
            // names.
            Class.cTax oTax;
            List<Models.Database.cmlTCNMTaxAddress> aoTaxAddress;
            List<Models.Other.cmlSearch> aoSearch;
            List<Models.Other.cmlSearch> aoDistinct;
            List<Models.Other.cmlSearch> aoSubDistrict;
            try
            {
                aoTaxAddress = new List<Models.Database.cmlTCNMTaxAddress>();
                aoSearch = new List<Models.Other.cmlSearch>();
                aoDistinct = new List<Models.Other.cmlSearch>();
                aoSubDistrict = new List<Models.Other.cmlSearch>();
                // Every header field is cleared first, so an empty customer code or a lookup that
                // finds nothing leaves a blank form rather than the previous customer's data;
                // business type falls back to index 1 and head-office status to index 0.
                ocbBsnType.SelectedIndex = 1;
                ocbStaHQ.SelectedIndex = 0;
                otbBchCode.Text = "";
                otbCstTel.Text = "";
                otbCstFax.Text = "";
                otbAdd1V2.Text = "";
                otbAdd2V2.Text = "";
                otbCstTaxID.Text = "";
                otbCstTaxID.Tag = "";
                otbCstTaxName.Text = "";
                otbAddV1No.Text = "";
                otbAddV1Village.Text = "";
                otbAddV1Soi.Text = "";
                otbAddV1Road.Text = "";
                otbAddV1PvnCode.Tag = "";
                otbAddV1PvnCode.Text = "";
                otbAddV1DstCode.Tag = "";
                otbAddV1DstCode.Text = "";
                otbAddV1SubDist.Tag = "";
                otbAddV1SubDist.Text = "";
                otbAddV1PostCode.Text = "";

                // With no customer code the method stops here with all fields blank.
                if (string.IsNullOrEmpty(ptCstCode))
                {
                    return;
                }

                // The tax number and customer code are set before the lookup so they remain when
                // no address record is found.
                otbCstTaxID.Text = ptTaxNo;
                otbCstTaxID.Tag = ptCstCode;

                oTax = new Class.cTax();
                // The lookup key is the tax number when one is given and the customer code
                // otherwise; only the first returned record is used.
                if (string.IsNullOrEmpty(ptTaxNo))
                {
                    aoTaxAddress = oTax.C_GETaTaxAddress(ptCstCode, 1);
                }
                else
                {
                    aoTaxAddress = oTax.C_GETaTaxAddress(ptTaxNo, 1);
                }

                if ((aoTaxAddress == null) || (aoTaxAddress.Count == 0))
                {
                    return;
                }

                otbCstTaxName.Text = aoTaxAddress[0].FTAddName.SP_PRCtParseString("");
                otbCstTaxID.Text = aoTaxAddress[0].FTAddTaxNo.SP_PRCtParseString("");

                // A flag of "1" selects the first entry of each combo box; any other value,
                // including null, selects the second.
                ocbBsnType.SelectedIndex = aoTaxAddress[0].FTAddStaBusiness == "1" ? 0 : 1;
                ocbStaHQ.SelectedIndex = aoTaxAddress[0].FTAddStaHQ == "1" ? 0 : 1;
                otbBchCode.Text = aoTaxAddress[0].FTAddStaBchCode.SP_PRCtParseString("");
                otbCstTel.Text = aoTaxAddress[0].FTAddTel.SP_PRCtParseString("");
                otbCstFax.Text = aoTaxAddress[0].FTAddFax.SP_PRCtParseString("");

                // The Tag now takes the shared customer code from cVB rather than the ptCstCode
                // argument.
                otbCstTaxID.Tag = Class.cVB.tVB_CstCode;
                otbAddV1No.Text = aoTaxAddress[0].FTAddV1No.SP_PRCtParseString("");
                otbAddV1Village.Text = aoTaxAddress[0].FTAddV1Village.SP_PRCtParseString("");
                otbAddV1Soi.Text = aoTaxAddress[0].FTAddV1Soi.SP_PRCtParseString("");
                otbAddV1Road.Text = aoTaxAddress[0].FTAddV1Road.SP_PRCtParseString("");
                otbAddV1SubDist.Text = aoTaxAddress[0].FTAddV1SubDist.SP_PRCtParseString("");
                otbAddV1DstCode.Text = aoTaxAddress[0].FTAddV1DstCode.SP_PRCtParseString("");
                otbAddV1PvnCode.Text = aoTaxAddress[0].FTAddV1PvnCode.SP_PRCtParseString("");

                // The raw province, district and sub-district codes shown just above are replaced
                // by the name from each lookup, with the code kept in the Tag; when a lookup
                // returns nothing both Text and Tag are cleared, so the raw code does not stay on
                // screen.
                aoSearch = W_GETaProvince(aoTaxAddress[0].FTAddV1PvnCode.SP_PRCtParseString(""));
                if ((aoSearch != null) && (aoSearch.Count > 0))
                {
                    otbAddV1PvnCode.Tag = aoSearch[0].tCode.SP_PRCtParseString("");
                    otbAddV1PvnCode.Text = aoSearch[0].tName.SP_PRCtParseString("");
                }
                else
                {
                    otbAddV1PvnCode.Tag = "";
                    otbAddV1PvnCode.Text = "";
                }

                aoDistinct = W_GETaDistrict(aoTaxAddress[0].FTAddV1DstCode.SP_PRCtParseString(""));
                if ((aoDistinct != null) && (aoDistinct.Count > 0))
                {
                    otbAddV1DstCode.Tag = aoDistinct[0].tCode.SP_PRCtParseString("");
                    otbAddV1DstCode.Text = aoDistinct[0].tName.SP_PRCtParseString("");
                }
                else
                {
                    otbAddV1DstCode.Tag = "";
                    otbAddV1DstCode.Text = "";
                }

                aoSubDistrict = W_GETaSubDistrict(aoTaxAddress[0].FTAddV1SubDist.SP_PRCtParseString(""));
                if ((aoSubDistrict != null) && (aoSubDistrict.Count > 0))
                {
                    otbAddV1SubDist.Tag = aoSubDistrict[0].tCode.SP_PRCtParseString("");
                    otbAddV1SubDist.Text = aoSubDistrict[0].tName.SP_PRCtParseString("");
                }
                else
                {
                    otbAddV1SubDist.Tag = "";
                    otbAddV1SubDist.Text = "";
                }

                otbAddV1PostCode.Text = aoTaxAddress[0].FTAddV1PostCode.SP_PRCtParseString("");


                otbAdd1V2.Text = aoTaxAddress[0].FTAddV2Desc1.SP_PRCtParseString("");
                otbAdd2V2.Text = aoTaxAddress[0].FTAddV2Desc2.SP_PRCtParseString("");


            }
            catch (Exception oEx)
            {
                // A failure is only logged, and the fields keep whatever was set before the
                // exception.
                new Class.cLog().C_WRTxLog("wWhTax", "W_DATxLoadTaxAddress " + oEx.Message, true);
            }

        }

        /// <summary>
        /// Summary Amount
        /// </summary>
        private void W_DATxSummaryAmount()
        {
            decimal cVatable; // มูลค่าสินค้า (amount of goods)
            decimal cVatRat; //อัตราภาษี.
            decimal cTotWhtValue; //ยอดหักนำรวม.
            decimal cVatAmt; // ภาษีมูลค่าเพิ่ม 7% (value added tax 7%)
            decimal cWhtRate;
            decimal cPdtTotal;
            decimal cWhtValue;
            decimal cTotVatAmt;
            decimal cTotVatable;
            decimal cTotal_SumNV; //ราคารวม รวม
            decimal cTotal_SumV; //ราคารวม รวม
            decimal cTotal_SumV_V;
            decimal cTotal_SumV_NV;
            try
            {
                // Walks every non-fixed grid row, splits its total into vatable amount and VAT by
                // the form's VAT mode, derives the row's withholding amount from its rate, writes
                // the formatted row values back, and then fills the summary boxes.
                cVatAmt = 0;
                cVatable = 0;
                cTotWhtValue = 0;
                cTotVatAmt = 0;
                cTotVatable = 0;

                cTotal_SumNV = 0;
                cTotal_SumV = 0;
                cTotal_SumV_V = 0;
                cTotal_SumV_NV = 0;

                for (int nRow = ogdDataPdt.Rows.Fixed; nRow < ogdDataPdt.Rows.Count; nRow++)
                {
                    // The withholding rate cell may carry a "%" suffix added by this method on an
                    // earlier pass, so it is stripped before conversion; an empty cell counts as
                    // zero.
                    cWhtRate = Convert.ToDecimal(ogdDataPdt.GetData(nRow, "ocbColPdtWhRte").SP_PRCtParseString("0").Replace("%", ""));
                    cVatRat = Convert.ToDecimal(ogdDataPdt.GetData(nRow, "otbColPdtVatRate").SP_PRCtParseString("0"));
                    cPdtTotal = Convert.ToDecimal(ogdDataPdt.GetData(nRow, "otbColPdtTotalAmt").SP_PRCtParseString("0"));

                    // Only a VAT flag of "1" makes the row VAT-able; an empty cell defaults to
                    // "1", while any other value, such as the "2" written by W_DATxQuotationDT for
                    // a missing VAT type, makes it non-VAT.
                    if (ogdDataPdt.GetData(nRow, "otbColPdtStaVat").SP_PRCtParseString("1") == "1")
                    {
                        // Mode "2" adds VAT on top of the row total: total 100 at rate 7 gives
                        // vatable 100 and VAT 7. Any other mode treats the total as VAT-inclusive:
                        // total 107 at rate 7 gives vatable 107×100/107 = 100 and VAT 107×7/107 =
                        // 7.
                        if (oW_WhTax.tC_VatInOrEx == "2") //7% แยก
                        {
                            cVatable = cPdtTotal;
                            cVatAmt = (cPdtTotal * cVatRat) / 100;

                        }
                        else //7 In
                        {
                            cVatable = (cPdtTotal * 100) / (100 + cVatRat);
                            cVatAmt = (cPdtTotal * cVatRat) / (100 + cVatRat);
                        }

                        cTotal_SumV = cPdtTotal;
                        cTotal_SumNV = 0;
                    }
                    else
                    {
                        // Non-VAT rows add their whole total to the non-VAT sum and have zero
                        // vatable amount, so their withholding amount below is zero.
                        cVatAmt = 0;
                        cVatable = 0;
                        cTotal_SumV = 0;
                        cTotal_SumNV = cPdtTotal;

                    }

                    // Withholding is taken on the vatable amount only: vatable 100 at rate 3 gives
                    // 3.
                    cWhtValue = (cVatable * cWhtRate) / 100;

                    cTotVatAmt += cVatAmt;
                    cTotVatable += cVatable;
                    cTotWhtValue += cWhtValue;
                    cTotal_SumV_V += cTotal_SumV;
                    cTotal_SumV_NV += cTotal_SumNV;

                    // Row values are written back formatted with nVB_DecShow, and the rate gets
                    // its "%" suffix again.
                    ogdDataPdt.SetData(nRow, "otbColPdtTotalAmt", oW_SP.SP_SETtDecShwSve(1, cPdtTotal, Class.cVB.nVB_DecShow));

                    ogdDataPdt.SetData(nRow, "ocbColPdtWhRte", oW_SP.SP_SETtDecShwSve(1, cWhtRate, Class.cVB.nVB_DecShow) + "%");
                    ogdDataPdt.SetData(nRow, "otbColPdtWhtAmt", oW_SP.SP_SETtDecShwSve(1, cWhtValue, Class.cVB.nVB_DecShow));

                }

                // The vatable box holds the VAT-able base plus the non-VAT totals; its Tag is
                // rounded with nVB_DecSave while its Text uses nVB_DecShow.
                otbTotalVatable.Tag = oW_SP.SP_SETtDecShwSve(1, cTotVatable + cTotal_SumV_NV, Class.cVB.nVB_DecSave);
                otbTotalVat.Tag = oW_SP.SP_SETtDecShwSve(1, cTotVatAmt, Class.cVB.nVB_DecSave);
                otbTotalVatable.Text = oW_SP.SP_SETtDecShwSve(1, cTotVatable + cTotal_SumV_NV, Class.cVB.nVB_DecShow);
                // With VAT included, the shown VAT is the rows' total less the rounded vatable
                // amount, so the two boxes add back to the entered total.
                otbTotalVat.Text = oW_SP.SP_SETtDecShwSve(1, (oW_WhTax.tC_VatInOrEx == "2" ? cTotVatAmt : (cTotal_SumV_V + cTotal_SumV_NV) - Math.Round(cTotVatable + cTotal_SumV_NV, Class.cVB.nVB_DecShow)), Class.cVB.nVB_DecShow);

                // Total is VAT plus vatable plus non-VAT amounts, and grand total is that less
                // withholding: vatable 100, VAT 7, non-VAT 50 and withholding 3 give total 157 and
                // grand 154. These Tags are rounded with nVB_DecShow and the Texts are formatted
                // from them.
                olaTotal.Tag = oW_SP.SP_SETtDecShwSve(1, cTotVatAmt + cTotVatable + cTotal_SumV_NV, Class.cVB.nVB_DecShow);
                otbTotalWhtAmt.Tag = oW_SP.SP_SETtDecShwSve(1, cTotWhtValue, Class.cVB.nVB_DecShow);
                olaGrand.Tag = oW_SP.SP_SETtDecShwSve(1, cTotVatAmt + cTotVatable + cTotal_SumV_NV - cTotWhtValue, Class.cVB.nVB_DecShow);


                olaTotal.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(olaTotal.Tag), Class.cVB.nVB_DecShow);
                otbTotalWhtAmt.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(otbTotalWhtAmt.Tag), Class.cVB.nVB_DecShow);
                olaGrand.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(olaGrand.Tag), Class.cVB.nVB_DecShow);

                // Language 2 spells the grand total in English from the decimal; otherwise the
                // Thai text is built from the formatted string.
                if (Class.cVB.nVB_Language == 2)
                {
                    otbGrandTxt.Text = Class.cSale.C_GETtGndTextEN(Convert.ToDecimal(olaGrand.Tag));
                }
                else
                {
                    otbGrandTxt.Text = Class.cSale.C_GETtGndTextTH(oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(olaGrand.Tag), Class.cVB.nVB_DecShow));
                }

                // Approval is re-checked because the grid rows may have changed.
                W_CHKxDataApprove(); //ตรวจการอนุมัติ

            }
            catch (Exception oEx)
            {
                // A conversion failure in one row stops the whole update, leaving earlier rows
                // already rewritten but the summary boxes unchanged.
                new Class.cLog().C_WRTxLog("wWhTax", "W_DATxSummaryAmout " + oEx.Message, true);
            }

        }

        /// <summary>
        /// Change Summary
        /// </summary>
        private void W_DATxChangeSummary()
        {
            decimal cVatable;
            decimal cVatAmt;
            decimal cTotWhtValue;

            try
            {
                // Takes the vatable and VAT figures typed into the summary boxes as given, rounds
                // them into their Tags, and rebuilds total and grand total with the withholding
                // amount held in its Tag; the grid is not read. Non-numeric vatable text throws
                // here before anything changes and is only logged.
                otbTotalVatable.Tag = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(otbTotalVatable.Text), Class.cVB.nVB_DecShow);
                otbTotalVat.Tag = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(otbTotalVat.Text), Class.cVB.nVB_DecShow);

                cVatable = Convert.ToDecimal(otbTotalVatable.Text);
                cVatAmt = Convert.ToDecimal(otbTotalVat.Text);
                cTotWhtValue = Convert.ToDecimal(otbTotalWhtAmt.Tag);
                olaTotal.Tag = oW_SP.SP_SETtDecShwSve(1, cVatAmt + cVatable, Class.cVB.nVB_DecShow);
                olaGrand.Tag = oW_SP.SP_SETtDecShwSve(1, cVatAmt + cVatable - cTotWhtValue, Class.cVB.nVB_DecShow);


                otbTotalVatable.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(otbTotalVatable.Tag), Class.cVB.nVB_DecShow);
                otbTotalVat.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(otbTotalVat.Tag), Class.cVB.nVB_DecShow);
                olaTotal.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(olaTotal.Tag), Class.cVB.nVB_DecShow);
                otbTotalWhtAmt.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(otbTotalWhtAmt.Tag), Class.cVB.nVB_DecShow);
                // The grand total Text uses the withholding Text just reformatted, while the
                // spelled-out text below uses the grand total Tag, which was built from the
                // withholding Tag.
                olaGrand.Text = oW_SP.SP_SETtDecShwSve(1, cVatAmt + cVatable - Convert.ToDecimal(otbTotalWhtAmt.Text), Class.cVB.nVB_DecShow);

                if (Class.cVB.nVB_Language == 2)
                {
                    otbGrandTxt.Text = Class.cSale.C_GETtGndTextEN(Convert.ToDecimal(olaGrand.Tag));
                }
                else
                {
                    otbGrandTxt.Text = Class.cSale.C_GETtGndTextTH(oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(olaGrand.Tag), Class.cVB.nVB_DecShow));
                }

            }
            catch (Exception oEx)
            {
                new Class.cLog().C_WRTxLog("wWhTax", "W_DATxChangeSummary " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Like W_DATxSummaryAmount, but each row's withholding amount is taken from the grid as
        /// entered instead of being derived from a rate, and every row is split into vatable amount
        /// and VAT by the form's VAT mode whatever its VAT flag, with no separate non-VAT sum. All
        /// Tags here are rounded with nVB_DecShow.
        /// </summary>
        private void W_DATxWhTaxAmount()
        {
            decimal cVatable; // มูลค่าสินค้า (amount of goods)
            decimal cVatRat; //อัตราภาษี.
            decimal cTotWhtValue; //ยอดหักนำรวม.
            decimal cVatAmt; // ภาษีมูลค่าเพิ่ม 7% (value added tax 7%)
            decimal cWhtValue;
            decimal cPdtTotal;
            decimal cTotVatAmt;
            decimal cTotVatable;
            try
            {
                cVatAmt = 0;
                cVatable = 0;
                cTotWhtValue = 0;
                cTotVatAmt = 0;
                cTotVatable = 0;
                for (int nRow = ogdDataPdt.Rows.Fixed; nRow < ogdDataPdt.Rows.Count; nRow++)
                {

                    // The entered amount is reformatted in place; an empty cell counts as zero.
                    cWhtValue = Convert.ToDecimal(ogdDataPdt.GetData(nRow, "otbColPdtWhtAmt").SP_PRCtParseString("0"));
                    ogdDataPdt.SetData(nRow, "otbColPdtWhtAmt", oW_SP.SP_SETtDecShwSve(1, cWhtValue, Class.cVB.nVB_DecShow));

                    cVatRat = Convert.ToDecimal(ogdDataPdt.GetData(nRow, "otbColPdtVatRate").SP_PRCtParseString("0"));
                    cPdtTotal = Convert.ToDecimal(ogdDataPdt.GetData(nRow, "otbColPdtTotalAmt").SP_PRCtParseString("0"));

                    // Same split as in W_DATxSummaryAmount: mode "2" adds VAT on top, any other
                    // mode treats the total as VAT-inclusive.
                    if (oW_WhTax.tC_VatInOrEx == "2") //7% แยก
                    {
                        cVatable = cPdtTotal;
                        cVatAmt = (cPdtTotal * cVatRat) / 100;

                    }
                    else //7 In
                    {
                        cVatable = (cPdtTotal * 100) / (100 + cVatRat);
                        cVatAmt = (cPdtTotal * cVatRat) / (100 + cVatRat);
                    }

                    cTotVatAmt += cVatAmt;
                    cTotVatable += cVatable;
                    cTotWhtValue += cWhtValue;

                }

                // Total and grand total are formed as in W_DATxSummaryAmount without a non-VAT
                // part: vatable 100, VAT 7 and withholding 5 give total 107 and grand 102.
                otbTotalVatable.Tag = oW_SP.SP_SETtDecShwSve(1, cTotVatable, Class.cVB.nVB_DecShow);
                otbTotalVat.Tag = oW_SP.SP_SETtDecShwSve(1, cTotVatAmt, Class.cVB.nVB_DecShow);

                olaTotal.Tag = oW_SP.SP_SETtDecShwSve(1, cTotVatAmt + cTotVatable, Class.cVB.nVB_DecShow);
                otbTotalWhtAmt.Tag = oW_SP.SP_SETtDecShwSve(1, cTotWhtValue, Class.cVB.nVB_DecShow);
                olaGrand.Tag = oW_SP.SP_SETtDecShwSve(1, cTotVatAmt + cTotVatable - cTotWhtValue, Class.cVB.nVB_DecShow);

                otbTotalVatable.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(otbTotalVatable.Tag), Class.cVB.nVB_DecShow);
                otbTotalVat.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(otbTotalVat.Tag), Class.cVB.nVB_DecShow);

                olaTotal.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(olaTotal.Tag), Class.cVB.nVB_DecShow);
                otbTotalWhtAmt.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(otbTotalWhtAmt.Tag), Class.cVB.nVB_DecShow);
                olaGrand.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(olaGrand.Tag), Class.cVB.nVB_DecShow);

                if (Class.cVB.nVB_Language == 2)
                {
                    otbGrandTxt.Text = Class.cSale.C_GETtGndTextEN(Convert.ToDecimal(olaGrand.Tag));
                }
                else
                {
                    otbGrandTxt.Text = Class.cSale.C_GETtGndTextTH(oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(olaGrand.Tag), Class.cVB.nVB_DecShow));
                }

                W_CHKxDataApprove(); //ตรวจการอนุมัติ
            }
            catch (Exception oEx)
            {
                new Class.cLog().C_WRTxLog("wWhTax", "W_DATxWhTaxAmount " + oEx.Message, true);
            }

        }

        /// <summary>
        /// Rebuilds total and grand total from the three figures typed into the summary boxes,
        /// including the withholding box, without reading the grid or re-checking approval.
        /// </summary>
        private void W_DATxWhTaxSummary()
        {
            decimal cVatable;
            decimal cVatAmt;
            decimal cTotWhtValue;

            try
            {

                // All three conversions run before any write, so non-numeric text in any box is
                // logged and leaves every box unchanged.
                cVatable = Convert.ToDecimal(otbTotalVatable.Text);
                cVatAmt = Convert.ToDecimal(otbTotalVat.Text);
                cTotWhtValue = Convert.ToDecimal(otbTotalWhtAmt.Text);

                olaTotal.Tag = oW_SP.SP_SETtDecShwSve(1, cVatAmt + cVatable, Class.cVB.nVB_DecShow);
                olaGrand.Tag = oW_SP.SP_SETtDecShwSve(1, cVatAmt + cVatable - cTotWhtValue, Class.cVB.nVB_DecShow);

                otbTotalVatable.Tag = oW_SP.SP_SETtDecShwSve(1, cVatable, Class.cVB.nVB_DecShow);
                otbTotalVat.Tag = oW_SP.SP_SETtDecShwSve(1, cVatAmt, Class.cVB.nVB_DecShow);
                otbTotalVatable.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(otbTotalVatable.Tag), Class.cVB.nVB_DecShow);
                otbTotalVat.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(otbTotalVat.Tag), Class.cVB.nVB_DecShow);

                olaTotal.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(olaTotal.Tag), Class.cVB.nVB_DecShow);
                otbTotalWhtAmt.Text = oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(otbTotalWhtAmt.Text), Class.cVB.nVB_DecShow);
                olaGrand.Text = oW_SP.SP_SETtDecShwSve(1, cVatAmt + cVatable - cTotWhtValue, Class.cVB.nVB_DecShow);

                if (Class.cVB.nVB_Language == 2)
                {
                    otbGrandTxt.Text = Class.cSale.C_GETtGndTextEN(Convert.ToDecimal(olaGrand.Tag));
                }
                else
                {
                    otbGrandTxt.Text = Class.cSale.C_GETtGndTextTH(oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(olaGrand.Tag), Class.cVB.nVB_DecShow));
                }

                return;
            }
            catch (Exception oEx)
            {
                new Class.cLog().C_WRTxLog("wWhTax", "W_DATxChangeSummary " + oEx.Message, true);
            }

        }

        /// <summary>
        /// Qoutation
        /// </summary>
        /// <param name="paoSqDT"></param>
        private void W_DATxQuotationDT(List<Models.DatabaseTmp.cmlTARTSqDTTmp> paoSqDT)
        {
            try
            {

                // A null list leaves the grid as it was, while an empty list clears it to the
                // fixed rows and yields zero totals.
                if (paoSqDT == null)
                {
                    return;
                }

                // atW_SqPdtDT is reset to an empty list here and is not filled in this method.
                atW_SqPdtDT = new List<string>();

                // Cutting the row count back to the fixed rows removes all previous data rows.
                ogdDataPdt.Rows.Count = ogdDataPdt.Rows.Fixed;
                foreach (var oItem in paoSqDT)
                {
                    ogdDataPdt.Rows.Add();
                    // Sequence numbers count data rows from 1.
                    ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtSeq", (ogdDataPdt.Rows.Count - ogdDataPdt.Rows.Fixed).ToString());
                    ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtCode", oItem.FTPdtCode);
                    ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtBar", oItem.FTXsdBarCode);
                    ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtName", oItem.FTXsdPdtName);
                    // Every row starts with the shared withholding type and rate from cVB rather
                    // than values from the quotation line.
                    ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "ocbColPdtType", Class.cVB.tVB_WhTaxText);
                    ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "ocbColPdtWhRte", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(Class.cVB.cVB_WhTaxValue), Class.cVB.nVB_DecShow));
                    ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtTotalAmt", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oItem.FCXsdNetAfHD), Class.cVB.nVB_DecShow));
                    ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtRemark", oItem.FTXsdRmk);
                    // The quotation's withholding amount is written here, but W_DATxSummaryAmount
                    // below recomputes it from the rate and vatable amount and overwrites it.
                    ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtWhtAmt", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oItem.FCXsdWhtAmt).SP_PRCnParseInt(0), Class.cVB.nVB_DecShow));
                    ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "ocmColPdtDel", Properties.Resources.DeleteB_32);
                    // A missing VAT type becomes "2", which W_DATxSummaryAmount treats as non-VAT.
                    ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtStaVat", string.IsNullOrEmpty(oItem.FTXsdVatType) ? "2" : oItem.FTXsdVatType);
                    ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtVatRate", oW_SP.SP_SETtDecShwSve(1, Convert.ToDecimal(oItem.FCXsdVatRate), Class.cVB.nVB_DecShow));
                    ogdDataPdt.SetData(ogdDataPdt.Rows.Count - 1, "otbColPdtSqSeqNo", oItem.FNXsdSeqNo);

                }

                // Column setup, totals and posting options run only after all rows are in, since
                // the summary reads every row.
                W_SETxColGrid(ogdDataPdt);
                W_DATxSummaryAmount(); //คำนวณยอดสรุปภาษี
                W_CHKxOptionPost(1);

                return;
            }
            catch (Exception oEx)
            {
                new Class.cLog().C_WRTxLog("wWhTax", "W_DATxQuotationDT " + oEx.Message, true);
            }
        }

        /// <summary>
        /// ตรวจการอนุมัติ
        /// </summary>
        private void W_CHKxDataApprove()
        {
            string tWhTypeCode;

            tWhTypeCode = "";

            try
            {
                // Approval is disabled first and enabled only at the end, so a grid with no data
                // rows, an empty tax ID, a row lacking a withholding type or rate, or an exception
                // all leave the button disabled.
                ocmApprove.Enabled = false;

                if (ogdDataPdt.Rows.Count - ogdDataPdt.Rows.Fixed <= 0)
                {
                    return;
                }

                if (string.IsNullOrEmpty(otbCstTaxID.Text))
                {
                    return;
                }

                for (int nRow = ogdDataPdt.Rows.Fixed; nRow < ogdDataPdt.Rows.Count; nRow++)
                {
                    var tWhType = ogdDataPdt.GetData(nRow, "ocbColPdtType").SP_PRCtParseString("0");
                    tWhTypeCode = ogdDataPdt.GetData(nRow, "ocbColPdtWhRte").SP_PRCtParseString("");


                    // The first incomplete row ends the check with the button still disabled.
                    if (string.IsNullOrEmpty(tWhType) || string.IsNullOrEmpty(tWhTypeCode))
                    {
                        return;
                    }
                }

                ocmApprove.Enabled = true;
            }
            catch (Exception oEx)
            {
                new Class.cLog().C_WRTxLog("wWhTax", "W_CHKbPdtData " + oEx.Message, true);
            }
        }

        #endregion


    }
}
