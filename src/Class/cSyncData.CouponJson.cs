/*
 * Downloads coupon data into the database by staging it first and then merging it into the live
 * coupon tables. C_DWNbCoupon picks nine staging table names and has cDatabase create them. It
 * bulk-copies each list from poSolvenix.roItem into its staging table under one client-side
 * transaction, then runs a single server-side SQL batch. That batch replaces matching live rows by
 * key and inserts the staged rows. On success it advances the sync timestamp for sequence 103 and
 * records the count of merged detail rows in nC_ImpDone, a field shared with the rest of the
 * partial class. Staging tables are dropped in the finally block whatever the outcome, and
 * C_PRCaListCreditLng separately maps credit-card language responses to temp rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.Coupon;
using TeldeVan.Models.Webservice.Respond.CreditCard;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        #region Variable 
        /// <summary>
        /// Set only after a successful coupon merge, to the number of detail staging rows found in
        /// the live detail table; a failed run returns before the assignment and leaves the
        /// previous value in place.
        /// </summary>
        private long nC_ImpDone;
        #endregion

        #region PO
        /// <summary>
        /// Projects each response item to a temp row field by field, copying language id, card
        /// code, name and remark; it returns the new list rather than the input, so the caller gets
        /// objects shaped for the temp table.
        /// </summary>
        private List<cmlTFNMCreditCardTmp_L> C_PRCaListCreditLng(List<cmlResInfoCreditCardLng> paoResCreditLng)
        {
            // Starting with an empty list means the method never returns null: if the projection
            // throws, this empty list is what comes back.
            List<cmlTFNMCreditCardTmp_L> aoCrdLng = new List<cmlTFNMCreditCardTmp_L>();
            try
            {
                // ToList runs the whole projection before the assignment, so a null input list
                // (ArgumentNullException) or a null item (NullReferenceException) discards every
                // mapped row and the caller receives an empty list, never a partial one.
                aoCrdLng = paoResCreditLng.Select(oItem => new cmlTFNMCreditCardTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTCrdCode = oItem.rtCrdCode,
                    FTCrdName = oItem.rtCrdName,
                    FTCrdRmk = oItem.rtCrdRmk
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListCreditLng : " + ex.Message, true);
            }
            finally
            {
                // Clearing the parameter only drops this method's copy of the reference; the
                // caller's list and its contents are untouched.
                paoResCreditLng = null;
            }
            return aoCrdLng;
        }
        /// <summary> 
        /// Download Coupon Promotion
        /// </summary>
        /// <param name="poSolvenix">cmlResItemOfcmlResSolvenixDwn</param>
        /// <param name="ptMsgErr">Output MsgError</param>
        /// <param name="ptTranscationName">Name Parameter.</param>
        /// <returns>
        /// true via receiving a success response. / false via receiving Timeout and Error response.
        /// </returns>
        private bool C_DWNbCoupon(cmlResItemOfcmlResSolvenixDwn poSolvenix, out string ptMsgErr, string ptTranscationName = "")
        {
            StringBuilder oSql;
            SqlTransaction oTranscation;
            cDataReaderAdapter<cmlTFNTCouponHDTmp> oDbRdrHD;
            cDataReaderAdapter<cmlTFNTCouponHDTmp_L> oDbRdrHDLng;
            cDataReaderAdapter<cmlTFNTCouponHDBchTmp> oDbRdrHDBch;
            cDataReaderAdapter<cmlTFNTCouponHDCstPriTmp> oDbRdrHDCstPri;
            cDataReaderAdapter<cmlTFNTCouponHDPdtTmp> oDbRdrHDPdt;
            cDataReaderAdapter<cmlTFNTCouponDTTmp> oDbRdrDT;
            cDataReaderAdapter<cmlTFNMCouponTypeTmp> oDbRdrCpTy;
            cDataReaderAdapter<cmlTFNMCouponTypeTmp_L> oDbRdrCpTyLng;
            cDataReaderAdapter<cmlTCNMImgObjTmp> oDbRdrImg;

            string tDatabaseTmp = "";
            string tDatabaseTmpLng = "";
            string tDatabaseTmpHDBch = "";
            string tDatabaseTmpHDCstPri = "";
            string tDatabaseTmpHDPdt = "";
            string tDatabaseTmpDT = "";
            string tDatabaseTmpCpTy = "";
            string tDatabaseTmpCpTyLng = "";
            string tDatabaseTmpImgObj = "";
            string tErrQry = "";
            string tClassName = nameof(cSyncData);

            // Collects every staging name so the finally block can drop all nine tables in one
            // call, even when a bulk copy or the merge fails partway.
            List<string> aoTableTmpAll = new List<string>();

            try
            {
                // The out parameter is assigned first so every later return path, including the
                // early bulk-copy failures, hands back a defined message; success leaves it empty.
                ptMsgErr = "";
                oSql = new StringBuilder();

                // A non-empty transaction name becomes a suffix, so runs using different names get
                // separate staging tables; for example "Cp1" yields TTmpSolvenixHDCp1 and
                // TTmpSolvenixDTCp1. The same name is also used to name the SqlTransaction below.
                // With no name, the fixed ...Tmp names are used and are shared by every such run.
                if (!string.IsNullOrEmpty(ptTranscationName))
                {
                    tDatabaseTmp = "TTmpSolvenixHD" + ptTranscationName;
                    tDatabaseTmpLng = "TTmpSolvenixHDLng" + ptTranscationName;
                    tDatabaseTmpHDBch = "TTmpSolvenixHDBch" + ptTranscationName;
                    tDatabaseTmpHDCstPri = "TTmpSolvenixHDCstPri" + ptTranscationName;
                    tDatabaseTmpHDPdt = "TTmpSolvenixHDPdt" + ptTranscationName;
                    tDatabaseTmpDT = "TTmpSolvenixDT" + ptTranscationName;
                    tDatabaseTmpCpTy = "TTmpSolvenixType" + ptTranscationName;
                    tDatabaseTmpCpTyLng = "TTmpSolvenixTypeLng" + ptTranscationName;
                    tDatabaseTmpImgObj = "TTmpSolvenixImgObj" + ptTranscationName;
                }
                else
                {
                    tDatabaseTmp = "TFNTCouponHDTmp";
                    tDatabaseTmpLng = "TFNTCouponHDTmp_L";
                    tDatabaseTmpHDBch = "TFNTCouponHDBchTmp";
                    tDatabaseTmpHDCstPri = "TFNTCouponHDCstPriTmp";
                    tDatabaseTmpHDPdt = "TFNTCouponHDPdtTmp";
                    tDatabaseTmpDT = "TFNTCouponDTTmp";
                    tDatabaseTmpCpTy = "TFNMCouponTypeTmp";
                    tDatabaseTmpCpTyLng = "TFNMCouponTypeTmp_L";
                    tDatabaseTmpImgObj = "TCNMImgObjTmp";
                }
                // The order of these nine entries matches the order of the create calls and bulk
                // copies, but only membership matters for the drop in the finally block.
                aoTableTmpAll.Add(tDatabaseTmp);
                aoTableTmpAll.Add(tDatabaseTmpLng);
                aoTableTmpAll.Add(tDatabaseTmpHDBch);
                aoTableTmpAll.Add(tDatabaseTmpHDCstPri);
                aoTableTmpAll.Add(tDatabaseTmpHDPdt);
                aoTableTmpAll.Add(tDatabaseTmpDT);
                aoTableTmpAll.Add(tDatabaseTmpCpTy);
                aoTableTmpAll.Add(tDatabaseTmpCpTyLng);
                aoTableTmpAll.Add(tDatabaseTmpImgObj);

                // Each call passes the live table name with its staging name. The merge below
                // inserts into the live table with SELECT * and no column list (except for
                // images), so each staging table must match its live table in column count and
                // order, or those INSERT statements fail.
                new cDatabase().C_PRCxCreateDatabaseTmp("TFNTCouponHD", tDatabaseTmp);
                new cDatabase().C_PRCxCreateDatabaseTmp("TFNTCouponHD_L", tDatabaseTmpLng);
                new cDatabase().C_PRCxCreateDatabaseTmp("TFNTCouponHDBch", tDatabaseTmpHDBch);
                new cDatabase().C_PRCxCreateDatabaseTmp("TFNTCouponHDCstPri", tDatabaseTmpHDCstPri);
                new cDatabase().C_PRCxCreateDatabaseTmp("TFNTCouponHDPdt", tDatabaseTmpHDPdt);
                new cDatabase().C_PRCxCreateDatabaseTmp("TFNTCouponDT", tDatabaseTmpDT);
                new cDatabase().C_PRCxCreateDatabaseTmp("TFNMCouponType", tDatabaseTmpCpTy);
                new cDatabase().C_PRCxCreateDatabaseTmp("TFNMCouponType_L", tDatabaseTmpCpTyLng);
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMImgObj", tDatabaseTmpImgObj);

                // The bulk loads use their own connection and transaction, separate from the merge
                // batch that cDatabase runs later; the staged rows must be committed here before
                // that batch can rely on them.
                using (SqlConnection oConn = new SqlConnection(cVB.tVB_ConStr))
                {
                    oConn.Open();
                    // Both names refer to the same transaction; the using disposes it, and
                    // disposing a transaction that was never committed rolls it back, so leaving
                    // this block early without Commit discards every staged row.
                    using (SqlTransaction oTranscation1 = oTranscation = oConn.BeginTransaction(ptTranscationName))
                    {
                        // The HD list is converted by its helper and wrapped in
                        // cDataReaderAdapter, which supplies the column names used for mapping and
                        // the rows passed to WriteToServer.
                        oDbRdrHD = new cDataReaderAdapter<cmlTFNTCouponHDTmp>(C_PRCaListCouponHD(poSolvenix.roItem.raSolvenixHD));
                        using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTranscation))
                        {

                            // Columns are mapped by name, so each adapter column name must exist
                            // in the staging table with the same name; the physical column order
                            // of the staging table does not matter for the bulk copy.
                            foreach (string ColumnName in oDbRdrHD.ColumnNames)
                            {
                                oBulkCopy.ColumnMappings.Add(ColumnName, ColumnName);
                            }
                            // Rows are sent in batches of 100, so 250 rows go as 100, 100 and 50;
                            // because the copy runs inside the outer transaction, those batches
                            // still commit or roll back together.
                            oBulkCopy.BatchSize = 100;
                            oBulkCopy.DestinationTableName = "dbo." + tDatabaseTmp;
                            try
                            {
                                // A failure here (type mismatch, missing column, constraint) is
                                // handled locally so the error text can name the staging table
                                // that failed.
                                oBulkCopy.WriteToServer(oDbRdrHD);
                            }
                            catch (Exception oEx)
                            {
                                // Rolling back the shared transaction leaves no staged rows from
                                // this run; the early return still passes through the method's
                                // finally block, so the staging tables are dropped.
                                oTranscation.Rollback();
                                ptMsgErr = "BulkCopy " + tDatabaseTmp + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog(tClassName, "C_DWNbCoupon : " + ptMsgErr, true);
                                return false;
                            }
                        }
                        /*New Table HDLng*/
                        oDbRdrHDLng = new cDataReaderAdapter<cmlTFNTCouponHDTmp_L>(C_PRCaListCouponHD_L(poSolvenix.roItem.raSolvenixHD_L));
                        // The language rows for coupon headers follow the same map-by-name,
                        // batch-of-100 pattern, writing into the HD_L staging table.
                        using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTranscation))
                        {
                            foreach (string ColumnName in oDbRdrHDLng.ColumnNames)
                            {
                                oBulkCopy.ColumnMappings.Add(ColumnName, ColumnName);
                            }
                            oBulkCopy.BatchSize = 100;
                            oBulkCopy.DestinationTableName = "dbo." + tDatabaseTmpLng;
                            try
                            {
                                oBulkCopy.WriteToServer(oDbRdrHDLng);
                            }
                            catch (Exception oEx)
                            {
                                // Since all loads share one transaction, this rollback also
                                // discards the header rows already copied into the HD staging
                                // table.
                                oTranscation.Rollback();
                                ptMsgErr = "BulkCopy " + tDatabaseTmpLng + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog(tClassName, "C_DWNbCoupon : " + ptMsgErr, true);
                                return false;
                            }
                        }
                        /*New Table HDBch*/
                        oDbRdrHDBch = new cDataReaderAdapter<cmlTFNTCouponHDBchTmp>(C_PRCaListCouponHDBch(poSolvenix.roItem.raSolvenixHDBch));
                        // Branch-scope rows are loaded next; failure here discards both header
                        // loads before it.
                        using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTranscation))
                        {
                            foreach (string ColumnName in oDbRdrHDBch.ColumnNames)
                            {
                                oBulkCopy.ColumnMappings.Add(ColumnName, ColumnName);
                            }
                            oBulkCopy.BatchSize = 100;
                            oBulkCopy.DestinationTableName = "dbo." + tDatabaseTmpHDBch;
                            try
                            {
                                oBulkCopy.WriteToServer(oDbRdrHDBch);
                            }
                            catch (Exception oEx)
                            {
                                oTranscation.Rollback();
                                ptMsgErr = "BulkCopy " + tDatabaseTmpHDBch + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog(tClassName, "C_DWNbCoupon : " + ptMsgErr, true);
                                return false;
                            }
                        }
                        /*New Table HDCstPri*/
                        oDbRdrHDCstPri = new cDataReaderAdapter<cmlTFNTCouponHDCstPriTmp>(C_PRCaListCouponHDCstPri(poSolvenix.roItem.raSolvenixHDCstPri));
                        // Customer price-group rows are staged with the same pattern, from
                        // raSolvenixHDCstPri.
                        using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTranscation))
                        {
                            foreach (string ColumnName in oDbRdrHDCstPri.ColumnNames)
                            {
                                oBulkCopy.ColumnMappings.Add(ColumnName, ColumnName);
                            }
                            oBulkCopy.BatchSize = 100;
                            oBulkCopy.DestinationTableName = "dbo." + tDatabaseTmpHDCstPri;
                            try
                            {
                                oBulkCopy.WriteToServer(oDbRdrHDCstPri);
                            }
                            catch (Exception oEx)
                            {
                                oTranscation.Rollback();
                                ptMsgErr = "BulkCopy " + tDatabaseTmpHDCstPri + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog(tClassName, "C_DWNbCoupon : " + ptMsgErr, true);
                                return false;
                            }
                        }
                        /*New Table HDPdt*/
                        oDbRdrHDPdt = new cDataReaderAdapter<cmlTFNTCouponHDPdtTmp>(C_PRCaListCouponHDPdt(poSolvenix.roItem.raSolvenixHDPdt));
                        // Product rows for each coupon are staged from raSolvenixHDPdt.
                        using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTranscation))
                        {
                            foreach (string ColumnName in oDbRdrHDPdt.ColumnNames)
                            {
                                oBulkCopy.ColumnMappings.Add(ColumnName, ColumnName);
                            }
                            oBulkCopy.BatchSize = 100;
                            oBulkCopy.DestinationTableName = "dbo." + tDatabaseTmpHDPdt;
                            try
                            {
                                oBulkCopy.WriteToServer(oDbRdrHDPdt);
                            }
                            catch (Exception oEx)
                            {
                                oTranscation.Rollback();
                                ptMsgErr = "BulkCopy " + tDatabaseTmpHDPdt + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog(tClassName, "C_DWNbCoupon : " + ptMsgErr, true);
                                return false;
                            }
                        }
                        /*New Table DT*/
                        oDbRdrDT = new cDataReaderAdapter<cmlTFNTCouponDTTmp>(C_PRCaListCouponDT(poSolvenix.roItem.raSolvenixDT));
                        // Detail rows are staged from raSolvenixDT; the import count computed
                        // after the merge is taken from this staging table.
                        using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTranscation))
                        {
                            foreach (string ColumnName in oDbRdrDT.ColumnNames)
                            {
                                oBulkCopy.ColumnMappings.Add(ColumnName, ColumnName);
                            }
                            oBulkCopy.BatchSize = 100;
                            oBulkCopy.DestinationTableName = "dbo." + tDatabaseTmpDT;
                            try
                            {
                                oBulkCopy.WriteToServer(oDbRdrDT);
                            }
                            catch (Exception oEx)
                            {
                                oTranscation.Rollback();
                                ptMsgErr = "BulkCopy " + tDatabaseTmpDT + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog(tClassName, "C_DWNbCoupon : " + ptMsgErr, true);
                                return false;
                            }
                        }
                        /*New Table Type*/
                        oDbRdrCpTy = new cDataReaderAdapter<cmlTFNMCouponTypeTmp>(C_PRCaListCouponType(poSolvenix.roItem.raSolvenixType));
                        // Coupon type master rows are staged from raSolvenixType.
                        using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTranscation))
                        {
                            foreach (string ColumnName in oDbRdrCpTy.ColumnNames)
                            {
                                oBulkCopy.ColumnMappings.Add(ColumnName, ColumnName);
                            }
                            oBulkCopy.BatchSize = 100;
                            oBulkCopy.DestinationTableName = "dbo." + tDatabaseTmpCpTy;
                            try
                            {
                                oBulkCopy.WriteToServer(oDbRdrCpTy);
                            }
                            catch (Exception oEx)
                            {
                                oTranscation.Rollback();
                                ptMsgErr = "BulkCopy " + tDatabaseTmpCpTy + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog(tClassName, "C_DWNbCoupon : " + ptMsgErr, true);
                                return false;
                            }
                        }
                        /*New Table TypeLng*/
                        oDbRdrCpTyLng = new cDataReaderAdapter<cmlTFNMCouponTypeTmp_L>(C_PRCaListCouponTypeLng(poSolvenix.roItem.raSolvenixType_L));
                        // Coupon type language rows are staged from raSolvenixType_L.
                        using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTranscation))
                        {
                            foreach (string ColumnName in oDbRdrCpTyLng.ColumnNames)
                            {
                                oBulkCopy.ColumnMappings.Add(ColumnName, ColumnName);
                            }
                            oBulkCopy.BatchSize = 100;
                            oBulkCopy.DestinationTableName = "dbo." + tDatabaseTmpCpTyLng;
                            try
                            {
                                oBulkCopy.WriteToServer(oDbRdrCpTyLng);
                            }
                            catch (Exception oEx)
                            {
                                oTranscation.Rollback();
                                ptMsgErr = "BulkCopy " + tDatabaseTmpCpTyLng + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog(tClassName, "C_DWNbCoupon : " + ptMsgErr, true);
                                return false;
                            }
                        }
                        /*New Table Image*/
                        oDbRdrImg = new cDataReaderAdapter<cmlTCNMImgObjTmp>(C_PRCaListImageObject(poSolvenix.roItem.raImage));
                        // Image rows are staged last; the merge copies them with an explicit
                        // column list rather than SELECT *.
                        using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTranscation))
                        {
                            foreach (string ColumnName in oDbRdrImg.ColumnNames)
                            {
                                oBulkCopy.ColumnMappings.Add(ColumnName, ColumnName);
                            }
                            oBulkCopy.BatchSize = 100;
                            oBulkCopy.DestinationTableName = "dbo." + tDatabaseTmpImgObj;
                            try
                            {
                                oBulkCopy.WriteToServer(oDbRdrImg);
                            }
                            catch (Exception oEx)
                            {
                                oTranscation.Rollback();
                                ptMsgErr = "BulkCopy " + tDatabaseTmpImgObj + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog(tClassName, "C_DWNbCoupon : " + ptMsgErr, true);
                                return false;
                            }
                        }
                        // Commit runs only after all nine loads have succeeded, so the staging
                        // tables hold either the complete download or nothing from this run.
                        oTranscation.Commit();
                    }
                    oConn.Close();
                }
                // The merge batch handles each table in two steps: it deletes the live rows whose
                // key matches a staged row, then inserts every staged row. That replaces existing
                // records and adds new ones, and it all runs in one server transaction.
                oSql.Clear();
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                // Live rows are deleted with ROWLOCK while the staging tables are read with
                // NOLOCK; the staging data was already committed above.
                oSql.AppendLine("DELETE HD ");
                oSql.AppendLine("FROM TFNTCouponHD HD WITH(ROWLOCK)");
                // Headers are matched on branch code plus document number, so a staged header
                // replaces only the live header with that same pair.
                oSql.AppendLine("INNER JOIN " + tDatabaseTmp + " HDT WITH(NOLOCK) ON ");
                oSql.AppendLine(" HD.FTBchCode = HDT.FTBchCode AND ");
                oSql.AppendLine(" HD.FTCphDocNo = HDT.FTCphDocNo");
                oSql.AppendLine("");
                // INSERT without a column list depends on the staging table having exactly the
                // live table's column order.
                oSql.AppendLine("INSERT INTO TFNTCouponHD");
                oSql.AppendLine("SELECT * FROM " + tDatabaseTmp + " WITH(NOLOCK) ");
                oSql.AppendLine("");
                oSql.AppendLine("DELETE HD_L ");
                oSql.AppendLine("FROM TFNTCouponHD_L HD_L WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + tDatabaseTmpLng + " HDT_L WITH(NOLOCK) ON  ");
                // Header language rows are matched on document number and language id only,
                // without the branch code.
                oSql.AppendLine(" HD_L.FTCphDocNo = HDT_L.FTCphDocNo AND ");
                oSql.AppendLine(" HD_L.FNLngID = HDT_L.FNLngID");
                oSql.AppendLine("");
                oSql.AppendLine("INSERT INTO TFNTCouponHD_L");
                oSql.AppendLine("SELECT * FROM " + tDatabaseTmpLng + " WITH(NOLOCK) ");
                oSql.AppendLine("");
                // Branch-scope rows use a five-column key: branch, document, target branch, target
                // merchant and target shop.
                oSql.AppendLine("DELETE HDB ");
                oSql.AppendLine("FROM TFNTCouponHDBch HDB WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + tDatabaseTmpHDBch + " HDBT WITH(NOLOCK) ON ");
                oSql.AppendLine(" HDB.FTBchCode = HDBT.FTBchCode AND ");
                oSql.AppendLine(" HDB.FTCphDocNo = HDBT.FTCphDocNo AND ");
                oSql.AppendLine(" HDB.FTCphBchTo = HDBT.FTCphBchTo AND ");
                oSql.AppendLine(" HDB.FTCphMerTo = HDBT.FTCphMerTo AND ");
                oSql.AppendLine(" HDB.FTCphShpTo = HDBT.FTCphShpTo ");
                oSql.AppendLine("");
                oSql.AppendLine("INSERT INTO TFNTCouponHDBch");
                oSql.AppendLine("SELECT * FROM " + tDatabaseTmpHDBch + " WITH(NOLOCK) ");
                oSql.AppendLine("");
                // Customer price-group rows are keyed on branch, document and price-group code.
                oSql.AppendLine("DELETE HDCP ");
                oSql.AppendLine("FROM TFNTCouponHDCstPri HDCP WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + tDatabaseTmpHDCstPri + " HDCPT WITH(NOLOCK) ON  ");
                oSql.AppendLine(" HDCP.FTBchCode = HDCPT.FTBchCode AND ");
                oSql.AppendLine(" HDCP.FTCphDocNo = HDCPT.FTCphDocNo AND ");
                oSql.AppendLine(" HDCP.FTPplCode = HDCPT.FTPplCode ");
                oSql.AppendLine("");
                oSql.AppendLine("INSERT INTO TFNTCouponHDCstPri");
                oSql.AppendLine("SELECT * FROM " + tDatabaseTmpHDCstPri + " WITH(NOLOCK) ");
                oSql.AppendLine("");
                // Product rows are keyed on branch, document, product code and unit code.
                oSql.AppendLine("DELETE HDP ");
                oSql.AppendLine("FROM TFNTCouponHDPdt HDP WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + tDatabaseTmpHDPdt + " HDPT WITH(NOLOCK) ON ");
                oSql.AppendLine(" HDP.FTBchCode = HDPT.FTBchCode AND ");
                oSql.AppendLine(" HDP.FTCphDocNo = HDPT.FTCphDocNo AND ");
                oSql.AppendLine(" HDP.FTPdtCode = HDPT.FTPdtCode AND ");
                oSql.AppendLine(" HDP.FTPunCode = HDPT.FTPunCode ");
                oSql.AppendLine("");
                oSql.AppendLine("INSERT INTO TFNTCouponHDPdt");
                oSql.AppendLine("SELECT * FROM " + tDatabaseTmpHDPdt + " WITH(NOLOCK) ");
                oSql.AppendLine("");
                // Detail rows are keyed on branch, document and FTCpdBarSolvenix; the count query
                // after the merge uses the same three columns.
                oSql.AppendLine("DELETE DT ");
                oSql.AppendLine("FROM TFNTCouponDT DT WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + tDatabaseTmpDT + " DTT WITH(NOLOCK) ON ");
                oSql.AppendLine(" DT.FTBchCode = DTT.FTBchCode AND ");
                oSql.AppendLine(" DT.FTCphDocNo = DTT.FTCphDocNo AND ");
                oSql.AppendLine(" DT.FTCpdBarSolvenix = DTT.FTCpdBarSolvenix ");
                oSql.AppendLine("");
                oSql.AppendLine("INSERT INTO TFNTCouponDT");
                oSql.AppendLine("SELECT * FROM " + tDatabaseTmpDT + " WITH(NOLOCK) ");
                oSql.AppendLine("");
                // Coupon types are matched on type code alone, and their language rows on type
                // code plus language id.
                oSql.AppendLine("DELETE CPT ");
                oSql.AppendLine("FROM TFNMCouponType CPT WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + tDatabaseTmpCpTy + " CPTT WITH(NOLOCK) ON ");
                oSql.AppendLine(" CPT.FTCptCode = CPTT.FTCptCode");
                oSql.AppendLine("");
                oSql.AppendLine("INSERT INTO TFNMCouponType");
                oSql.AppendLine("SELECT * FROM " + tDatabaseTmpCpTy + " WITH(NOLOCK) ");
                oSql.AppendLine("");
                oSql.AppendLine("");
                oSql.AppendLine("DELETE CPTL ");
                oSql.AppendLine("FROM TFNMCouponType_L CPTL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + tDatabaseTmpCpTyLng + " CPTLT WITH(NOLOCK) ON ");
                oSql.AppendLine(" CPTL.FTCptCode = CPTLT.FTCptCode");
                oSql.AppendLine(" AND  CPTL.FNLngID = CPTLT.FNLngID");
                oSql.AppendLine("");
                oSql.AppendLine("INSERT INTO TFNMCouponType_L");
                oSql.AppendLine("SELECT * FROM " + tDatabaseTmpCpTyLng + " WITH(NOLOCK) ");
                oSql.AppendLine("");
                oSql.AppendLine("");
                // Images are matched on reference id, sequence, table name and key; the insert
                // names nine columns, so any other live columns take their defaults rather than
                // staged values.
                oSql.AppendLine("DELETE IMG ");
                oSql.AppendLine("FROM TCNMImgObj IMG WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + tDatabaseTmpImgObj + " IMGT WITH(NOLOCK) ON IMG.FTImgRefID = IMGT.FTImgRefID");
                oSql.AppendLine("AND IMG.FNImgSeq = IMGT.FNImgSeq AND IMG.FTImgTable = IMGT.FTImgTable AND IMG.FTImgKey = IMGT.FTImgKey");
                oSql.AppendLine("");
                oSql.AppendLine("INSERT INTO TCNMImgObj");
                oSql.AppendLine("(FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)");
                oSql.AppendLine("SELECT FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine("FROM " + tDatabaseTmpImgObj + " WITH(NOLOCK) ");
                oSql.AppendLine("");
                oSql.AppendLine("");
                // On success the batch commits and then selects an empty string, which the caller
                // treats as the success marker.
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("SELECT '' ");
                oSql.AppendLine("END TRY");
                // Any failing statement jumps here, and the rollback undoes every delete and
                // insert in the batch, so no live table is left half-merged; the selected error
                // text then becomes the result.
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("    ROLLBACK TRAN;");
                oSql.AppendLine("    SELECT ERROR_MESSAGE() ");
                oSql.AppendLine("END CATCH");

                // The batch returns an empty string when every statement succeeds and the error
                // text when the CATCH block runs, so the result doubles as a status flag. A null
                // result means the query gave back no value, and the branch below then falls back
                // to the message reported through tErrQry.
                string tUpdErr = new cDatabase().C_GEToDataQuery<string>(oSql.ToString(), out tErrQry);

                // Only an exact empty string counts as success; a null result or any error text
                // takes the failure branch.
                if (tUpdErr == "")
                {
                    oSql.Clear();
                    // The sync record for sequence 103 gets the newest FDLastUpdOn in the live
                    // header table. If that table is empty, MAX gives NULL and the inner ISNULL
                    // stores the current server time instead; the outer ISNULL keeps the old
                    // FDSynLast if the subquery yields NULL.
                    oSql.AppendLine("UPDATE TSysSyncData WITH(ROWLOCK)");
                    oSql.AppendLine("SET FDSynLast = ISNULL((SELECT TOP 1 ISNULL(MAX(FDLastUpdOn),GETDATE()) AS FDLastUpdOn FROM TFNTCouponHD WITH(NOLOCK)),FDSynLast) ");
                    oSql.AppendLine("WHERE FNSynSeqNo = 103 ");
                    // This update runs with the shared command timeout from cVB and after the
                    // merge has committed, so the merged data stays even if this statement fails.
                    new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                    // Counts staged detail rows that now have a live match on the detail key; with
                    // 40 distinct staged rows all merged, the result is 40. If two staged rows
                    // share one key, both are inserted and each joins to both, giving 4 for that
                    // pair.
                    oSql.Clear();
                    oSql.AppendLine("SELECT COUNT(TMP.FTCphDocNo) FROM " + tDatabaseTmpDT + " TMP WITH(NOLOCK)");
                    oSql.AppendLine("INNER JOIN TFNTCouponDT SOLVENIX WITH(NOLOCK) ON SOLVENIX.FTBchCode = TMP.FTBchCode ");
                    oSql.AppendLine("AND SOLVENIX.FTCphDocNo = TMP.FTCphDocNo AND SOLVENIX.FTCpdBarSolvenix = TMP.FTCpdBarSolvenix ");
                    // The count is kept in the shared field so other members of the partial class
                    // can read how many detail rows this run imported.
                    nC_ImpDone = new cDatabase().C_GEToDataQuery<long>(oSql.ToString());
                }
                else
                {
                    // The log entry carries the batch's error text, which is empty or null when
                    // the query returned no value.
                    new cLog().C_WRTxLog(tClassName, "C_DWNbPdtPromotion : Insert ข้อมูลจาก Temp ลงตารางจริงไม่สำเร็จ. Error/" + tUpdErr, true);
                    // A null or empty result means the batch itself reported nothing, so the
                    // message from the query call (tErrQry) is used; otherwise the SQL error text
                    // from the CATCH block is returned.
                    if (string.IsNullOrEmpty(tUpdErr))
                    {
                        ptMsgErr = tErrQry;
                    }
                    else
                    {
                        ptMsgErr = tUpdErr;
                    }

                    return false;
                }
                return true;
            }
            catch (Exception oEx)
            {
                // Catches failures outside the per-table handlers, such as table creation, opening
                // the connection, a null poSolvenix or roItem, the commit, or the merge call
                // throwing.
                new cLog().C_WRTxLog(tClassName, "C_DWNbCoupon : " + oEx.Message, true);
                ptMsgErr = oEx.Message;
                return false;
            }
            finally
            {
                // Runs on every path, including the early bulk-copy returns and the catch above,
                // so staging tables never outlive the call; the guard skips the drop call when no
                // staging name was added to the list.
                if (aoTableTmpAll != null && aoTableTmpAll.Count > 0)
                {
                    new cDatabase().C_PRCxDropDatabaseTmp(aoTableTmpAll);
                }
                // These assignments clear only local references, including the parameter copy; the
                // caller's object is not affected.
                poSolvenix = null;
                oSql = null;
                oTranscation = null;
                oDbRdrHD = null;
                oDbRdrHDLng = null;
                oDbRdrHDBch = null;
                oDbRdrHDCstPri = null;
                oDbRdrHDPdt = null;
                oDbRdrDT = null;
                oDbRdrCpTy = null;
                oDbRdrCpTyLng = null;
            }
        }
        #endregion
    }
}
