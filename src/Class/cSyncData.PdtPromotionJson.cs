/*
 * Downloads a product-promotion payload from a web-service response into eleven local promotion
 * tables in two stages. It picks one set of staging table names, either suffixed with the
 * transaction name or fixed, and has cDatabase create each staging table from its live table name.
 * It then bulk-copies each child list of the response into its staging table, all inside one
 * ADO.NET transaction. Next it runs one T-SQL batch that, in its own transaction, deletes the live
 * rows that match staging rows by branch code and document number and reinserts them from staging.
 * On success it updates the sync timestamp and stores the imported detail count in nC_ImpDone; the
 * finally block drops the staging tables.
 */
using TeldeVan.Models.DatabaseTmp;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        /// <summary>
        /// Returns true only when the staging load, the server-side merge and the follow-up updates
        /// all finish without an exception or an error text from the batch; on false, ptMsgErr
        /// holds the bulk-copy, batch or exception message. An empty ptTranscationName selects the
        /// fixed staging names, so two concurrent calls without a name would share the same staging
        /// tables.
        /// </summary>
        private bool C_DWNbPdtPromotion(TeldeVan.Models.Webservice.Respond.ProductPromotion.cmlResItemOfcmlResPdtPmtDwn poPdtPmt, out string ptMsgErr, string ptTranscationName = "")
        {
            StringBuilder oSql = null;
            // Holds the same SqlTransaction as oTrans, so the bulk-copy catch blocks can roll it
            // back by this name.
            SqlTransaction oTransaction = null;
            // One adapter per table turns a converted list into an IDataReader source for
            // SqlBulkCopy; its ColumnNames drive the column mappings below.
            cDataReaderAdapter<cmlTCNTPdtPmtHDTmp> oDataAdapter_PdtPmtHD = null;
            cDataReaderAdapter<cmlTCNTPdtPmtDTTmp> oDataAdapter_PdtPmtDT = null;
            cDataReaderAdapter<cmlTCNTPdtPmtCBTmp> oDataAdapter_PdtPmtCB = null;
            cDataReaderAdapter<cmlTCNTPdtPmtCGTmp> oDataAdapter_PdtPmtCG = null;
            cDataReaderAdapter<cmlTCNTPdtPmtHD_LTmp> oDataAdapter_PdtPmtHD_L = null;
            cDataReaderAdapter<cmlTCNTPdtPmtHDBchTmp> oDataAdapter_PdtPmtHDBch = null;
            cDataReaderAdapter<cmlTCNTPdtPmtHDCstTmp> oDataAdapter_PdtPmtHDCst = null;
            cDataReaderAdapter<cmlTCNTPdtPmtHDCstPriTmp> oDataAdapter_PdtPmtHDCstPri = null;
            cDataReaderAdapter<cmlTCNTPdtPmtHDChnTmp> oDataAdapter_PdtPmtHDChn = null;
            cDataReaderAdapter<cmlTCNTPdtPmtHDPayTmp> oDataAdapter_PdtPmtHDPay = null;
            cDataReaderAdapter<cmlTCNTPdtPmtHDCstLevTmp> oDataAdapter_PdtPmtHDCstLev = null;

            //Temp File
            string tTmpPmtHD = "";
            string tTmpPmtHDLng = "";
            string tTmpPmtHDBch = "";
            string tTmpPmtHDCst = "";
            string tTmpPmtHDCstPri = "";
            string tTmpPmtHDChn = "";
            string tTmpPmtHDPay = "";
            string tTmpPmtHDCstLev = "";
            string tTmpPmtDT = "";
            string tTmpPmtCB = "";
            string tTmpPmtCG = "";

            // Collects every staging name so the finally block can drop them all in one call,
            // whichever path the method leaves by.
            List<string> aTable_TmpName = new List<string>();

            try
            {
                // The out parameter is set first so every later return has a defined value; it
                // stays empty on success.
                ptMsgErr = "";
                oSql = new StringBuilder();

                //ถ้ามี Transcation Name ให้เอาชื่อ Table TmpTrasaction มาใส่
                if (!string.IsNullOrEmpty(ptTranscationName))
                {
                    // Example: ptTranscationName "X1" gives "TTmpPmtHDX1", "TTmpPmtDTX1" and so
                    // on, which keeps staging tables of different named runs apart.
                    tTmpPmtHD = "TTmpPmtHD" + ptTranscationName;
                    tTmpPmtHDLng = "TTmpPmtHDLng" + ptTranscationName;
                    tTmpPmtHDBch = "TTmpPmtHDBch" + ptTranscationName;
                    tTmpPmtHDCst = "TTmpPmtHDCst" + ptTranscationName;
                    tTmpPmtHDCstPri = "TTmpPmtHDCstPri" + ptTranscationName;
                    tTmpPmtHDChn = "TTmpPmtHDChn" + ptTranscationName;
                    tTmpPmtHDPay = "TTmpPmtHDPay" + ptTranscationName;
                    tTmpPmtHDCstLev = "TTmpPmtHDCstLev" + ptTranscationName;
                    tTmpPmtDT = "TTmpPmtDT" + ptTranscationName;
                    tTmpPmtCB = "TTmpPmtCB" + ptTranscationName;
                    tTmpPmtCG = "TTmpPmtCG" + ptTranscationName;

                }
                else
                {
                    // Without a transaction name the staging tables get fixed names: each live
                    // table name with a "Tmp" suffix, except the header-language one, which uses
                    // "_LTmp".
                    tTmpPmtHD = "TCNTPdtPmtHDTmp";
                    tTmpPmtHDLng = "TCNTPdtPmtHD_LTmp";
                    tTmpPmtHDBch = "TCNTPdtPmtHDBchTmp";
                    tTmpPmtHDCst = "TCNTPdtPmtHDCstTmp";
                    tTmpPmtHDCstPri = "TCNTPdtPmtHDCstPriTmp";
                    tTmpPmtHDChn = "TCNTPdtPmtHDChnTmp";
                    tTmpPmtHDPay = "TCNTPdtPmtHDPayTmp";
                    tTmpPmtHDCstLev = "TCNTPdtPmtHDCstLevTmp";
                    tTmpPmtDT = "TCNTPdtPmtDTTmp";
                    tTmpPmtCB = "TCNTPdtPmtCBTmp";
                    tTmpPmtCG = "TCNTPdtPmtCGTmp";
                }

                // The list is filled before any create call or database work, so by the time
                // anything can throw it already holds all eleven names and the cleanup in finally
                // always has something to drop.
                aTable_TmpName.Add(tTmpPmtHD);
                aTable_TmpName.Add(tTmpPmtHDLng);
                aTable_TmpName.Add(tTmpPmtHDBch);
                aTable_TmpName.Add(tTmpPmtHDCst);
                aTable_TmpName.Add(tTmpPmtHDCstPri);
                aTable_TmpName.Add(tTmpPmtHDChn);
                aTable_TmpName.Add(tTmpPmtHDPay);
                aTable_TmpName.Add(tTmpPmtHDCstLev);
                aTable_TmpName.Add(tTmpPmtDT);
                aTable_TmpName.Add(tTmpPmtCB);
                aTable_TmpName.Add(tTmpPmtCG);

                // Each call passes the live table name first and the staging name second; the live
                // table comes into play again in the merge batch, where the staging tables are
                // read back with SELECT *.
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNTPdtPmtHD", tTmpPmtHD);
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNTPdtPmtHD_L", tTmpPmtHDLng);
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNTPdtPmtHDBch", tTmpPmtHDBch);
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNTPdtPmtHDCst", tTmpPmtHDCst);
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNTPdtPmtHDCstPri", tTmpPmtHDCstPri);
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNTPdtPmtHDChn", tTmpPmtHDChn);
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNTPdtPmtHDPay", tTmpPmtHDPay);
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNTPdtPmtHDCstLev", tTmpPmtHDCstLev);
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNTPdtPmtDT", tTmpPmtDT);
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNTPdtPmtCB", tTmpPmtCB);
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNTPdtPmtCG", tTmpPmtCG);

                // This connection exists only for the staging load and is closed before the merge
                // batch, which cDatabase runs on its own.
                using (SqlConnection oConn = new SqlConnection(cVB.tVB_ConStr))
                {
                    oConn.Open();
                    // An uncommitted transaction is rolled back when the using block disposes it.
                    // So an exception thrown outside the inner catch blocks, for example while
                    // building an adapter from a missing list, also discards the staged rows
                    // before reaching the outer catch.
                    using (SqlTransaction oTrans = oTransaction = oConn.BeginTransaction(ptTranscationName))
                    {

                        //Insertdata to Temp Table
                        oDataAdapter_PdtPmtHD = new cDataReaderAdapter<cmlTCNTPdtPmtHDTmp>(C_PRCaListPdtPmtHD(poPdtPmt.roItem.raPdtPmtHD));
                        // Passing oTrans enlists the bulk copy in the shared transaction, so all
                        // eleven staging loads commit together or not at all.
                        using (SqlBulkCopy obulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTrans))
                        {
                            // Mapping each source column to a destination column of the same name
                            // stops SqlBulkCopy from matching columns by position. The staging
                            // table can then list columns in any order, but every name the adapter
                            // reports must exist there.
                            foreach (var item in oDataAdapter_PdtPmtHD.ColumnNames)
                            {
                                obulkCopy.ColumnMappings.Add(item, item);
                            }
                            // Rows go to the server in batches of 100, so 250 header rows become
                            // batches of 100, 100 and 50. Inside the external transaction they are
                            // still undone together on rollback.
                            obulkCopy.BatchSize = 100;
                            // The destination is in the dbo schema, matching the unqualified names
                            // used in the merge SQL later.
                            obulkCopy.DestinationTableName = "dbo." + tTmpPmtHD;
                            try
                            {
                                obulkCopy.WriteToServer(oDataAdapter_PdtPmtHD);
                            }
                            catch (Exception oEx)
                            {
                                // Rolling back here discards this table and every staging table
                                // already loaded. The method returns at once, so no merge runs on
                                // partial staging data.
                                oTransaction.Rollback();
                                // The message names the staging table that failed, followed by the
                                // provider's error text.
                                ptMsgErr = "BulkCopy " + tTmpPmtHD + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtPromotion : " + ptMsgErr, true);
                                return false;
                            }

                        }
                        //Insertdata to Temp Table
                        oDataAdapter_PdtPmtDT = new cDataReaderAdapter<cmlTCNTPdtPmtDTTmp>(C_PRCaListPdtPmtDT(poPdtPmt.roItem.raPdtPmtDT));
                        // Detail rows are loaded with the same steps as the header; only the
                        // source list, adapter type and destination differ.
                        using (SqlBulkCopy obulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTrans))
                        {
                            foreach (var item in oDataAdapter_PdtPmtDT.ColumnNames)
                            {
                                obulkCopy.ColumnMappings.Add(item, item);
                            }
                            obulkCopy.BatchSize = 100;
                            obulkCopy.DestinationTableName = "dbo." + tTmpPmtDT;
                            try
                            {
                                obulkCopy.WriteToServer(oDataAdapter_PdtPmtDT);
                            }
                            catch (Exception oEx)
                            {
                                oTransaction.Rollback();
                                ptMsgErr = "BulkCopy " + tTmpPmtDT + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtPromotion : " + ptMsgErr, true);
                                return false;
                            }

                        }
                        //Insertdata to Temp Table
                        oDataAdapter_PdtPmtCB = new cDataReaderAdapter<cmlTCNTPdtPmtCBTmp>(C_PRCaListPdtPmtCB(poPdtPmt.roItem.raPdtPmtCB));
                        // Combination rows follow the same load pattern into their own staging
                        // table.
                        using (SqlBulkCopy obulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTrans))
                        {
                            foreach (var item in oDataAdapter_PdtPmtCB.ColumnNames)
                            {
                                obulkCopy.ColumnMappings.Add(item, item);
                            }
                            obulkCopy.BatchSize = 100;
                            obulkCopy.DestinationTableName = "dbo." + tTmpPmtCB;
                            try
                            {
                                obulkCopy.WriteToServer(oDataAdapter_PdtPmtCB);
                            }
                            catch (Exception oEx)
                            {
                                oTransaction.Rollback();
                                ptMsgErr = "BulkCopy " + tTmpPmtCB + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtPromotion : " + ptMsgErr, true);
                                return false;
                            }

                        }
                        //Insertdata to Temp Table
                        oDataAdapter_PdtPmtCG = new cDataReaderAdapter<cmlTCNTPdtPmtCGTmp>(C_PRCaListPdtPmtCG(poPdtPmt.roItem.raPdtPmtCG));
                        // Condition-group rows follow the same load pattern into their own staging
                        // table.
                        using (SqlBulkCopy obulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTrans))
                        {
                            foreach (var item in oDataAdapter_PdtPmtCG.ColumnNames)
                            {
                                obulkCopy.ColumnMappings.Add(item, item);
                            }
                            obulkCopy.BatchSize = 100;
                            obulkCopy.DestinationTableName = "dbo." + tTmpPmtCG;
                            try
                            {
                                obulkCopy.WriteToServer(oDataAdapter_PdtPmtCG);
                            }
                            catch (Exception oEx)
                            {
                                oTransaction.Rollback();
                                ptMsgErr = "BulkCopy " + tTmpPmtCG + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtPromotion : " + ptMsgErr, true);
                                return false;
                            }

                        }
                        //Insertdata to Temp Table
                        oDataAdapter_PdtPmtHD_L = new cDataReaderAdapter<cmlTCNTPdtPmtHD_LTmp>(C_PRCaListPdtPmtHD_L(poPdtPmt.roItem.raPdtPmtHD_L));
                        using (SqlBulkCopy obulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTrans))
                        {
                            foreach (var item in oDataAdapter_PdtPmtHD_L.ColumnNames)
                            {
                                obulkCopy.ColumnMappings.Add(item, item);
                            }
                            obulkCopy.BatchSize = 100;
                            // The header-language list lands in the table held in tTmpPmtHDLng,
                            // the staging counterpart of TCNTPdtPmtHD_L.
                            obulkCopy.DestinationTableName = "dbo." + tTmpPmtHDLng;
                            try
                            {
                                obulkCopy.WriteToServer(oDataAdapter_PdtPmtHD_L);
                            }
                            catch (Exception oEx)
                            {
                                oTransaction.Rollback();
                                ptMsgErr = "BulkCopy " + tTmpPmtHDLng + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtPromotion : " + ptMsgErr, true);
                                return false;
                            }

                        }
                        //Insertdata to Temp Table
                        oDataAdapter_PdtPmtHDBch = new cDataReaderAdapter<cmlTCNTPdtPmtHDBchTmp>(C_PRCaListPdtPmtHDBch(poPdtPmt.roItem.raPdtPmtHDBch));
                        // Branch rows are staged here; the merge later copies only seven named
                        // columns from this table.
                        using (SqlBulkCopy obulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTrans))
                        {
                            foreach (var item in oDataAdapter_PdtPmtHDBch.ColumnNames)
                            {
                                obulkCopy.ColumnMappings.Add(item, item);
                            }
                            obulkCopy.BatchSize = 100;
                            obulkCopy.DestinationTableName = "dbo." + tTmpPmtHDBch;
                            try
                            {
                                obulkCopy.WriteToServer(oDataAdapter_PdtPmtHDBch);
                            }
                            catch (Exception oEx)
                            {
                                oTransaction.Rollback();
                                ptMsgErr = "BulkCopy " + tTmpPmtHDBch + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtPromotion : " + ptMsgErr, true);
                                return false;
                            }

                        }
                        //Insertdata to Temp Table
                        oDataAdapter_PdtPmtHDCst = new cDataReaderAdapter<cmlTCNTPdtPmtHDCstTmp>(C_PRCaListPdtPmtHDCst(poPdtPmt.roItem.raPdtPmtHDCst));
                        // Customer rows are staged with the same steps and the same rollback on
                        // failure.
                        using (SqlBulkCopy obulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTrans))
                        {
                            foreach (var item in oDataAdapter_PdtPmtHDCst.ColumnNames)
                            {
                                obulkCopy.ColumnMappings.Add(item, item);
                            }
                            obulkCopy.BatchSize = 100;
                            obulkCopy.DestinationTableName = "dbo." + tTmpPmtHDCst;
                            try
                            {
                                obulkCopy.WriteToServer(oDataAdapter_PdtPmtHDCst);
                            }
                            catch (Exception oEx)
                            {
                                oTransaction.Rollback();
                                ptMsgErr = "BulkCopy " + tTmpPmtHDCst + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtPromotion : " + ptMsgErr, true);
                                return false;
                            }

                        }
                        //Insertdata to Temp Table
                        oDataAdapter_PdtPmtHDCstPri = new cDataReaderAdapter<cmlTCNTPdtPmtHDCstPriTmp>(C_PRCaListPdtPmtHDCstPri(poPdtPmt.roItem.raPdtPmtHDCstPri));
                        // Customer-price rows are staged with the same steps and the same rollback
                        // on failure.
                        using (SqlBulkCopy obulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTrans))
                        {
                            foreach (var item in oDataAdapter_PdtPmtHDCstPri.ColumnNames)
                            {
                                obulkCopy.ColumnMappings.Add(item, item);
                            }
                            obulkCopy.BatchSize = 100;
                            obulkCopy.DestinationTableName = "dbo." + tTmpPmtHDCstPri;
                            try
                            {
                                obulkCopy.WriteToServer(oDataAdapter_PdtPmtHDCstPri);
                            }
                            catch (Exception oEx)
                            {
                                oTransaction.Rollback();
                                ptMsgErr = "BulkCopy " + tTmpPmtHDCstPri + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtPromotion : " + ptMsgErr, true);
                                return false;
                            }

                        }
                        //Insertdata to Temp Table
                        oDataAdapter_PdtPmtHDChn = new cDataReaderAdapter<cmlTCNTPdtPmtHDChnTmp>(C_PRCaListPdtPmtHDChn(poPdtPmt.roItem.raPdtPmtHDChn));
                        // Channel rows are staged with the same steps and the same rollback on
                        // failure.
                        using (SqlBulkCopy obulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTrans))
                        {
                            foreach (var item in oDataAdapter_PdtPmtHDChn.ColumnNames)
                            {
                                obulkCopy.ColumnMappings.Add(item, item);
                            }
                            obulkCopy.BatchSize = 100;
                            obulkCopy.DestinationTableName = "dbo." + tTmpPmtHDChn;
                            try
                            {
                                obulkCopy.WriteToServer(oDataAdapter_PdtPmtHDChn);
                            }
                            catch (Exception oEx)
                            {
                                oTransaction.Rollback();
                                ptMsgErr = "BulkCopy " + tTmpPmtHDChn + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtPromotion : " + ptMsgErr, true);
                                return false;
                            }

                        }
                        //Insertdata to Temp Table
                        oDataAdapter_PdtPmtHDPay = new cDataReaderAdapter<cmlTCNTPdtPmtHDPayTmp>(C_PRCaListPdtPmtHDPay(poPdtPmt.roItem.raPdtPmtHDPay));
                        // Payment rows are staged with the same steps and the same rollback on
                        // failure.
                        using (SqlBulkCopy obulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTrans))
                        {
                            foreach (var item in oDataAdapter_PdtPmtHDPay.ColumnNames)
                            {
                                obulkCopy.ColumnMappings.Add(item, item);
                            }
                            obulkCopy.BatchSize = 100;
                            obulkCopy.DestinationTableName = "dbo." + tTmpPmtHDPay;
                            try
                            {
                                obulkCopy.WriteToServer(oDataAdapter_PdtPmtHDPay);
                            }
                            catch (Exception oEx)
                            {
                                oTransaction.Rollback();
                                ptMsgErr = "BulkCopy " + tTmpPmtHDPay + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtPromotion : " + ptMsgErr, true);
                                return false;
                            }

                        }
                        //Insertdata to Temp Table
                        oDataAdapter_PdtPmtHDCstLev = new cDataReaderAdapter<cmlTCNTPdtPmtHDCstLevTmp>(C_PRCaListPdtPmtHDCstLev(poPdtPmt.roItem.raPdtPmtHDCstLev));
                        // Customer-level rows are the last staged table; after this load all
                        // eleven are filled.
                        using (SqlBulkCopy obulkCopy = new SqlBulkCopy(oConn, SqlBulkCopyOptions.Default, oTrans))
                        {
                            foreach (var item in oDataAdapter_PdtPmtHDCstLev.ColumnNames)
                            {
                                obulkCopy.ColumnMappings.Add(item, item);
                            }
                            obulkCopy.BatchSize = 100;
                            obulkCopy.DestinationTableName = "dbo." + tTmpPmtHDCstLev;
                            try
                            {
                                obulkCopy.WriteToServer(oDataAdapter_PdtPmtHDCstLev);
                            }
                            catch (Exception oEx)
                            {
                                oTransaction.Rollback();
                                ptMsgErr = "BulkCopy " + tTmpPmtHDCstLev + " Error./" + oEx.Message;
                                new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtPromotion : " + ptMsgErr, true);
                                return false;
                            }

                        }

                        // Committing makes the staging rows visible to the separate connection
                        // that runs the merge batch below.
                        oTrans.Commit();
                    }
                    oConn.Close();
                }

                // The builder is reused for the merge script. It runs as one batch, so either
                // every live table is updated or none is.
                oSql.Clear();
                // TRY/CATCH around an explicit transaction turns any SQL error into a rollback
                // plus a returned message instead of a partly applied merge.
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");

                //ลบข้อมูลในตาราง PromotionHD ที่มีใน Temp ก่อนทำการ insert
                oSql.AppendLine("DELETE PMH ");
                // ROWLOCK on the live table keeps the delete to row locks; NOLOCK on the staging
                // side reads tables that only this run writes.
                oSql.AppendLine("FROM TCNTPdtPmtHD PMH WITH(ROWLOCK)");
                // The join on branch code and document number removes every live row of a document
                // present in staging. A document missing from staging keeps its old rows, and this
                // holds separately for each table.
                oSql.AppendLine("INNER JOIN " + tTmpPmtHD + " PMHT WITH(NOLOCK) ON PMH.FTBchCode = PMHT.FTBchCode");
                oSql.AppendLine("   AND PMH.FTPmhDocNo = PMHT.FTPmhDocNo");

                // INSERT with SELECT * has no column list, so it relies on the staging table
                // having the same columns in the same order as the live table.
                oSql.AppendLine("INSERT INTO TCNTPdtPmtHD");
                oSql.AppendLine("SELECT * FROM " + tTmpPmtHD + " WITH(NOLOCK) ");


                //ลบข้อมูลในตาราง PromotionDT ที่มีใน Temp ก่อนทำการ insert
                oSql.AppendLine("DELETE PMD ");
                oSql.AppendLine("FROM TCNTPdtPmtDT PMD WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + tTmpPmtDT + " PMDT WITH(NOLOCK) ON PMD.FTBchCode = PMDT.FTBchCode");
                oSql.AppendLine("   AND PMD.FTPmhDocNo = PMDT.FTPmhDocNo");
                //บันทึกข้อมูลลงในตาราง TCNTPdtPmtDT
                oSql.AppendLine("INSERT INTO TCNTPdtPmtDT");
                // Detail rows are replaced per document the same way; a document staged with fewer
                // lines than before ends up with only the staged lines.
                oSql.AppendLine("SELECT * FROM " + tTmpPmtDT + " WITH(NOLOCK) ");

                //ลบข้อมูลในตาราง PromotionCG ที่มีใน Temp ก่อนทำการ insert
                oSql.AppendLine("DELETE PMCG ");
                oSql.AppendLine("FROM TCNTPdtPmtCG PMCG WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + tTmpPmtCG + " PMCGT WITH(NOLOCK) ON PMCG.FTBchCode = PMCGT.FTBchCode");
                oSql.AppendLine("   AND PMCG.FTPmhDocNo = PMCGT.FTPmhDocNo");
                //บันทึกข้อมูลลงในตาราง TCNTPdtPmtCG
                oSql.AppendLine("INSERT INTO TCNTPdtPmtCG");
                // Condition-group rows are deleted and reinserted per branch and document in the
                // same way.
                oSql.AppendLine("SELECT * FROM " + tTmpPmtCG + " WITH(NOLOCK) ");

                //ลบข้อมูลในตาราง PromotionCB ที่มีใน Temp ก่อนทำการ insert
                oSql.AppendLine("DELETE PMCB ");
                oSql.AppendLine("FROM TCNTPdtPmtCB PMCB WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + tTmpPmtCB + " PMCBT WITH(NOLOCK) ON PMCB.FTBchCode = PMCBT.FTBchCode");
                oSql.AppendLine("   AND PMCB.FTPmhDocNo = PMCBT.FTPmhDocNo");
                //บันทึกข้อมูลลงในตาราง TCNTPdtPmtCB
                oSql.AppendLine("INSERT INTO TCNTPdtPmtCB");
                // Combination rows are deleted and reinserted per branch and document in the same
                // way.
                oSql.AppendLine("SELECT * FROM " + tTmpPmtCB + " WITH(NOLOCK) ");

                //ลบข้อมูลในตาราง PromotionHD_L ที่มีใน Temp ก่อนทำการ insert
                oSql.AppendLine("DELETE PMHD_L ");
                oSql.AppendLine("FROM TCNTPdtPmtHD_L PMHD_L WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + tTmpPmtHDLng + " PMHD_LT WITH(NOLOCK) ON PMHD_L.FTBchCode = PMHD_LT.FTBchCode");
                oSql.AppendLine("   AND PMHD_L.FTPmhDocNo = PMHD_LT.FTPmhDocNo");

                //บันทึกข้อมูลลงในตาราง TCNTPdtPmtHD_L
                oSql.AppendLine("INSERT INTO TCNTPdtPmtHD_L");
                // Language rows come from the staging table named in tTmpPmtHDLng.
                oSql.AppendLine("SELECT * FROM " + tTmpPmtHDLng + " WITH(NOLOCK) ");


                oSql.AppendLine("DELETE PMHDCst ");
                oSql.AppendLine("FROM TCNTPdtPmtHDCst PMHDCst WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + tTmpPmtHDCst + " PMHDCstT WITH(NOLOCK) ON PMHDCst.FTBchCode = PMHDCstT.FTBchCode");
                oSql.AppendLine("   AND PMHDCst.FTPmhDocNo = PMHDCstT.FTPmhDocNo");

                oSql.AppendLine("INSERT INTO TCNTPdtPmtHDCst");
                // Customer rows are replaced per branch and document like the others.
                oSql.AppendLine("SELECT * FROM " + tTmpPmtHDCst + " WITH(NOLOCK) ");


                oSql.AppendLine("DELETE PMHDPri ");
                oSql.AppendLine("FROM TCNTPdtPmtHDCstPri PMHDPri WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + tTmpPmtHDCstPri + " PMHDPriT WITH(NOLOCK) ON PMHDPri.FTBchCode = PMHDPriT.FTBchCode");
                oSql.AppendLine("   AND PMHDPri.FTPmhDocNo = PMHDPriT.FTPmhDocNo");

                oSql.AppendLine("INSERT INTO TCNTPdtPmtHDCstPri");
                // Customer-price rows are replaced per branch and document like the others.
                oSql.AppendLine("SELECT * FROM " + tTmpPmtHDCstPri + " WITH(NOLOCK) ");

                //ลบข้อมูลในตาราง PromotionHDBch ที่มีใน Temp ก่อนทำการ insert
                oSql.AppendLine("DELETE PMHDBch ");
                oSql.AppendLine("FROM TCNTPdtPmtHDBch PMHDBch WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + tTmpPmtHDBch + " PMHDBchT WITH(NOLOCK) ON PMHDBch.FTBchCode = PMHDBchT.FTBchCode");
                oSql.AppendLine("   AND PMHDBch.FTPmhDocNo = PMHDBchT.FTPmhDocNo");

                //บันทึกข้อมูลลงในตาราง TCNTPdtPmtHDBch
                oSql.AppendLine("INSERT INTO TCNTPdtPmtHDBch(FTBchCode, FTPmhDocNo, FTPmhAgnTo, FTPmhBchTo, FTPmhMerTo, FTPmhShpTo, FTPmhStaType)");
                // Unlike the other tables, branch rows are copied with an explicit list of seven
                // columns. Any other column of TCNTPdtPmtHDBch gets its default or NULL, and extra
                // staging columns are ignored.
                oSql.AppendLine("SELECT FTBchCode, FTPmhDocNo, FTPmhAgnTo, FTPmhBchTo, FTPmhMerTo, FTPmhShpTo, FTPmhStaType");
                oSql.AppendLine("FROM " + tTmpPmtHDBch + " WITH(NOLOCK) ");


                oSql.AppendLine("DELETE PMHDChn ");
                oSql.AppendLine("FROM TCNTPdtPmtHDChn PMHDChn WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + tTmpPmtHDChn + " PMHDChnT WITH(NOLOCK) ON PMHDChn.FTBchCode = PMHDChnT.FTBchCode");
                oSql.AppendLine("   AND PMHDChn.FTPmhDocNo = PMHDChnT.FTPmhDocNo");

                oSql.AppendLine("INSERT INTO TCNTPdtPmtHDChn");
                // Channel rows are replaced per branch and document like the others.
                oSql.AppendLine("SELECT * FROM " + tTmpPmtHDChn + " WITH(NOLOCK) ");


                //ลบข้อมูลในตาราง PromotionHDPay ที่มีใน Temp ก่อนทำการ insert
                oSql.AppendLine("DELETE PMHDPay ");
                oSql.AppendLine("FROM TCNTPdtPmtHDPay PMHDPay WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + tTmpPmtHDPay + " PMHDPayT WITH(NOLOCK) ON PMHDPay.FTBchCode = PMHDPayT.FTBchCode");
                oSql.AppendLine("   AND PMHDPay.FTPmhDocNo = PMHDPayT.FTPmhDocNo");
                //บันทึกข้อมูลลงในตาราง TCNTPdtPmtHDPay
                oSql.AppendLine("INSERT INTO TCNTPdtPmtHDPay");
                // Payment rows are replaced per branch and document like the others.
                oSql.AppendLine("SELECT * FROM " + tTmpPmtHDPay + " WITH(NOLOCK) ");

                //ลบข้อมูลในตาราง TCNTPdtPmtHDCstLev ที่มีใน Temp ก่อนทำการ insert
                oSql.AppendLine("DELETE PMHDCstLev ");
                oSql.AppendLine("FROM TCNTPdtPmtHDCstLev PMHDCstLev WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN " + tTmpPmtHDCstLev + " PMHDCstLevT WITH(NOLOCK) ON PMHDCstLev.FTBchCode = PMHDCstLevT.FTBchCode");
                oSql.AppendLine("   AND PMHDCstLev.FTPmhDocNo = PMHDCstLevT.FTPmhDocNo");
                //บันทึกข้อมูลลงในตาราง TCNTPdtPmtHDCstLev
                oSql.AppendLine("INSERT INTO TCNTPdtPmtHDCstLev");
                // Customer-level rows are the last pair of statements before the commit.
                oSql.AppendLine("SELECT * FROM " + tTmpPmtHDCstLev + " WITH(NOLOCK) ");
                oSql.AppendLine("COMMIT TRANSACTION");
                // An empty-string result is the success signal that the C# check below tests for.
                oSql.AppendLine("SELECT '' ");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                // Any error in the TRY block rolls back every delete and insert of this batch; the
                // error text then becomes the query result.
                oSql.AppendLine("    ROLLBACK TRAN;");
                oSql.AppendLine("    SELECT ERROR_MESSAGE() ");
                oSql.AppendLine("END CATCH");

                // The first value of the batch's result is read as a string: either the empty
                // success marker or ERROR_MESSAGE(); tErrQry carries a failure of the call itself.
                var tResult = new cDatabase().C_GEToDataQuery<string>(oSql.ToString(), out string tErrQry);

                // Only an exact empty string counts as success, so a non-empty error text or a
                // null result both go to the failure branch.
                if (tResult == "")
                {
                    //Update Time SynProcess
                    oSql.Clear();
                    // The sync timestamp is updated only after the merge has committed, so a
                    // failed merge leaves the last sync time unchanged.
                    oSql.AppendLine("UPDATE TSysSyncData WITH(ROWLOCK)");
                    // The new time is the latest FDLastUpdOn in the header staging table. If that
                    // table is empty or all its values are NULL, MAX is NULL and the inner ISNULL
                    // falls back to the current server time.
                    oSql.AppendLine("SET FDSynLast = ISNULL((SELECT TOP 1 ISNULL(MAX(FDLastUpdOn),GETDATE()) AS FDLastUpdOn FROM " + tTmpPmtHD + " WITH(NOLOCK)), FDSynLast) ");
                    // Only the sync-control row with this sequence number is touched.
                    oSql.AppendLine("WHERE FNSynSeqNo = 49 ");
                    new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                    //จำนวนที่ insert
                    oSql.Clear();
                    // Counts staged detail rows that now have a live row with the same branch,
                    // document and sequence number. After a successful merge this is the number of
                    // detail lines imported, e.g. 3 staged lines that all landed give 3.
                    oSql.AppendLine("SELECT COUNT(TMP.FTPmhDocNo) FROM " + tTmpPmtDT + " TMP WITH(NOLOCK)");
                    oSql.AppendLine("INNER JOIN TCNTPdtPmtDT PMT WITH(NOLOCK) ON PMT.FTBchCode = TMP.FTBchCode");
                    oSql.AppendLine("AND PMT.FTPmhDocNo = TMP.FTPmhDocNo AND PMT.FNPmdSeq = TMP.FNPmdSeq");
                    // The count goes into nC_ImpDone, a field shared with the rest of the partial
                    // class, rather than into the return value.
                    nC_ImpDone = new cDatabase().C_GEToDataQuery<long>(oSql.ToString());
                }
                else
                {
                    // The log text records the batch result, which may be empty when the call
                    // itself failed.
                    new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtPromotion : Insert ข้อมูลจาก Temp ลงตารางจริงไม่สำเร็จ. Error/" + tResult, true);
                    // A null or empty result means the batch gave no message, so the error
                    // captured by the query call is reported; otherwise the SQL error text is.
                    if (string.IsNullOrEmpty(tResult))
                    {
                        ptMsgErr = tErrQry;
                    }
                    else
                    {
                        ptMsgErr = tResult;
                    }
                    return false;
                }

                // Reached only after the merge, timestamp update and count all ran without
                // throwing.
                return true;
            }
            catch (Exception oEx)
            {
                // Catches failures outside the bulk-copy catch blocks, such as staging-table
                // creation, opening the connection, a missing list in the response or the
                // follow-up queries, and logs them.
                new cLog().C_WRTxLog(nameof(cSyncData), "C_DWNbPdtPromotion : " + oEx.Message, true);
                ptMsgErr = oEx.Message;
                return false;
            }
            finally
            {
                // The check is true on every path, since the list is filled before anything can
                // throw. So staging tables are dropped after success and after failure alike, and
                // only after the count query has read them.
                if (aTable_TmpName != null && aTable_TmpName.Count > 0)
                {
                    new cDatabase().C_PRCxDropDatabaseTmp(aTable_TmpName);
                }

                // Clearing the locals only drops references; the response object held by the
                // caller is unaffected.
                poPdtPmt = null;
                oSql = null;
                oTransaction = null;
                oDataAdapter_PdtPmtHD = null;
                oDataAdapter_PdtPmtDT = null;
                oDataAdapter_PdtPmtCB = null;
                oDataAdapter_PdtPmtCG = null;
                oDataAdapter_PdtPmtHD_L = null;
                oDataAdapter_PdtPmtHDBch = null;
                oDataAdapter_PdtPmtHDCst = null;
                oDataAdapter_PdtPmtHDCstPri = null;
            }
        }
    }
}
