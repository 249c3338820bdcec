/*
 * Counts rows changed since a given timestamp for products, promotions, prices, coupon documents
 * and price-adjustment lines, and also resets a sync table and maps customer-branch responses.
 * Each count method builds SQL text in a StringBuilder, runs it through cDatabase, and returns the
 * single scalar it reads back. On any exception it logs and returns 0. Every string put inside a
 * SQL literal goes through C_ESCtSqlValue, and every date is written as yyyy-MM-dd HH:mm:ss to
 * match CONVERT style 121 cut to 19 characters. The price count needs an order of steps: a scratch
 * table is dropped, filled, read, and then dropped again in finally.
 */
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.Customer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        /// <summary>
        /// After a successful run TPSTTmpPrcDwn exists with one INT column FNSynSeqNo and no rows,
        /// whether or not it existed before. Failures are only logged, so the caller gets no signal
        /// that the reset did not happen.
        /// </summary>
        public void C_DELxDeleteLogLastDwnMaster()
        {
            StringBuilder loSql = new StringBuilder();
            cDatabase poDB = new cDatabase();
            try
            {


                loSql.Clear();
                // OBJECT_ID with type 'U' finds user tables only. TRUNCATE keeps the table
                // definition and removes every row, and the ELSE branch builds the table when it
                // is absent.
                loSql.AppendLine("IF OBJECT_ID('TPSTTmpPrcDwn', 'U') IS NOT NULL BEGIN ");
                loSql.AppendLine("  TRUNCATE TABLE TPSTTmpPrcDwn");
                loSql.AppendLine("END ");
                loSql.AppendLine("ELSE BEGIN ");
                loSql.AppendLine("  CREATE TABLE TPSTTmpPrcDwn ( ");
                loSql.AppendLine("   FNSynSeqNo INT ");
                loSql.AppendLine("   ) ON[PRIMARY] ");
                loSql.AppendLine("END ");
                // The IF/ELSE is sent as one batch, so the existence check and the truncate or
                // create run as a single command under the shared timeout.
                poDB.C_SETxDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DELxDeleteLogLastDwnMaster : " + ex.Message, true);
            }
            finally
            {
                loSql = null;
                poDB = null;
            }
        }

        /// <summary>
        /// Escape a value placed inside a SQL string literal
        /// </summary>
        /// <param name="ptValue"></param>
        /// <returns></returns>
        private static string C_ESCtSqlValue(string ptValue)
        {
            // Null becomes an empty string and each single quote is doubled, so the value stays
            // inside the surrounding '...' literal; for example A'B becomes A''B.
            return (ptValue ?? "").Replace("'", "''");
        }

        #region Check Total Down PC

       
        /// <summary>
        /// Function Check Data for Get Down Products
        /// </summary>
        /// <param name="pdDate"></param>
        /// <param name="ptBchCode"></param>
        /// <param name="ptAgnCode"></param>
        /// <param name="ptWahCode"></param>
        /// <returns></returns>
        public int C_CHKnCheckPdtTotal(DateTime pdDate, string ptBchCode, string ptAgnCode = "", string ptWahCode = "")
        {
            // Returns how many products changed after pdDate and are visible to the branch and
            // agency. With a warehouse code, the change test moves to stock-balance rows for that
            // branch and warehouse. On error the result is 0, the same value as "nothing changed".
            StringBuilder loSql = new StringBuilder();
            cDatabase poDB = new cDatabase();
            int pnRow = 0;
            try
            {
                // With no warehouse there are two groups. The first holds products that have
                // branch-specific rows matching this branch and agency. The second holds products
                // with no branch-specific rows at all. A product with branch rows, none of which
                // match, falls in neither group.
                if (string.IsNullOrEmpty(ptWahCode))
                {
                    loSql.Clear();
                    loSql.AppendLine("SELECT SUM(nRow) AS nRow");
                    loSql.AppendLine("FROM (SELECT COUNT(PDTM.FTPdtCode) AS nRow");
                    loSql.AppendLine("	FROM TCNMPdt PDTM with(nolock)");
                    loSql.AppendLine("	WHERE EXISTS(SELECT FTPdtCode FROM TCNMPdtSpcBch PdtBch with(nolock) ");
                    loSql.AppendLine("			WHERE PDTM.FTPdtCode = PdtBch.FTPdtCode");
                    // ISNULL(...,'') = '' lets a null or empty code act as a wildcard. With
                    // ptBchCode "B1", rows whose FTBchCode is 'B1', '' or NULL all qualify.
                    loSql.AppendLine("			AND (ISNULL(PdtBch.FTBchCode,'') = '" + C_ESCtSqlValue(ptBchCode) + "' OR ISNULL(PdtBch.FTBchCode,'') = '')");
                    loSql.AppendLine("			AND (ISNULL(PdtBch.FTAgnCode,'') = '" + C_ESCtSqlValue(ptAgnCode) + "' OR ISNULL(PdtBch.FTAgnCode,'') = ''))");
                    // Style 121 gives yyyy-mm-dd hh:mi:ss.mmm, and VARCHAR(19) cuts it to whole
                    // seconds, so text order matches time order. Because the test is strictly
                    // greater, a row stamped in the same second as pdDate is not counted.
                    loSql.AppendLine("   AND CONVERT(VARCHAR(19), PDTM.FDLastUpdOn, 121) > '" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", pdDate) + "'");
                    loSql.AppendLine("	UNION");
                    loSql.AppendLine("	SELECT COUNT(PDTM.FTPdtCode) AS nRow");
                    loSql.AppendLine("	FROM TCNMPdt PDTM with(nolock)");
                    loSql.AppendLine("	WHERE NOT EXISTS(SELECT FTPdtCode FROM TCNMPdtSpcBch PdtBch with(nolock) ");
                    loSql.AppendLine("			WHERE PDTM.FTPdtCode = PdtBch.FTPdtCode)");
                    loSql.AppendLine("	AND CONVERT(VARCHAR(19), PDTM.FDLastUpdOn, 121) > '" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", pdDate) + "'");
                    loSql.AppendLine("	) PDT");
                }
                else
                {
                    // The branch and agency visibility rules stay as in the first query. For
                    // products that have branch rows, only a stock-balance row for this branch and
                    // warehouse updated after pdDate counts as a change. For products with no
                    // branch rows, a master record changed after pdDate with FTPdtStkControl = '2'
                    // also counts, even with no recent stock-balance row.
                    loSql.Clear();
                    loSql.AppendLine("SELECT SUM(nRow) AS nRow");
                    loSql.AppendLine("FROM (SELECT COUNT(PDTM.FTPdtCode) AS nRow");
                    loSql.AppendLine("	FROM TCNMPdt PDTM with(nolock)");
                    loSql.AppendLine("	WHERE EXISTS(SELECT FTPdtCode FROM TCNMPdtSpcBch PdtBch with(nolock) ");
                    loSql.AppendLine("			WHERE PDTM.FTPdtCode = PdtBch.FTPdtCode");
                    loSql.AppendLine("			AND (ISNULL(PdtBch.FTBchCode,'') = '" + C_ESCtSqlValue(ptBchCode) + "' OR ISNULL(PdtBch.FTBchCode,'') = '')");
                    loSql.AppendLine("			AND (ISNULL(PdtBch.FTAgnCode,'') = '" + C_ESCtSqlValue(ptAgnCode) + "' OR ISNULL(PdtBch.FTAgnCode,'') = ''))");
                    loSql.AppendLine("   AND (EXISTS(SELECT FTPdtCode FROM TCNTPdtStkBal PSB with(nolock) ");
                    // The stock-balance branch is compared exactly, with no ISNULL wildcard, so a
                    // blank branch code on the balance row never matches.
                    loSql.AppendLine("           WHERE PDTM.FTPdtCode = PSB.FTPdtCode AND PSB.FTBchCode = '" + C_ESCtSqlValue(ptBchCode) + "' AND PSB.FTWahCode = '" + C_ESCtSqlValue(ptWahCode) + "' ");
                    loSql.AppendLine("	        AND CONVERT(VARCHAR(19), PSB.FDLastUpdOn, 121) > '" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", pdDate) + "'))");
                    loSql.AppendLine("	UNION");
                    loSql.AppendLine("	SELECT COUNT(PDTM.FTPdtCode) AS nRow");
                    loSql.AppendLine("	FROM TCNMPdt PDTM with(nolock)");
                    loSql.AppendLine("	WHERE NOT EXISTS(SELECT FTPdtCode FROM TCNMPdtSpcBch PdtBch with(nolock) ");
                    loSql.AppendLine("			WHERE PDTM.FTPdtCode = PdtBch.FTPdtCode)");
                    loSql.AppendLine("   AND (EXISTS(SELECT FTPdtCode FROM TCNTPdtStkBal PSB with(nolock) ");
                    loSql.AppendLine("           WHERE PDTM.FTPdtCode = PSB.FTPdtCode AND PSB.FTBchCode = '" + C_ESCtSqlValue(ptBchCode) + "' AND PSB.FTWahCode = '" + C_ESCtSqlValue(ptWahCode) + "' ");
                    loSql.AppendLine("	        AND CONVERT(VARCHAR(19), PSB.FDLastUpdOn, 121) > '" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", pdDate) + "')");
                    loSql.AppendLine("	OR (CONVERT(VARCHAR(19), PDTM.FDLastUpdOn, 121) > '" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", pdDate) + "'");
                    loSql.AppendLine("           AND PDTM.FTPdtStkControl = '2'))");
                    loSql.AppendLine("	) PDT");
                }

                // Each inner COUNT yields a row even when nothing matches, so the outer SUM reads
                // back 0 rather than no value when no product qualifies.
                pnRow = poDB.C_GEToDataQuery<int>(loSql.ToString());
            }
            catch (Exception ex)
            {
                // Resetting to 0 makes a failed query look like "no changes", so callers cannot
                // tell an error from an empty result.
                pnRow = 0;
                new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " : Error./" + ex.Message, true);
            }
            finally
            {
                loSql = null;
                poDB = null;
            }
            return pnRow;
        }

        /// <summary>
        ///Function Check Data for Get Down Promotion
        /// </summary>
        /// <param name="pdDate"></param>
        /// <param name="ptBchCode"></param>
        /// <param name="ptAgnCode"></param>
        /// <returns></returns>
        private int C_CHKnCheckPmtTotal(DateTime pdDate, string ptBchCode, string ptAgnCode = "")
        {
            // Works in two steps. The first query collects distinct promotion document numbers
            // that are approved, not yet past their stop date, changed after pdDate and allowed
            // for this branch and agency. The second counts TCNTPdtPmtHD rows carrying those
            // numbers.
            StringBuilder loSql = new StringBuilder();
            cDatabase poDB = new cDatabase();
            DataTable poDataTemp = new DataTable();
            int pnRow = 0;
            try
            {
                loSql.Clear();
                // The first half takes headers whose joined branch row is not type '1', including
                // headers with no branch row, because the LEFT JOIN gives NULL and ISNULL turns it
                // into ''. A type '2' branch row that matches this agency and branch, with blank
                // acting as a wildcard, removes its document from this half.
                loSql.AppendLine("SELECT DISTINCT HD.FTPmhDocNo FROM ( ");
                loSql.AppendLine("SELECT HD.FTPmhDocNo FROM TCNTPdtPmtHD HD with(nolock) ");
                loSql.AppendLine("LEFT JOIN TCNTPdtPmtHDBch BCH WITH(NOLOCK) ON HD.FTBchCode=BCH.FTBchCode AND HD.FTPmhDocNo = BCH.FTPmhDocNo ");
                loSql.AppendLine("WHERE ISNULL(BCH.FTPmhStaType, '') <> '1' ");
                loSql.AppendLine("AND ISNULL(BCH.FTPmhDocNo, '') NOT IN ( ");
                loSql.AppendLine("       SELECT FTPmhDocNo FROM TCNTPdtPmtHDBch with(nolock)");
                loSql.AppendLine("       WHERE  FTPmhStaType = '2'");
                loSql.AppendLine("       AND(ISNULL(FTPmhAgnTo, '') = '' OR ISNULL(FTPmhAgnTo, '') = '" + C_ESCtSqlValue(ptAgnCode) + "')");
                loSql.AppendLine("       AND(ISNULL(FTPmhBchTo, '') = '' OR ISNULL(FTPmhBchTo, '') = '" + C_ESCtSqlValue(ptBchCode) + "')");
                loSql.AppendLine("   )");
                loSql.AppendLine("AND ISNULL(FTPmhStaApv, '') = '1'");
                // VARCHAR(10) keeps only yyyy-mm-dd, so a promotion whose stop date is today still
                // qualifies. GETDATE() reads the database server's clock, not the client's.
                loSql.AppendLine("AND CONVERT(VARCHAR(10), FDPmhDStop, 121) >= CONVERT(VARCHAR(10), GETDATE(), 121)");
                loSql.AppendLine("AND CONVERT(VARCHAR(19), FDLastUpdOn, 121) > '" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", pdDate) + "'");
                loSql.AppendLine("UNION ");
                // The second half adds documents that have a type '1' branch row whose target
                // agency and branch are blank or equal to the given codes. UNION and the outer
                // DISTINCT leave each document number once.
                loSql.AppendLine("SELECT HD.FTPmhDocNo FROM TCNTPdtPmtHD HD with(nolock) ");
                loSql.AppendLine("LEFT JOIN TCNTPdtPmtHDBch BCH WITH(NOLOCK) ON HD.FTBchCode=BCH.FTBchCode AND HD.FTPmhDocNo = BCH.FTPmhDocNo ");
                loSql.AppendLine("WHERE ISNULL(BCH.FTPmhStaType,'') = '1' ");
                loSql.AppendLine("AND(ISNULL(FTPmhAgnTo, '') = '' OR ISNULL(FTPmhAgnTo, '') = '" + C_ESCtSqlValue(ptAgnCode) + "') ");
                loSql.AppendLine("AND(ISNULL(FTPmhBchTo, '') = '' OR ISNULL(FTPmhBchTo, '') = '" + C_ESCtSqlValue(ptBchCode) + "') ");
                loSql.AppendLine("AND ISNULL(HD.FTPmhStaApv, '') = '1' ");
                loSql.AppendLine("AND CONVERT(VARCHAR(10), FDPmhDStop, 121) >= CONVERT(VARCHAR(10), GETDATE(), 121)");
                loSql.AppendLine("AND CONVERT(VARCHAR(19), FDLastUpdOn, 121) > '" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", pdDate) + "'");
                loSql.AppendLine(") HD ");
                poDataTemp = poDB.C_GEToDataQuery(loSql.ToString());

                loSql.Clear();
                loSql.AppendLine("SELECT COUNT(FTPmhDocNo)");
                loSql.AppendLine("FROM TCNTPdtPmtHD with(nolock)");
                // When the first query finds no documents, the WHERE clause matches nothing, so the
                // count is zero.
                if (poDataTemp != null && poDataTemp.Rows.Count > 0)
                {
                    // Each number is escaped, quoted and joined with ", "; for example A1 and B'2
                    // become 'A1', 'B''2'. The count has no date or approval filter, so every
                    // header row carrying a listed number is counted, and several rows sharing one
                    // number each add 1.
                    loSql.AppendLine("WHERE FTPmhDocNo IN (" + string.Join(", ", poDataTemp.AsEnumerable().Select(row => string.Format("'{0}'", C_ESCtSqlValue(row.Field<string>("FTPmhDocNo")))).ToArray()) + ")");
                }
                else
                {
                    loSql.AppendLine("WHERE 1 = 0");
                }

                // The count query reads the header table again, so its result depends on the first
                // query's list being built from the same data.
                pnRow = poDB.C_GEToDataQuery<int>(loSql.ToString());
            }
            catch (Exception ex)
            {
                pnRow = 0;
                new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " : Error./" + ex.Message, true);
            }
            finally
            {
                loSql = null;
                poDB = null;
                poDataTemp = null;
            }
            return pnRow;
        }
        /// <summary>
        /// Function Check Data for Get Down Price 
        /// </summary>
        /// <param name="pdDate"></param>
        /// <param name="ptBchCode"></param>
        /// <param name="ptAgnCode"></param>
        /// <returns></returns>
        public int C_CHKnCheckPriceTotal(DateTime pdDate, string ptBchCode, string ptAgnCode = "")
        {
            // Fills a scratch table TTmpPdtD with product codes that have price rows changed after
            // pdDate, are visible to the branch and agency, and exist in TCNMPdt. It then counts
            // the distinct price rows for those codes changed after pdDate.
            StringBuilder loSql = new StringBuilder();
            cDatabase poDB = new cDatabase();
            int pnRow = 0;
            String ptTblName = "";
            // Holds the scratch table names so that finally can drop them in every outcome,
            // including after an exception.
            List<string> paoTaleDBTmp = new List<string>();

            try
            {
                // The name is fixed and has no # prefix, so it names a regular table in the
                // database that other connections see under the same name.
                ptTblName = "TTmpPdtD";
                paoTaleDBTmp.Add(ptTblName);

                loSql = new StringBuilder();
                // Any leftover table is dropped first, because SELECT ... INTO fails when the
                // target table already exists.
                loSql.AppendLine("IF OBJECT_ID(N'" + ptTblName + "') IS NOT NULL");
                loSql.AppendLine("   DROP TABLE " + ptTblName + "");
                new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

                loSql.Clear();
                // SELECT ... INTO creates the table with one column, FTPdtCode. The INNER JOIN to
                // TCNMPdt leaves out price codes that have no product master row. UNION keeps each
                // code once even if both groups return it.
                loSql.AppendLine("SELECT PDT.FTPdtCode");
                loSql.AppendLine("INTO " + ptTblName + "");
                loSql.AppendLine("FROM ( SELECT DISTINCT PRI.FTPdtCode ");
                loSql.AppendLine("       FROM TCNTPdtPrice4PDT PRI with(nolock)");
                loSql.AppendLine("       WHERE EXISTS ( SELECT FTPdtCode FROM TCNMPdtSpcBch PdtBch with(nolock) ");
                loSql.AppendLine("                      WHERE PRI.FTPdtCode = PdtBch.FTPdtCode ");
                loSql.AppendLine("                      AND (ISNULL(PdtBch.FTBchCode,'') = '" + C_ESCtSqlValue(ptBchCode) + "' OR ISNULL(PdtBch.FTBchCode,'') = '') ");
                loSql.AppendLine("                      AND(ISNULL(PdtBch.FTAgnCode, '') = '" + C_ESCtSqlValue(ptAgnCode) + "' OR ISNULL(PdtBch.FTAgnCode, '') = '')) ");
                loSql.AppendLine("       AND CONVERT(VARCHAR(19), PRI.FDLastUpdOn, 121) > '" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", pdDate) + "' ");
                loSql.AppendLine("       UNION ");
                loSql.AppendLine("       SELECT DISTINCT PRI.FTPdtCode ");
                loSql.AppendLine("       FROM TCNTPdtPrice4PDT PRI with(nolock)");
                loSql.AppendLine("       WHERE NOT EXISTS ( SELECT FTPdtCode FROM TCNMPdtSpcBch PdtBch with(nolock) ");
                loSql.AppendLine("                          WHERE PRI.FTPdtCode = PdtBch.FTPdtCode) ");
                loSql.AppendLine("       AND CONVERT(VARCHAR(19), PRI.FDLastUpdOn, 121) > '" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", pdDate) + "' ");
                loSql.AppendLine("	) PDT");
                loSql.AppendLine("INNER JOIN TCNMPdt PDTM with(nolock) ON PDTM.FTPdtCode = PDT.FTPdtCode ");
                new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

                loSql.Clear();
                // The inner DISTINCT runs over all the listed price columns, so two price rows
                // equal in every one of them count once. Rows that differ in any column, such as
                // the unit or the price, count separately.
                loSql.AppendLine("SELECT COUNT(PdtPrice.rtPdtCode) ");
                loSql.AppendLine("FROM ( ");
                loSql.AppendLine("   SELECT DISTINCT PRI.FTPdtCode AS rtPdtCode, PRI.FTPunCode AS rtPunCode, PRI.FDPghDStart AS rdPghDStart,");
                loSql.AppendLine("   PRI.FTPplCode AS rtPplCode, ");
                loSql.AppendLine("   PRI.FTPghTStart AS rtPghTStart, PRI.FDPghDStop AS rdPghDStop, PRI.FTPghTStop AS rtPghTStop,");
                loSql.AppendLine("   PRI.FTPghDocNo AS rtPghDocNo, PRI.FTPghDocType AS rtPghDocType, PRI.FTPghStaAdj AS rtPghStaAdj,");
                loSql.AppendLine("   PRI.FCPgdPriceRet AS rcPgdPriceRet,");
                loSql.AppendLine("   PRI.FDLastUpdOn AS rdLastUpdOn, PRI.FDCreateOn AS rdCreateOn,");
                loSql.AppendLine("   PRI.FTLastUpdBy AS rtLastUpdBy, PRI.FTCreateBy AS rtCreateBy");
                loSql.AppendLine("   FROM TCNTPdtPrice4Pdt PRI with(nolock)");
                loSql.AppendLine("   WHERE EXISTS(SELECT PDTM.FTPdtCode");
                // Reads the scratch table made just above, so this query must run after the fill
                // step. If the fill failed, this statement throws and the method returns 0.
                loSql.AppendLine("	        FROM " + ptTblName + " PDTM with(nolock)");
                loSql.AppendLine("           WHERE PDTM.FTPdtCode = PRI.FTPdtCode) ");
                loSql.AppendLine("   AND CONVERT(VARCHAR(19), PRI.FDLastUpdOn, 121) > '" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", pdDate) + "'");
                loSql.AppendLine(")PdtPrice ");
                pnRow = poDB.C_GEToDataQuery<int>(loSql.ToString());
            }
            catch (Exception ex)
            {
                pnRow = 0;
                new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " : Error./" + ex.Message, true);
            }
            finally
            {
                //delete temp tables
                if (paoTaleDBTmp != null && paoTaleDBTmp.Count > 0)
                {
                    // The name list is handed to C_PRCxDropDatabaseTmp whether the queries
                    // succeeded or not, so each run starts from the drop-and-create above.
                    new cDatabase().C_PRCxDropDatabaseTmp(paoTaleDBTmp);
                }

                loSql = null;
                poDB = null;
            }
            return pnRow;
        }

        //2024-08-09 Coupon เช็คยอดเคอง
        private int C_CHKnCheckSolvenixTotal(DateTime pdDate, string ptBchCode, string ptAgnCode = "")
        {
            // A rule query over TFNTCouponHDBch first picks the coupon documents allowed for this
            // agency and branch. The count then covers only those headers that are approved,
            // processed and changed after pdDate. If no document is allowed, the count is 0.
            StringBuilder loSql = new StringBuilder();
            cDatabase poDB = new cDatabase();
            int pnRow = 0;
            try
            {

                // A missing code is treated as blank. With both codes blank, the rules below match
                // only branch rows whose own agency and branch targets are blank.
                if (string.IsNullOrEmpty(ptAgnCode)) { ptAgnCode = ""; }
                if (string.IsNullOrEmpty(ptBchCode)) { ptBchCode = ""; }

                string tDocNo = "";
                List<string> paCode = [];


                loSql = new StringBuilder();

                loSql.Clear();
                // Assigning to VARCHAR(5) truncates longer values, so a code of seven characters
                // is compared by its first five only.
                loSql.AppendLine("DECLARE @tAgnTo VARCHAR(5)='" + C_ESCtSqlValue(ptAgnCode) + "';");
                loSql.AppendLine("DECLARE @tBchTo VARCHAR(5)='" + C_ESCtSqlValue(ptBchCode) + "';");
                loSql.AppendLine("WITH KeyCond AS");
                loSql.AppendLine("(");
                // tCond is '1' when a branch row targets this caller. For type '1' this means
                // agency only, branch only, or both, each matching exactly. For type '2', blank
                // acts as a wildcard on each side. GrpCond counts the matching rows within the
                // same document and type as text; a document with three type '1' rows, one
                // matching, gets '1' on all three.
                loSql.AppendLine("    SELECT *,CONVERT(VARCHAR(MAX),COUNT(CASE WHEN tCond='1' THEN 1 ELSE NULL END) OVER(PARTITION BY FTCphDocNo,FTCphStaType)) AS GrpCond");
                loSql.AppendLine("    FROM");
                loSql.AppendLine("    (");
                loSql.AppendLine("        SELECT *");
                loSql.AppendLine("        , CASE");
                loSql.AppendLine("            WHEN FTCphStaType='1'");
                loSql.AppendLine("                AND (");
                loSql.AppendLine("                        (ISNULL(FTCphAgnTo,'')=@tAgnTo AND ISNULL(FTCphBchTo,'')='')");
                loSql.AppendLine("                        OR (ISNULL(FTCphAgnTo,'')='' AND ISNULL(FTCphBchTo,'')=@tBchTo)");
                loSql.AppendLine("                        OR (ISNULL(FTCphAgnTo,'')=@tAgnTo AND ISNULL(FTCphBchTo,'')=@tBchTo)");
                loSql.AppendLine("                    ) THEN '1'");
                loSql.AppendLine("            WHEN FTCphStaType='2'");
                loSql.AppendLine("                AND (");
                loSql.AppendLine("                        (ISNULL(FTCphAgnTo,'')='' OR ISNULL(FTCphAgnTo,'')=@tAgnTo)");
                loSql.AppendLine("                        AND (ISNULL(FTCphBchTo,'')='' OR ISNULL(FTCphBchTo,'')=@tBchTo)");
                loSql.AppendLine("                    ) THEN '1'");
                loSql.AppendLine("            ELSE '0' END AS tCond");
                loSql.AppendLine("        FROM TFNTCouponHDBch");
                loSql.AppendLine("    )KeyCond");
                loSql.AppendLine(")");
                loSql.AppendLine("SELECT DISTINCT FTCphDocNo");
                loSql.AppendLine("FROM");
                loSql.AppendLine("(");
                loSql.AppendLine("    SELECT KD.FTCphDocNo");
                loSql.AppendLine("    , KC1.FTCphAgnTo AS Sta1Key1, KC1.FTCphBchTo AS Sta1Key2, KC1.FTCphStaType AS Sta1FTCphStaType, KC1.tCond AS Sta1tCond1, KC1.GrpCond AS Sta1GrpCond");
                loSql.AppendLine("    , KC2.FTCphAgnTo AS Sta2Key1, KC2.FTCphBchTo AS Sta2Key2, KC2.FTCphStaType AS Sta2FTCphStaType, KC2.tCond AS Sta2tCond, KC2.GrpCond AS Sta2GrpCond");
                // KC1 holds type '1' rows and KC2 type '2' rows, joined to each header on branch
                // code and document number. A header with neither kind of row is allowed. With
                // only type '2' rows, it is allowed when none match. With only type '1' rows, it
                // is allowed when one matches.
                loSql.AppendLine("    , CASE");
                loSql.AppendLine("        WHEN ISNULL(KC1.GrpCond,'')='' AND ISNULL(KC2.GrpCond,'')='' THEN '1'");
                loSql.AppendLine("        WHEN ISNULL(KC1.GrpCond,'')='' AND ISNULL(KC2.GrpCond,'')='1' AND ISNULL(KC2.tCond,'')='1' THEN ''");
                loSql.AppendLine("        WHEN ISNULL(KC1.GrpCond,'')='' AND ISNULL(KC2.GrpCond,'')='0' AND ISNULL(KC2.tCond,'')='0' THEN '1'");
                loSql.AppendLine("        WHEN ISNULL(KC1.GrpCond,'')='0' AND ISNULL(KC2.GrpCond,'')='' AND ISNULL(KC1.tCond,'')='0' THEN ''");
                loSql.AppendLine("        WHEN ISNULL(KC1.GrpCond,'')='1' AND ISNULL(KC2.GrpCond,'')='' AND ISNULL(KC1.tCond,'')='1' THEN '1'");
                loSql.AppendLine("        WHEN ISNULL(KC1.GrpCond,'')='0' AND ISNULL(KC2.GrpCond,'')='0' AND ISNULL(KC1.tCond,'')='0' AND ISNULL(KC2.tCond,'')='0' THEN ''");
                loSql.AppendLine("        WHEN ISNULL(KC1.GrpCond,'')='0' AND ISNULL(KC2.GrpCond,'')='1' AND ISNULL(KC1.tCond,'')='0' AND ISNULL(KC2.tCond,'')='1' THEN ''");
                // When both kinds of row exist, a matching type '1' row with a non-matching type
                // '2' row allows the document. When both match, the longer combined agency and
                // branch text wins: agency A1 plus branch B1 (length 4) of type '1' beats agency
                // A1 alone (length 2) of type '2' and allows the document, and the reverse blocks
                // it.
                loSql.AppendLine("        WHEN ISNULL(KC1.GrpCond,'')='1' AND ISNULL(KC2.GrpCond,'')='0' AND ISNULL(KC1.tCond,'')='1' AND ISNULL(KC2.tCond,'')='0' THEN '1'");
                loSql.AppendLine("        WHEN ISNULL(KC1.GrpCond,'')='1' AND ISNULL(KC2.GrpCond,'')='1' AND ISNULL(KC1.tCond,'')='1' AND ISNULL(KC2.tCond,'')='1'");
                loSql.AppendLine("            AND ( LEN(ISNULL(KC1.FTCphAgnTo,'')+ISNULL(KC1.FTCphBchTo,'')) < LEN(ISNULL(KC2.FTCphAgnTo,'')+ISNULL(KC2.FTCphBchTo,'')) ) THEN ''");
                loSql.AppendLine("        WHEN ISNULL(KC1.GrpCond,'')='1' AND ISNULL(KC2.GrpCond,'')='1' AND ISNULL(KC1.tCond,'')='1' AND ISNULL(KC2.tCond,'')='1'");
                loSql.AppendLine("            AND ( LEN(ISNULL(KC1.FTCphAgnTo,'')+ISNULL(KC1.FTCphBchTo,'')) > LEN(ISNULL(KC2.FTCphAgnTo,'')+ISNULL(KC2.FTCphBchTo,'')) ) THEN '1'");
                loSql.AppendLine("        ELSE ''");
                loSql.AppendLine("        END AS FTStaAlw");
                loSql.AppendLine("    FROM TFNTCouponHD KD");
                loSql.AppendLine("    LEFT JOIN KeyCond KC1 ON");
                loSql.AppendLine("        KD.FTBchCode=KC1.FTBchCode AND KD.FTCphDocNo=KC1.FTCphDocNo AND KC1.FTCphStaType='1' AND KC1.tCond>=0");
                loSql.AppendLine("    LEFT JOIN KeyCond KC2 ON");
                loSql.AppendLine("        KD.FTBchCode=KC2.FTBchCode AND KD.FTCphDocNo=KC2.FTCphDocNo AND KC2.FTCphStaType='2'");
                loSql.AppendLine(")KeyAlw");
                // The joins give one row per pairing of type '1' and type '2' rows, so a document
                // is kept if any of its pairings yields '1'. DISTINCT then leaves each document
                // number once.
                loSql.AppendLine("WHERE FTStaAlw='1'");
                loSql.AppendLine("ORDER BY KeyAlw.FTCphDocNo");

                // The list holds the first column of each row returned, that is, the allowed
                // document numbers in order.
                paCode = poDB.C_GETaDataQuery<string>(loSql.ToString(), cVB.nVB_CmdTimeout);
                if (paCode != null && paCode.Count > 0)
                {
                    // Each number is escaped and quoted, then joined with commas; for example C1
                    // and C2 become 'C1','C2'.
                    tDocNo = string.Join(",", paCode.Select(tDocNo => "'" + C_ESCtSqlValue(tDocNo) + "'"));
                }

                loSql.Clear();
                loSql.AppendLine("SELECT COUNT(HD.FTCphDocNo) ");
                loSql.AppendLine("FROM TFNTCouponHD HD WITH(NOLOCK)");
                // The rule query has no date or approval filter, so the approval flag, the
                // processed flag and the change-after-pdDate test are all applied here.
                loSql.AppendLine("WHERE HD.FTCphStaApv='1' AND HD.FTCphStaPrcDoc = '1' ");
                loSql.AppendLine("AND CONVERT(VARCHAR(19),HD.FDLastUpdOn,121) > '" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", pdDate) + "'");
                // When no document is allowed, the filter matches nothing, so the count is zero.
                if (!string.IsNullOrEmpty(tDocNo))
                {
                    loSql.AppendLine("AND HD.FTCphDocNo IN (" + tDocNo + ")");
                }
                else
                {
                    loSql.AppendLine("AND 1 = 0");
                }

                pnRow = poDB.C_GEToDataQuery<int>(loSql.ToString());
            }
            catch (Exception ex)
            {
                // As in the other count methods, a failure returns 0 after logging.
                pnRow = 0;
                new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " : Error./" + ex.Message, true);
            }
            finally
            {
                loSql = null;
                poDB = null;
            }
            return pnRow;
        }

        /// <summary>
        /// Function Check Data for Get Down Price Adj 
        /// </summary>
        /// <param name="pdDate"></param>
        /// <returns></returns>
        public int C_CHKnCheckAdjPriceTotal(DateTime pdDate)
        {
            // Counts detail lines of TCNTPdtAdjPriDT rather than documents. One qualifying header
            // with 12 detail lines adds 12. A header qualifies when it changed after pdDate, its
            // document type is '3' or '4', and both status flags are '1'. No branch or agency
            // filter is applied.
            StringBuilder loSql = new StringBuilder();
            cDatabase poDB = new cDatabase();
            int pnRow = 0;
            try
            {
                loSql.Clear();
                loSql.AppendLine("SELECT COUNT(FTXphDocNo)");
                loSql.AppendLine("FROM TCNTPdtAdjPriDT DT WITH(NOLOCK)");
                loSql.AppendLine("WHERE EXISTS(SELECT FTXphDocNo");
                loSql.AppendLine("   FROM TCNTPdtAdjPriHD HD WITH(NOLOCK)");
                loSql.AppendLine("   WHERE CONVERT(VARCHAR(19), FDLastUpdOn, 121) > '" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", pdDate) + "'");
                loSql.AppendLine("   AND(FTXphDocType = '3' OR FTXphDocType = '4')");
                loSql.AppendLine("   AND FTXphStaApv = '1' AND FTXphStaPrcDoc = '1'");
                loSql.AppendLine("   AND HD.FTXphDocNo = DT.FTXphDocNo )");
                pnRow = poDB.C_GEToDataQuery<int>(loSql.ToString());
            }
            catch (Exception ex)
            {
                // A failed query returns 0, so it cannot be told apart from a run with no
                // adjustment lines.
                pnRow = 0;
                new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " : Error./" + ex.Message, true);
            }
            finally
            {
                loSql = null;
                poDB = null;
            }
            return pnRow;
        }

        
        #endregion



        /// <summary>
        /// Function: List Customer Branch
        /// Parameter: list response customer branch
        /// Return: list of customer branch
        /// </summary>
        private List<cmlTCNMCstBchTmp> C_PRCaListCstBch(List<cmlResInfoCstBch> paoResCstBch)
        {
            // Each response item is copied field by field into a temp-table model. ToList assigns
            // the result only after the whole projection completes, so on any exception the empty
            // list created here is returned. This includes a null input, where Select throws.
            List<cmlTCNMCstBchTmp> paoList = [];
            try
            {
                paoList = paoResCstBch.Select(oItem => new cmlTCNMCstBchTmp
                {
                    FTCstCode = oItem.rtCstCode,
                    FNCbrSeq = oItem.rnCbrSeq,
                    FTCbrBchCode = oItem.rtCbrBchCode,
                    FTCbrBchName = oItem.rtCbrBchName,
                    FTCbrRegNo = oItem.rtCbrRegNo,
                    FTCbrSoldTo = oItem.rtCbrSoldTo,
                    FTCbrShipTo = oItem.rtCbrShipTo,
                    FTCbrStatus = oItem.rtCbrStatus,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy,
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListCstBch : " + ex.Message, true);
            }
            finally
            {
                // Setting the parameter to null only clears this method's copy of the reference;
                // the caller's list is left as it was.
                paoResCstBch = null;
            }
            return paoList;
        }

    }
}
