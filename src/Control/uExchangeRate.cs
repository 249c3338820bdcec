/*
 * Shows one exchange-rate choice as a clickable row: the constructor converts a local amount into
 * the rate's currency, adds a rounding difference, displays the result and greys the row when that
 * amount is unusable. Clicking the row or most of its parts copies the rate's values into the
 * shared oVB_ChooseRate and calls its W_PRCxChooseRate. The constructor is the only place that
 * fills the fields, and U_SETxDesign and U_SELxItemRate both parse olaAmt.Text, so that text must
 * be set first and must parse as a decimal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TeldeVan.Class;
using static TeldeVan.Class.cSP;
using static TeldeVan.Class.cVB;

namespace TeldeVan.Control
{
    public partial class uExchangeRate : UserControl
    {
        /// <summary>
        /// Display mode passed in by the caller; only the value 3 changes behaviour, in
        /// U_SETxDesign.
        /// </summary>
        private int nU_Mode;
        /// <summary>
        /// cU_Rate is the rate rounded to nVB_DecSaveRate places, cU_RateAmtCal is the local amount
        /// divided by that rate, and cU_RndDiff is added to cU_RateAmtCal for display.
        /// </summary>
        private decimal cU_Rate, cU_MaxChg, cU_RndDiff, cU_LocAmtCal, cU_RateAmtCal;

        public uExchangeRate(string ptRteCode, string ptRteName, string ptRteType, Image poRteImg,
            decimal pcRate, decimal pcMaxChg, decimal pcAmount, int pnMode, decimal pcRteFraction, decimal pcRteMed = 0)
        {
            InitializeComponent();

            // Any exception is logged and swallowed, so the row can appear with partial values or
            // with the designer's placeholder texts.
            try
            {
                nU_Mode = pnMode;

                U_SETxText();

                opbCty.Image = poRteImg;
                olaRteName.Text = ptRteName;

                olaRteCode.Text = ptRteCode;
                olaRteType.Text = ptRteType;

                // The stored rate is rounded, but the rate text on the next line is built from the
                // unrounded pcRate.
                cU_Rate = Math.Round(pcRate, nVB_DecSaveRate);
                // Shows "1/" followed by the rate and tVB_RateCode, with both numbers formatted to
                // nVB_DecShowRate places.
                olaShwRate.Text = oVB_GBResource.GetString("tExchangeRate") + " : " + new cSP().SP_SETtDecShwSve(1, 1, nVB_DecShowRate) + @"/" + new cSP().SP_SETtDecShwSve(1, pcRate, nVB_DecShowRate) + " " + tVB_RateCode;

                cU_MaxChg = pcMaxChg;
                cU_LocAmtCal = Math.Round(pcAmount, nVB_DecSaveRate); //Local Amount
                // Divides by the rounded rate, for example 300 / 10 = 30. A rate that is 0, or
                // rounds to 0, throws here and is caught below, so olaAmt keeps its designer text.
                cU_RateAmtCal = Math.Round(pcAmount / cU_Rate, nVB_DecSaveRate); //Rate Amount

                // A fraction above 1 rounds by fraction, and only that path uses pcRteMed. A
                // fraction of 1 or less uses the per-rate rounding with tVB_AgnCode and a fixed 1.
                if (Convert.ToDecimal(pcRteFraction) > Convert.ToDecimal(1))
                {
                    cU_RndDiff = SP_CALcRoundDiffByRateFraction(ptRteType, pcRteFraction, cU_RateAmtCal, pcRteMed);
                }
                else
                {
                    cU_RndDiff = SP_CALcRoundDiffByRate(tVB_AgnCode, ptRteCode, ptRteType, 1, cU_RateAmtCal);
                }

                // The displayed amount is the converted amount plus the rounding difference,
                // formatted to nVB_DecShow places. Later steps parse this text instead of reading
                // the fields.
                olaAmt.Text = new cSP().SP_SETtDecShwSve(1, cU_RateAmtCal + cU_RndDiff, nVB_DecShow);

                // Must run after olaAmt.Text is set, because it parses that text.
                U_SETxDesign();

            }
            catch (Exception oEx)
            {
                new Class.cLog().C_WRTxLog("uExchangeRate", "uExchangeRate : " + oEx.Message, true);
            }
        }

        private void U_SETxDesign()
        {
            try
            {
                // Mode 3 hides the select column and greys the row when the amount is 0 or less or
                // above cU_MaxChg. Other modes grey it only when the amount is 0 or less. For
                // example, 30.00 with a maximum of 25 is greyed only in mode 3. Greying does not
                // remove the click handlers.
                if (nU_Mode == 3)
                {
                    opnTableBodyRate.ColumnStyles[3].Width = 0;

                    if (Convert.ToDecimal(olaAmt.Text) <= 0 || Convert.ToDecimal(olaAmt.Text) > cU_MaxChg)
                    {
                        olaRteName.ForeColor = Color.Gray;
                        olaAmt.ForeColor = Color.Gray;
                        opnTableBodyRate.BackColor = Color.WhiteSmoke;
                        opbCty.BackColor = Color.WhiteSmoke;
                        olaRteName.BackColor = Color.WhiteSmoke;
                        opbCty.BackColor = Color.WhiteSmoke;
                    }
                }
                else
                {
                    if (Convert.ToDecimal(olaAmt.Text) <= 0)
                    {
                        olaRteName.ForeColor = Color.Gray;
                        olaAmt.ForeColor = Color.Gray;
                        opnTableBodyRate.BackColor = Color.WhiteSmoke;
                        opbCty.BackColor = Color.WhiteSmoke;
                        olaRteName.BackColor = Color.WhiteSmoke;
                        opbCty.BackColor = Color.WhiteSmoke;
                    }
                }
            }
            catch (Exception oEx)
            {
                new Class.cLog().C_WRTxLog("uExchangeRate", "W_SETxDesign : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Called by the constructor before any text is assigned, but it does nothing.
        /// </summary>
        private void U_SETxText()
        {
        }

        /// <summary>
        /// Takes the code, name and type from labels. rcAmtOfRate is parsed from the displayed
        /// text, so it includes the rounding difference and the display rounding rather than the
        /// raw cU_RateAmtCal.
        /// </summary>
        private void U_SELxItemRate()
        {
            try
            {
                oVB_ChooseRate.rtRateCode = olaRteCode.Text;
                oVB_ChooseRate.rtRateName = olaRteName.Text;
                oVB_ChooseRate.rtRateType = olaRteType.Text;
                oVB_ChooseRate.rcRate = cU_Rate;
                oVB_ChooseRate.rcAmtOfRate = Convert.ToDecimal(olaAmt.Text);
                oVB_ChooseRate.rcMaxChg = Convert.ToDecimal(cU_MaxChg);
                oVB_ChooseRate.rcRndDiff = Convert.ToDecimal(cU_RndDiff);
                oVB_ChooseRate.W_PRCxChooseRate();
            }
            catch (Exception oEx)
            {
                new Class.cLog().C_WRTxLog("uExchangeRate", "W_SELxItemRate : " + oEx.Message, true);
            }
        }

        #region Control Event

        /// <summary>
        /// This and each handler below only route to U_SELxItemRate, so a click on most parts of
        /// the row selects it.
        /// </summary>
        private void uExchangeRate_Click(object sender, EventArgs e)
        {
            try
            {
                U_SELxItemRate();
            }
            catch (Exception oEx)
            {
                new Class.cLog().C_WRTxLog("uExchangeRate", "uExchangeRate_Click : " + oEx.Message, true);
            }

        }

        private void opbSelect_Click(object sender, EventArgs e)
        {
            try
            {
                U_SELxItemRate();
            }
            catch (Exception oEx)
            {
                new Class.cLog().C_WRTxLog("uExchangeRate", "opbSelect_Click : " + oEx.Message, true);
            }
        }

        private void opnTableBodyRate_Click(object sender, EventArgs e)
        {
            try
            {
                U_SELxItemRate();
            }
            catch (Exception oEx)
            {
                new Class.cLog().C_WRTxLog("uExchangeRate", "opnTableBodyRate_Click : " + oEx.Message, true);
            }
        }

        private void opnPanelRatename_Click(object sender, EventArgs e)
        {
            try
            {
                U_SELxItemRate();
            }
            catch (Exception oEx)
            {
                new Class.cLog().C_WRTxLog("uExchangeRate", "opnPanelRatename_Click : " + oEx.Message, true);
            }
        }

        private void olaAmt_Click(object sender, EventArgs e)
        {
            try
            {
                U_SELxItemRate();
            }
            catch (Exception oEx)
            {
                new Class.cLog().C_WRTxLog("uExchangeRate", "olaAmt_Click : " + oEx.Message, true);
            }
        }

        private void opbCty_Click(object sender, EventArgs e)
        {
            try
            {
                U_SELxItemRate();
            }
            catch (Exception oEx)
            {
                new Class.cLog().C_WRTxLog("uExchangeRate", "opbCty_Click : " + oEx.Message, true);
            }
        }

        private void olaRteName_Click(object sender, EventArgs e)
        {
            try
            {
                U_SELxItemRate();
            }
            catch (Exception oEx)
            {
                new Class.cLog().C_WRTxLog("uExchangeRate", "olaRteName_Click : " + oEx.Message, true);
            }
        }

        private void olaShwRate_Click(object sender, EventArgs e)
        {
            try
            {
                U_SELxItemRate();
            }
            catch (Exception oEx)
            {
                new Class.cLog().C_WRTxLog("uExchangeRate", "olaShwRate_Click : " + oEx.Message, true);
            }
        }

        #endregion
    }
}
