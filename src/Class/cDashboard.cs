/*
 * Builds the figures of the sales dashboard from the sale header, line and payment tables, for a
 * date range given as "yyyy-MM-dd" text. The summary boxes and the daily chart read only headers.
 * The top-product charts and the line lists join lines or payments to their header on branch and
 * document number, so each row takes its header's date and type. Every query is built with the
 * shared date condition and runs through cDatabase with the range as parameters. Chart values are
 * invariant decimal text, and box titles come from a resource that the constructor picks once by
 * the current language.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Text;
using cmlChartBarValue = TeldeVan.Control.Dashboard.uChartGraph.cmlChartBarValue;
using cmlChartBoxData = TeldeVan.Control.Dashboard.uChartBox.cmlChartBoxData;

namespace TeldeVan.Class
{
    /// <summary>
    /// Figures of the sales dashboard (uDashboardSale), read from the sale tables TPSTSalHD,
    /// TPSTSalDT and TPSTSalRC. Every method takes the range as two "yyyy-MM-dd" strings and
    /// counts a document when its date falls on or between them. A document type of 1 is a sale;
    /// any other type is a return, which is taken off the net figures.
    /// </summary>
    public class cDashboard
    {
        /// <summary>
        /// Condition on the document date shared by the queries (HD = TPSTSalHD)
        /// </summary>
        private const string tC_DateCond = "CONVERT(VARCHAR(10), HD.FDXshDocDate, 121) BETWEEN @ptDateFrom AND @ptDateTo";

        /// <summary>
        /// Number of products in each top chart
        /// </summary>
        private const int nC_TopPdt = 10;

        /// <summary>
        /// Resource of box titles; it stays null when loading fails, and C_GEToBox then shows the
        /// raw key as the title.
        /// </summary>
        private ResourceManager oC_Resource;

        public cDashboard()
        {
            try
            {
                // Language 2 takes the English resource; any other language, Lao or Vietnamese
                // included, falls back to the Thai one.
                if (cVB.nVB_Language == 2)
                {
                    oC_Resource = new ResourceManager(typeof(Resources_String.Local.resDashboard_EN));
                }
                else
                {
                    oC_Resource = new ResourceManager(typeof(Resources_String.Local.resDashboard_TH));
                }
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog("cDashboard", MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }
        }

        /// <summary>
        /// Summary boxes: sale amount, return amount, net amount (sale - return), then the number of
        /// sale bills, return bills and all bills. Values are invariant decimal text; with no sales
        /// every value is "0".
        /// </summary>
        public List<cmlChartBoxData> W_GETaChartSaleSummary(string ptDateFrom, string ptDateTo)
        {
            List<cmlChartBoxData> aoList = new List<cmlChartBoxData>();
            StringBuilder oSql = new StringBuilder();
            try
            {
                // One pass over the headers gives all four figures. Only document type 1 counts as
                // a sale; any other type, and also a NULL type because NULL = 1 is not true, falls
                // into the return columns. Return amounts are summed as positive numbers.
                oSql.AppendLine("SELECT ISNULL(SUM(CASE WHEN HD.FNXshDocType = 1 THEN ISNULL(HD.FCXshGrand, 0) ELSE 0 END), 0) AS FCAmtSale,");
                oSql.AppendLine("ISNULL(SUM(CASE WHEN HD.FNXshDocType = 1 THEN 0 ELSE ISNULL(HD.FCXshGrand, 0) END), 0) AS FCAmtReturn,");
                // Bill counts add 1 per header, so a document counts once however many lines it
                // has.
                oSql.AppendLine("ISNULL(SUM(CASE WHEN HD.FNXshDocType = 1 THEN 1 ELSE 0 END), 0) AS FNQtySale,");
                oSql.AppendLine("ISNULL(SUM(CASE WHEN HD.FNXshDocType = 1 THEN 0 ELSE 1 END), 0) AS FNQtyReturn");
                oSql.AppendLine("FROM TPSTSalHD HD WITH(NOLOCK)");
                // Style 121 turns the date into "yyyy-MM-dd ..." and VARCHAR(10) keeps the day
                // part, so BETWEEN compares text day by day and includes both ends; this works
                // only when the parameters use the same format.
                oSql.AppendLine("WHERE " + tC_DateCond);

                // The anonymous object's property names become @ptDateFrom and @ptDateTo.
                DataTable oDbTbl = new cDatabase().C_GEToDataTablePrm(oSql.ToString(), new { ptDateFrom, ptDateTo });

                decimal cAmtSale = 0, cAmtReturn = 0, cQtySale = 0, cQtyReturn = 0;
                // An aggregate without GROUP BY returns one row even with no sales, and ISNULL
                // turns its sums into 0; the zero defaults cover the empty table that comes back
                // after a query error.
                if (oDbTbl != null && oDbTbl.Rows.Count > 0)
                {
                    cAmtSale = Convert.ToDecimal(oDbTbl.Rows[0]["FCAmtSale"]);
                    cAmtReturn = Convert.ToDecimal(oDbTbl.Rows[0]["FCAmtReturn"]);
                    cQtySale = Convert.ToDecimal(oDbTbl.Rows[0]["FNQtySale"]);
                    cQtyReturn = Convert.ToDecimal(oDbTbl.Rows[0]["FNQtyReturn"]);
                }

                aoList.Add(C_GEToBox("tTitleAmtSale", cAmtSale, "#00C853"));
                aoList.Add(C_GEToBox("tTitleAmtReturn", cAmtReturn, "#FF1744"));
                // Net takes returns off, while the bill total adds both kinds: with 1000 sold and
                // 200 returned in 5 and 1 bills, the boxes read 1000, 200, 800, 5, 1, 6.
                aoList.Add(C_GEToBox("tTitleAmtTotal", cAmtSale - cAmtReturn, "#2979FF"));
                aoList.Add(C_GEToBox("tTitleQtyBillSale", cQtySale, "#00C853"));
                aoList.Add(C_GEToBox("tTitleQtyBillReturn", cQtyReturn, "#FF1744"));
                aoList.Add(C_GEToBox("tTitleQtyBillTotal", cQtySale + cQtyReturn, "#2979FF"));
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog("cDashboard", MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }
            // On an error the list keeps only the boxes added before it, which may be none.
            return aoList;
        }

        /// <summary>
        /// Top products by net amount after the bill discount (returns taken off), highest first.
        /// </summary>
        public List<cmlChartBarValue> W_GETaChartPdtAmt(string ptDateFrom, string ptDateTo)
        {
            return C_GETaTopPdt("DT.FCXsdNetAfHD", ptDateFrom, ptDateTo);
        }

        /// <summary>
        /// Top products by quantity in the smallest unit (returns taken off), highest first.
        /// </summary>
        public List<cmlChartBarValue> W_GETaChartPdtQty(string ptDateFrom, string ptDateTo)
        {
            return C_GETaTopPdt("DT.FCXsdQtyAll", ptDateFrom, ptDateTo);
        }

        /// <summary>
        /// Net sale (sale - return) of each day of the range, newest first (uChartGraph reverses
        /// the list, so the chart reads oldest to newest); a day without sales gets "0". The label
        /// is the day as dd/MM.
        /// </summary>
        public List<cmlChartBarValue> W_GETaChartLastDay(string ptDateFrom, string ptDateTo)
        {
            List<cmlChartBarValue> aoList = new List<cmlChartBarValue>();
            StringBuilder oSql = new StringBuilder();
            try
            {
                oSql.AppendLine("SELECT CONVERT(VARCHAR(10), HD.FDXshDocDate, 121) AS FTDocDate,");
                // A return's grand total is negated, so each day's value is sales minus returns; a
                // day with only returns comes out below zero.
                oSql.AppendLine("ISNULL(SUM(CASE WHEN HD.FNXshDocType = 1 THEN ISNULL(HD.FCXshGrand, 0) ELSE -ISNULL(HD.FCXshGrand, 0) END), 0) AS FCValue");
                oSql.AppendLine("FROM TPSTSalHD HD WITH(NOLOCK)");
                oSql.AppendLine("WHERE " + tC_DateCond);
                // Grouping on the same day text as the filter gives one row per day that has
                // documents.
                oSql.AppendLine("GROUP BY CONVERT(VARCHAR(10), HD.FDXshDocDate, 121)");

                DataTable oDbTbl = new cDatabase().C_GEToDataTablePrm(oSql.ToString(), new { ptDateFrom, ptDateTo });
                Dictionary<string, decimal> oDay = new Dictionary<string, decimal>();
                if (oDbTbl != null)
                {
                    foreach (DataRow oRow in oDbTbl.Rows)
                    {
                        // Keys are "yyyy-MM-dd" text, the same form the loop below builds, so the
                        // lookups line up.
                        oDay[oRow["FTDocDate"].ToString()] = Convert.ToDecimal(oRow["FCValue"]);
                    }
                }

                // A range that is not in exact "yyyy-MM-dd" form throws here and is logged, and
                // the method returns an empty list because nothing has been added yet.
                DateTime dFrom = DateTime.ParseExact(ptDateFrom, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                DateTime dTo = DateTime.ParseExact(ptDateTo, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                // Walks back one day at a time from the end to the start: a three-day range yields
                // three bars, newest first, and a start after the end yields none.
                for (DateTime dDay = dTo; dDay >= dFrom; dDay = dDay.AddDays(-1))
                {
                    decimal cValue;
                    // A day missing from the query leaves cValue at 0, so the chart has no gaps.
                    oDay.TryGetValue(dDay.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), out cValue);
                    aoList.Add(new cmlChartBarValue
                    {
                        tXValue = dDay.ToString("dd/MM", CultureInfo.InvariantCulture),
                        tYValue = cValue.ToString(CultureInfo.InvariantCulture)
                    });
                }
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog("cDashboard", MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }
            return aoList;
        }

        /// <summary>
        /// Sales list by bill, newest first. Columns are named after the grid columns of
        /// uDashboardSale (otbTitle...).
        /// </summary>
        public DataTable W_GEToDataSaleByBill(string ptDateFrom, string ptDateTo)
        {
            StringBuilder oSql = new StringBuilder();
            try
            {
                oSql.AppendLine("SELECT HD.FDXshDocDate AS otbTitleDocDate, HD.FTXshDocNo AS otbTitleDocNo,");
                oSql.AppendLine("ISNULL(HD.FNXshDocType, 0) AS otbTitleDocType,");
                oSql.AppendLine("ISNULL(HD.FCXshTotal, 0) AS otbTitleTotal,");
                // Discount minus charge goes into one column: a discount of 50 and a charge of 20
                // show as 30, and a larger charge shows as a negative number.
                oSql.AppendLine("ISNULL(HD.FCXshDis, 0) - ISNULL(HD.FCXshChg, 0) AS otbTitleDisChg,");
                oSql.AppendLine("ISNULL(HD.FCXshVat, 0) AS otbTitleVat,");
                oSql.AppendLine("ISNULL(HD.FCXshVatable, 0) AS otbTitleVatable,");
                oSql.AppendLine("ISNULL(HD.FCXshGrand, 0) AS otbTitleGrand,");
                oSql.AppendLine("ISNULL(HD.FCXshRnd, 0) AS otbTitleRnd");
                oSql.AppendLine("FROM TPSTSalHD HD WITH(NOLOCK)");
                oSql.AppendLine("WHERE " + tC_DateCond);
                // The document number breaks ties between bills of the same date.
                oSql.AppendLine("ORDER BY HD.FDXshDocDate DESC, HD.FTXshDocNo DESC");
                // Returns the table from cDatabase, which is empty rather than null when the query
                // itself fails; null comes only from an exception thrown here.
                return new cDatabase().C_GEToDataTablePrm(oSql.ToString(), new { ptDateFrom, ptDateTo });
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog("cDashboard", MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
                return null;
            }
        }

        /// <summary>
        /// Sales list by product line, newest bill first, lines in order.
        /// </summary>
        public DataTable W_GEToDataSaleByPdt(string ptDateFrom, string ptDateTo)
        {
            StringBuilder oSql = new StringBuilder();
            try
            {
                oSql.AppendLine("SELECT HD.FDXshDocDate AS otbTitleDocDate, DT.FTXshDocNo AS otbTitleDocNo,");
                oSql.AppendLine("ISNULL(DT.FNXsdSeqNo, 0) AS otbTitleSeqNo,");
                oSql.AppendLine("DT.FTPdtCode AS otbTitlePdtCode, DT.FTXsdPdtName AS otbTitlePdtName,");
                oSql.AppendLine("DT.FTPunName AS otbTitlePunName, DT.FTXsdBarCode AS otbTitleBarCode,");
                oSql.AppendLine("DT.FTXsdVatType AS otbTitleVatType,");
                oSql.AppendLine("ISNULL(DT.FCXsdQty, 0) AS otbTitleQty,");
                oSql.AppendLine("ISNULL(DT.FCXsdAmtB4DisChg, 0) AS otbTitleAmtB4DisChg,");
                // As on the bill list, this is line discount minus line charge.
                oSql.AppendLine("ISNULL(DT.FCXsdDis, 0) - ISNULL(DT.FCXsdChg, 0) AS otbTitleDisChg,");
                oSql.AppendLine("ISNULL(DT.FCXsdVatable, 0) AS otbTitleVatable,");
                oSql.AppendLine("ISNULL(DT.FCXsdVat, 0) AS otbTitleVat,");
                oSql.AppendLine("ISNULL(DT.FCXsdNetAfHD, 0) AS otbTitleNetAfHD");
                oSql.AppendLine("FROM TPSTSalDT DT WITH(NOLOCK)");
                // Branch and document number together identify the header, so lines with equal
                // document numbers in other branches don't mix; the inner join drops lines without
                // a header.
                oSql.AppendLine("INNER JOIN TPSTSalHD HD WITH(NOLOCK) ON HD.FTBchCode = DT.FTBchCode AND HD.FTXshDocNo = DT.FTXshDocNo");
                oSql.AppendLine("WHERE " + tC_DateCond);
                // Lines of one bill stay together in sequence order under the newest-first bills.
                oSql.AppendLine("ORDER BY HD.FDXshDocDate DESC, DT.FTXshDocNo DESC, DT.FNXsdSeqNo");
                return new cDatabase().C_GEToDataTablePrm(oSql.ToString(), new { ptDateFrom, ptDateTo });
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog("cDashboard", MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
                return null;
            }
        }

        /// <summary>
        /// Sales list by payment line, newest bill first, lines in order.
        /// </summary>
        public DataTable W_GEToDataSaleByRcv(string ptDateFrom, string ptDateTo)
        {
            StringBuilder oSql = new StringBuilder();
            try
            {
                oSql.AppendLine("SELECT HD.FDXshDocDate AS otbTitleDocDate, RC.FTXshDocNo AS otbTitleDocNo,");
                oSql.AppendLine("ISNULL(RC.FNXrcSeqNo, 0) AS otbTitleSeqNo,");
                oSql.AppendLine("RC.FTRcvName AS otbTitleRcvName,");
                oSql.AppendLine("RC.FTXrcRefNo1 AS otbTitleRefNo1, RC.FTXrcRefNo2 AS otbTitleRefNo2,");
                oSql.AppendLine("ISNULL(RC.FCXrcNet, 0) AS otbTitleNet");
                oSql.AppendLine("FROM TPSTSalRC RC WITH(NOLOCK)");
                // Payment lines take their date and filter from their header, in the same way as
                // product lines.
                oSql.AppendLine("INNER JOIN TPSTSalHD HD WITH(NOLOCK) ON HD.FTBchCode = RC.FTBchCode AND HD.FTXshDocNo = RC.FTXshDocNo");
                oSql.AppendLine("WHERE " + tC_DateCond);
                oSql.AppendLine("ORDER BY HD.FDXshDocDate DESC, RC.FTXshDocNo DESC, RC.FNXrcSeqNo");
                return new cDatabase().C_GEToDataTablePrm(oSql.ToString(), new { ptDateFrom, ptDateTo });
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog("cDashboard", MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
                return null;
            }
        }

        /// <summary>
        /// Top products of the range by the sum of one TPSTSalDT column (ptColumn, a fixed name
        /// from this class), returns taken off; the label is the product name.
        /// </summary>
        private List<cmlChartBarValue> C_GETaTopPdt(string ptColumn, string ptDateFrom, string ptDateTo)
        {
            List<cmlChartBarValue> aoList = new List<cmlChartBarValue>();
            StringBuilder oSql = new StringBuilder();
            try
            {
                // TOP applies after the ORDER BY below, so only the best ten products come back;
                // MAX picks one name when a product's lines carry different names.
                oSql.AppendLine("SELECT TOP " + nC_TopPdt + " DT.FTPdtCode, MAX(DT.FTXsdPdtName) AS FTXsdPdtName,");
                // ptColumn is put into the SQL text as it is, so only column names written in this
                // class may go there. Sale lines add and lines of any other document type
                // subtract: for example, 12 sold and 2 returned give 10.
                oSql.AppendLine("ISNULL(SUM(CASE WHEN HD.FNXshDocType = 1 THEN ISNULL(" + ptColumn + ", 0) ELSE -ISNULL(" + ptColumn + ", 0) END), 0) AS FCValue");
                oSql.AppendLine("FROM TPSTSalDT DT WITH(NOLOCK)");
                oSql.AppendLine("INNER JOIN TPSTSalHD HD WITH(NOLOCK) ON HD.FTBchCode = DT.FTBchCode AND HD.FTXshDocNo = DT.FTXshDocNo");
                oSql.AppendLine("WHERE " + tC_DateCond);
                oSql.AppendLine("GROUP BY DT.FTPdtCode");
                // Products with equal values are ordered by code, so the top ten stay the same for
                // the same data.
                oSql.AppendLine("ORDER BY FCValue DESC, DT.FTPdtCode");

                DataTable oDbTbl = new cDatabase().C_GEToDataTablePrm(oSql.ToString(), new { ptDateFrom, ptDateTo });
                if (oDbTbl != null)
                {
                    foreach (DataRow oRow in oDbTbl.Rows)
                    {
                        // A NULL or empty name falls back to the product code as the label.
                        string tName = oRow["FTXsdPdtName"] == DBNull.Value ? "" : oRow["FTXsdPdtName"].ToString();
                        aoList.Add(new cmlChartBarValue
                        {
                            tXValue = string.IsNullOrEmpty(tName) ? oRow["FTPdtCode"].ToString() : tName,
                            tYValue = Convert.ToDecimal(oRow["FCValue"]).ToString(CultureInfo.InvariantCulture)
                        });
                    }
                }
            }
            catch (Exception oExc)
            {
                new cLog().C_WRTxLog("cDashboard", MethodBase.GetCurrentMethod().Name + " : " + oExc.Message, true);
            }
            // The list is empty on an error or when the range has no lines.
            return aoList;
        }

        /// <summary>
        /// One summary box: title from the dashboard resource, value as invariant text
        /// </summary>
        private cmlChartBoxData C_GEToBox(string ptKey, decimal pcValue, string ptColorHex)
        {
            return new cmlChartBoxData
            {
                tTitle = oC_Resource == null ? ptKey : oC_Resource.GetString(ptKey),
                tValue = pcValue.ToString(CultureInfo.InvariantCulture),
                tColorHex = ptColorHex
            };
        }
    }
}
