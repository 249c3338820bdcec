/*
 * Drives the sales dashboard and the shared panel controls through xUnit tests against a live
 * database and shown Windows Forms. Each test gets a fresh instance, so the constructor logs in
 * for branch T12 and Dispose logs out again. The dashboard test seeds sale rows with C_SETxSales,
 * hosts uDashboardSale in a form, and reads summary boxes and chart points back through
 * control-name lookups and reflection. The exchange-rate theory writes its own rate rows with
 * C_GETcRate and hands the stored rate to uExchangeRate, while the panel test clicks pin and
 * toggle buttons and checks sizes.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Control;
using TeldeVan.Control.Dashboard;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// Sales dashboard and the shared controls: exchange rate, pin and toggle panels
    /// </summary>
    public class DashboardTests : IDisposable
    {
        /// <summary>
        /// Branch code shared by login, seeding and the deletes, so every seeded row and every
        /// cleanup stays within this one branch.
        /// </summary>
        private const string tC_Bch = "T12";

        /// <summary>
        /// xUnit builds a new instance per test, so this login runs before every test and Dispose
        /// below undoes it after each one.
        /// </summary>
        public DashboardTests()
        {
            cTestUI.C_PRCoLogin(tC_Bch);
        }

        public void Dispose()
        {
            cTestUI.C_DELxLogin();
        }

        /// <summary>
        /// Two days of sales (two sale bills on 03/02/2001, one return on 04/02/2001) of branch T12,
        /// a sale on the 1st of this month, one on the last day of last month and one on the 1st of next month
        /// </summary>
        private static void C_SETxSales()
        {
            cDatabase oDB = new cDatabase();
            // Clears this branch's rows from all three tables first, so a rerun starts from the
            // same data; the table name is concatenated but the branch goes in as a parameter.
            foreach (string tTbl in new[] { "TPSTSalHD", "TPSTSalDT", "TPSTSalRC" })
            {
                oDB.C_SETnDataQueryPrm("DELETE FROM " + tTbl + " WHERE FTBchCode = @ptBch", new { ptBch = tC_Bch });
            }
            // Total, vatable and grand all take the same amount while discount, charge, VAT and
            // rounding are zero, so each bill's net equals its amount.
            string tHD = "INSERT INTO TPSTSalHD (FTBchCode, FTXshDocNo, FNXshDocType, FDXshDocDate, FCXshTotal, FCXshDis, FCXshChg, FCXshVat, FCXshVatable, FCXshGrand, FCXshRnd)"
                + " VALUES (@ptBch, @ptDoc, @pnType, @pdDate, @pcAmt, 0, 0, 0, @pcAmt, @pcAmt, 0)";
            oDB.C_SETnDataQueryPrm(tHD, new { ptBch = tC_Bch, ptDoc = "T12S0001", pnType = 1, pdDate = new DateTime(2001, 2, 3, 10, 0, 0), pcAmt = 100m });
            oDB.C_SETnDataQueryPrm(tHD, new { ptBch = tC_Bch, ptDoc = "T12S0002", pnType = 1, pdDate = new DateTime(2001, 2, 3, 15, 30, 0), pcAmt = 50.5m });
            // This type 9 row is the bill the test counts as a return of 20 on the second day.
            oDB.C_SETnDataQueryPrm(tHD, new { ptBch = tC_Bch, ptDoc = "T12R0001", pnType = 9, pdDate = new DateTime(2001, 2, 4, 9, 0, 0), pcAmt = 20m });
            DateTime dFirst = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // These three rows sit around the current month's edges so the M0 and -M1 checks can
            // tell whether a period takes exactly its own days.
            oDB.C_SETnDataQueryPrm(tHD, new { ptBch = tC_Bch, ptDoc = "T12S0003", pnType = 1, pdDate = dFirst.AddHours(9), pcAmt = 70m });
            // AddHours(-2) lands at 22:00 on last month's last day, so this sale must count in
            // last month only; the next row sits on the 1st of next month.
            oDB.C_SETnDataQueryPrm(tHD, new { ptBch = tC_Bch, ptDoc = "T12S0004", pnType = 1, pdDate = dFirst.AddHours(-2), pcAmt = 30m });
            oDB.C_SETnDataQueryPrm(tHD, new { ptBch = tC_Bch, ptDoc = "T12S0005", pnType = 1, pdDate = dFirst.AddMonths(1).AddHours(9), pcAmt = 5m });
            // One detail line per bill at sequence 1; Coffee gets 100 sold and 20 returned, Tea
            // 50.50, which feed the top-product chart.
            string tDT = "INSERT INTO TPSTSalDT (FTBchCode, FTXshDocNo, FNXsdSeqNo, FTPdtCode, FTXsdPdtName, FTPunName, FTXsdVatType, FCXsdQty, FCXsdQtyAll, FCXsdAmtB4DisChg, FCXsdDis, FCXsdChg, FCXsdVatable, FCXsdVat, FCXsdNetAfHD)"
                + " VALUES (@ptBch, @ptDoc, 1, @ptPdt, @ptName, 'PC', '1', @pcQty, @pcQty, @pcAmt, 0, 0, @pcAmt, 0, @pcAmt)";
            oDB.C_SETnDataQueryPrm(tDT, new { ptBch = tC_Bch, ptDoc = "T12S0001", ptPdt = "P1", ptName = "Coffee", pcQty = 2m, pcAmt = 100m });
            oDB.C_SETnDataQueryPrm(tDT, new { ptBch = tC_Bch, ptDoc = "T12S0002", ptPdt = "P2", ptName = "Tea", pcQty = 5m, pcAmt = 50.5m });
            oDB.C_SETnDataQueryPrm(tDT, new { ptBch = tC_Bch, ptDoc = "T12R0001", ptPdt = "P1", ptName = "Coffee", pcQty = 1m, pcAmt = 20m });
        }

        private static T C_GEToCtl<T>(System.Windows.Forms.Control poParent, string ptName) where T : System.Windows.Forms.Control
        {
            // Searches the whole subtree; First throws when no control has that name, so a renamed
            // control fails the test instead of yielding null.
            return (T)poParent.Controls.Find(ptName, true).First();
        }

        /// <summary>
        /// Points (label, value) of the first series of a uChartGraph's chart
        /// </summary>
        private static Tuple<string, double>[] C_GETaPoints(uChartGraph poGraph)
        {
            // The chart is reached only by reflection on its Series, Points, AxisLabel and YValues
            // properties, so no direct chart type is needed; only the first series and each
            // point's first Y value are read.
            object oChart = poGraph.Controls.Find("ochGraph", true).First();
            object oSeries = ((IList)oChart.GetType().GetProperty("Series").GetValue(oChart))[0];
            return ((IEnumerable)oSeries.GetType().GetProperty("Points").GetValue(oSeries)).Cast<object>()
                .Select(oPt => Tuple.Create((string)oPt.GetType().GetProperty("AxisLabel").GetValue(oPt),
                    ((double[])oPt.GetType().GetProperty("YValues").GetValue(oPt))[0]))
                .ToArray();
        }

        /// <summary>
        /// Opens the dashboard on the custom range (or the period of the value given), returns the
        /// values of the summary boxes
        /// </summary>
        private static string[] C_GETaSummary(uDashboardSale poDash, DateTime pdFrom, DateTime pdTo, string ptPeriod = "")
        {
            // The period is set first, then both dates, then Refresh is clicked, so the click sees
            // all three; the M0 and -M1 calls pass a one-day range to show the period overrides
            // the pickers.
            ComboBox ocbCondDate = C_GEToCtl<ComboBox>(poDash, "ocbCondDate");
            ocbCondDate.SelectedValue = ptPeriod;
            C_GEToCtl<DateTimePicker>(poDash, "odtDateFrom").Value = pdFrom;
            C_GEToCtl<DateTimePicker>(poDash, "odtDateTo").Value = pdTo;
            C_GEToCtl<Button>(poDash, "ocmRefresh").PerformClick();
            // Box values come back in the child order of opnChartBox, and callers compare them
            // position by position with six expected strings.
            return C_GEToCtl<uChartBoxList>(poDash, "oucSaleSummary").Controls.Find("opnChartBox", true).First()
                .Controls.OfType<uChartBox>().Select(oBox => oBox.tW_Value).ToArray();
        }

        [Fact]
        public void Dashboard_TwoDaysOfSales_ShowsTheirSumsInBoxesAndCharts()
        {
            C_SETxSales();
            // Showing the form creates handles and runs layout before any click; the using
            // disposes the form and the dashboard inside it.
            using (Form oForm = new Form { Width = 1000, Height = 680 })
            {
                uDashboardSale oDash = new uDashboardSale { Dock = DockStyle.Fill };
                oForm.Controls.Add(oDash);
                oForm.Show();

                // this month and last month hold the sales of their own days only (from the 1st to the last day)
                DateTime dFirst = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                // Both sides go through the same reader, so the period is compared with an
                // explicit range rather than fixed numbers; for a 31-day month,
                // dFirst.AddMonths(1).AddDays(-1) is day 31.
                Assert.Equal(C_GETaSummary(oDash, dFirst, dFirst.AddMonths(1).AddDays(-1)), C_GETaSummary(oDash, dFirst, dFirst, "M0"));
                Assert.Equal(C_GETaSummary(oDash, dFirst.AddMonths(-1), dFirst.AddDays(-1)), C_GETaSummary(oDash, dFirst, dFirst, "-M1"));

                // sale 100 + 50.50, return 20, net 130.50; 2 sale bills, 1 return bill
                Assert.Equal(new[] { "150.50", "20.00", "130.50", "2.00", "1.00", "3.00" },
                    C_GETaSummary(oDash, new DateTime(2001, 2, 3), new DateTime(2001, 2, 4)));

                // top products by amount, returns taken off: Coffee 100 - 20 = 80, Tea 50.50 (drawn bottom-up)
                Assert.Equal(new[] { Tuple.Create("Tea", 50.5), Tuple.Create("Coffee", 80.0) },
                    C_GETaPoints(C_GEToCtl<uChartGraph>(oDash, "oucTopPdtValue")));

                // page 2: net sale of each day
                C_GEToCtl<Button>(oDash, "ocmNextPage").PerformClick();
                // The second day plots as -20 because it has no sales and a return of 20; labels
                // are day/month.
                Assert.Equal(new[] { Tuple.Create("03/02", 150.5), Tuple.Create("04/02", -20.0) },
                    C_GETaPoints(C_GEToCtl<uChartGraph>(oDash, "oucSaleDailyBar")));
            }
        }

        [Fact]
        public void Dashboard_NoSalesInRange_ShowsZeros()
        {
            using (Form oForm = new Form { Width = 1000, Height = 680 })
            {
                uDashboardSale oDash = new uDashboardSale { Dock = DockStyle.Fill };
                oForm.Controls.Add(oDash);
                oForm.Show();

                // Nothing is seeded here, and 1999 precedes every seeded date, so all six boxes
                // read 0.00 even after the sales test has run.
                Assert.Equal(Enumerable.Repeat("0.00", 6).ToArray(),
                    C_GETaSummary(oDash, new DateTime(1999, 1, 1), new DateTime(1999, 1, 2)));
            }
        }

        /// <summary>
        /// A currency rate of branch T12's tests in TFNMRate, with its smallest unit in TFNMRateUnit
        /// </summary>
        private static decimal C_GETcRate(string ptRteCode, decimal pcRate, decimal pcFraction, string ptType, double pcUnit)
        {
            cDatabase oDB = new cDatabase();
            // Both tables are cleared by rate code so each theory row inserts fresh; the rate
            // code, not the branch, scopes these rows.
            oDB.C_SETnDataQueryPrm("DELETE FROM TFNMRate WHERE FTRteCode = @ptRteCode", new { ptRteCode });
            oDB.C_SETnDataQueryPrm("DELETE FROM TFNMRateUnit WHERE FTRteCode = @ptRteCode", new { ptRteCode });
            oDB.C_SETnDataQueryPrm("INSERT INTO TFNMRate (FTRteCode, FCRteRate, FCRteFraction, FTRteType, FTRteStaLocal, FTRteStaUse) VALUES (@ptRteCode, @pcRate, @pcFraction, @ptType, '2', '1')",
                new { ptRteCode, pcRate, pcFraction, ptType });
            // Two unit rows: sequence 1 holds the smallest unit and sequence 2 a hundred times it,
            // e.g. unit 0.25 stores 0.25 and 25.
            oDB.C_SETnDataQueryPrm("INSERT INTO TFNMRateUnit (FTRteCode, FNRtuSeq, FCRtuFac) VALUES (@ptRteCode, 1, @pcUnit), (@ptRteCode, 2, @pcBig)",
                new { ptRteCode, pcUnit, pcBig = pcUnit * 100 });
            // Reads the rate back so the control receives the value exactly as the database
            // returns it.
            return oDB.C_GEToDataQueryPrm<decimal>("SELECT FCRteRate FROM TFNMRate WHERE FTRteCode = @ptRteCode", new { ptRteCode });
        }

        [Theory]
        // 1000 / 35 = 28.5714, to the nearer smallest unit (1) = 29
        [InlineData("T1", 35, 0, "3", 1, "29.00")]
        // round down to the smallest unit (0.25): 28.5714 -> 28.50
        [InlineData("T2", 35, 0, "2", 0.25, "28.50")]
        // the rate's own fraction (100) above 1, round up: 1000 / 0.0015 = 666,666.6667 -> 666,700
        [InlineData("T3", 0.0015, 100, "1", 1, "666,700.00")]
        public void ExchangeRate_ConvertsAmountAtRateOfDatabase(string ptRteCode, decimal pcRate, decimal pcFraction, string ptType, double pcUnit, string ptAmt)
        {
            decimal cRate = C_GETcRate(ptRteCode, pcRate, pcFraction, ptType, pcUnit);
            // Only code, label, type, rate and fraction vary per row; olaAmt is checked right
            // after construction, with no form shown.
            using (uExchangeRate oRate = new uExchangeRate(ptRteCode, "Rate " + ptRteCode, ptType, null, cRate, 1000000m, 1000m, 1, pcFraction))
            {
                Assert.Equal(ptAmt, C_GEToCtl<Label>(oRate, "olaAmt").Text);
            }
        }

        [Fact]
        public void PinAndTogglePanels_OpenAndClose()
        {
            using (Form oForm = new Form { Width = 800, Height = 600 })
            {
                uPanelPin oPin = new uPanelPin { Width = 300, Height = 300 };
                // The toggle starts open and sits at Top 320, just below the 300-high pin panel.
                uPanelToggle oToggle = new uPanelToggle { bW_Open = true, Top = 320 };
                oForm.Controls.Add(oPin);
                oForm.Controls.Add(oToggle);
                oForm.Show();

                Button ocmUnPin = C_GEToCtl<Button>(oPin, "ocmUnPin");
                // One click shrinks the pin panel to 30 and a second restores the 300 set above,
                // so the button alternates between the two widths.
                ocmUnPin.PerformClick();
                Assert.Equal(30, oPin.Width);
                ocmUnPin.PerformClick();
                Assert.Equal(300, oPin.Width);

                Button ocmToggle = C_GEToCtl<Button>(oToggle, "ocmToggle");
                // A content panel under the button gives the toggle something to open onto;
                // PerformLayout runs before the click so that, once reopened, the height can
                // exceed the button's.
                oToggle.Controls.Add(new Panel { Left = 0, Top = ocmToggle.Height, Width = 150, Height = 120 });
                oToggle.PerformLayout();
                ocmToggle.PerformClick();
                Assert.False(oToggle.bW_Open);
                Assert.Equal(ocmToggle.Height, oToggle.Height);
                ocmToggle.PerformClick();
                Assert.True(oToggle.bW_Open);
                Assert.True(oToggle.Height > ocmToggle.Height);
            }
        }
    }
}
