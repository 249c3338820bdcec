/*
 * Downloads a coupon data set from a web-service response and merges it into the local SQL Server
 * coupon tables in two phases. C_DWNbCoupon first turns each response list into staging objects
 * through the C_PRCaList… mappers. It bulk copies them into matching Tmp tables inside one client
 * transaction on the shared connection cVB.oVB_ConnDB, and commits. It then stores the newest
 * staged header FDLastUpdOn in cVB.dVB_MaxDateDwn and runs one T-SQL batch that, in its own
 * server-side transaction, deletes every live row whose key matches a staged row and inserts all
 * staged rows. Any failure is logged and reported as false rather than thrown.
 */
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.Coupon;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        /// <summary>
        /// Returns true only when every staging copy succeeds and the merge batch then reports
        /// success through C_SETbDataQuery. Any caught failure is logged and gives false.
        /// </summary>
        private bool C_DWNbCoupon(cmlResItemOfcmlResSolvenixDwn poSolvenix)
        {
            StringBuilder oSql;
            // Declared outside the try so the finally block can dispose it on every path out of
            // the method, including the early returns from the inner catch blocks after a
            // rollback.
            SqlTransaction oDbTran = null;
            // Each adapter wraps one mapped list and is what WriteToServer reads from. Its
            // ColumnNames drive the column mappings.
            cDataReaderAdapter<cmlTFNTCouponHDTmp> oCouponHD;
            cDataReaderAdapter<cmlTFNTCouponHDTmp_L> oCouponHDLng;
            cDataReaderAdapter<cmlTFNTCouponHDBchTmp> oCouponHDBch;
            cDataReaderAdapter<cmlTFNTCouponHDCstPriTmp> oCouponHDCstPri;
            cDataReaderAdapter<cmlTFNTCouponHDPdtTmp> oCouponHDPdt;
            cDataReaderAdapter<cmlTFNTCouponDTTmp> oCouponDT;
            cDataReaderAdapter<cmlTFNMCouponTypeTmp> oCouponType;
            cDataReaderAdapter<cmlTFNMCouponTypeTmp_L> oCouponTypeLng;

            try
            {
                oSql = new StringBuilder();
                // Each call pairs a live table with the staging table that the bulk copies below
                // fill. All nine calls run before oDbTran exists, so they are not part of it.
                new cDatabase().C_PRCxCreateDatabaseTmp("TFNTCouponHD", "TFNTCouponHDTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TFNTCouponHD_L", "TFNTCouponHDTmp_L");
                new cDatabase().C_PRCxCreateDatabaseTmp("TFNTCouponHDBch", "TFNTCouponHDBchTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TFNTCouponHDCstPri", "TFNTCouponHDCstPriTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TFNTCouponHDPdt", "TFNTCouponHDPdtTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TFNTCouponDT", "TFNTCouponDTTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TFNMCouponType", "TFNMCouponTypeTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TFNMCouponType_L", "TFNMCouponTypeTmp_L");
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMImgObj", "TCNMImgObjTmp");

                // One transaction covers all nine bulk copies: either every staging table gets its
                // rows at the Commit below, or a failure rolls back what the earlier copies wrote.
                // Each SqlBulkCopy must be handed this transaction because the connection now has
                // a pending one.
                oDbTran = cVB.oVB_ConnDB.BeginTransaction();

                //Record type Coupon Head
                oCouponHD = new cDataReaderAdapter<cmlTFNTCouponHDTmp>(C_PRCaListCouponHD(poSolvenix.roItem.raSolvenixHD));
                // The copy is opened on the shared connection together with oDbTran. The using
                // block disposes it before the next table starts.
                using (var loBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTran))
                {
                    // Columns are mapped by name, one to one, so every name the adapter reports
                    // must exist in the destination table. An unknown name makes WriteToServer
                    // throw, and the catch below then rolls back the whole staging transaction.
                    foreach (var lcColumn in oCouponHD.ColumnNames)
                    {
                        //Column check
                        loBulkCopy.ColumnMappings.Add(lcColumn, lcColumn);
                    }

                    //Setting bulk copy
                    loBulkCopy.BatchSize = 100;
                    // With BatchSize 100, rows go to the server in groups of 100, so 250 coupon
                    // heads are sent as 100, 100 and 50. Because an external transaction is
                    // supplied, all groups still commit or roll back together.
                    loBulkCopy.DestinationTableName = "dbo.TFNTCouponHDTmp";
                    // A failure here rolls back, logs and returns false, and the finally still
                    // disposes the rolled-back transaction. Each later block repeats this pattern
                    // with only the adapter, destination table and log tag changed.
                    try
                    {
                        // All rows of the adapter are written in this one call. An empty list
                        // writes nothing and is not treated as an error.
                        loBulkCopy.WriteToServer(oCouponHD);
                    }
                    catch (Exception oEx)
                    {
                        //Roll back
                        oDbTran.Rollback();
                        // The log text names the staging table, which is the only way to tell from
                        // the log which of the nine copies failed.
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNbCoupon/TFNTCouponHDTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                //Record type HD_Lng
                oCouponHDLng = new cDataReaderAdapter<cmlTFNTCouponHDTmp_L>(C_PRCaListCouponHD_L(poSolvenix.roItem.raSolvenixHD_L));
                using (var loBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTran))
                {
                    foreach (var lcColumn in oCouponHDLng.ColumnNames)
                    {
                        //Column check
                        loBulkCopy.ColumnMappings.Add(lcColumn, lcColumn);
                    }

                    //Setting bulk copy
                    loBulkCopy.BatchSize = 100;
                    loBulkCopy.DestinationTableName = "dbo.TFNTCouponHDTmp_L";
                    try
                    {
                        loBulkCopy.WriteToServer(oCouponHDLng);
                    }
                    catch (Exception oEx)
                    {
                        //Roll back
                        oDbTran.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNbCoupon/TFNTCouponHDTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }

                //Record type HDBch
                oCouponHDBch = new cDataReaderAdapter<cmlTFNTCouponHDBchTmp>(C_PRCaListCouponHDBch(poSolvenix.roItem.raSolvenixHDBch));
                using (var loBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTran))
                {
                    foreach (var lcColumn in oCouponHDBch.ColumnNames)
                    {
                        //Column check
                        loBulkCopy.ColumnMappings.Add(lcColumn, lcColumn);
                    }

                    //Setting bulk copy
                    loBulkCopy.BatchSize = 100;
                    loBulkCopy.DestinationTableName = "dbo.TFNTCouponHDBchTmp";
                    try
                    {
                        loBulkCopy.WriteToServer(oCouponHDBch);
                    }
                    catch (Exception oEx)
                    {
                        //Roll back
                        oDbTran.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNbCoupon/TFNTCouponHDBchTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                //Record type CouponHDCstPri
                oCouponHDCstPri = new cDataReaderAdapter<cmlTFNTCouponHDCstPriTmp>(C_PRCaListCouponHDCstPri(poSolvenix.roItem.raSolvenixHDCstPri));
                using (var loBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTran))
                {
                    foreach (var lcColumn in oCouponHDCstPri.ColumnNames)
                    {
                        //Column check
                        loBulkCopy.ColumnMappings.Add(lcColumn, lcColumn);
                    }

                    //Setting bulk copy
                    loBulkCopy.BatchSize = 100;
                    loBulkCopy.DestinationTableName = "dbo.TFNTCouponHDCstPriTmp";
                    try
                    {
                        loBulkCopy.WriteToServer(oCouponHDCstPri);
                    }
                    catch (Exception oEx)
                    {
                        //Roll back
                        oDbTran.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNbCoupon/TFNTCouponHDCstPriTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                //Record type HDPdt
                oCouponHDPdt = new cDataReaderAdapter<cmlTFNTCouponHDPdtTmp>(C_PRCaListCouponHDPdt(poSolvenix.roItem.raSolvenixHDPdt));
                using (var loBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTran))
                {
                    foreach (var lcColumn in oCouponHDPdt.ColumnNames)
                    {
                        //Column check
                        loBulkCopy.ColumnMappings.Add(lcColumn, lcColumn);
                    }

                    //Setting bulk copy
                    loBulkCopy.BatchSize = 100;
                    loBulkCopy.DestinationTableName = "dbo.TFNTCouponHDPdtTmp";
                    try
                    {
                        loBulkCopy.WriteToServer(oCouponHDPdt);
                    }
                    catch (Exception oEx)
                    {
                        //Roll back
                        oDbTran.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNbCoupon/TFNTCouponHDPdtTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                //Record type DT
                oCouponDT = new cDataReaderAdapter<cmlTFNTCouponDTTmp>(C_PRCaListCouponDT(poSolvenix.roItem.raSolvenixDT));
                using (var loBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTran))
                {
                    foreach (var lcColumn in oCouponDT.ColumnNames)
                    {
                        //Column check
                        loBulkCopy.ColumnMappings.Add(lcColumn, lcColumn);
                    }

                    //Setting bulk copy
                    loBulkCopy.BatchSize = 100;
                    loBulkCopy.DestinationTableName = "dbo.TFNTCouponDTTmp";
                    try
                    {
                        loBulkCopy.WriteToServer(oCouponDT);
                    }
                    catch (Exception oEx)
                    {
                        //Roll back
                        oDbTran.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNbCoupon/TFNTCouponDTTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                //Record type CouponType
                oCouponType = new cDataReaderAdapter<cmlTFNMCouponTypeTmp>(C_PRCaListCouponType(poSolvenix.roItem.raSolvenixType));
                using (var loBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTran))
                {
                    foreach (var lcColumn in oCouponType.ColumnNames)
                    {
                        //Column check
                        loBulkCopy.ColumnMappings.Add(lcColumn, lcColumn);
                    }

                    //Setting bulk copy
                    loBulkCopy.BatchSize = 100;
                    loBulkCopy.DestinationTableName = "dbo.TFNMCouponTypeTmp";
                    try
                    {
                        loBulkCopy.WriteToServer(oCouponType);
                    }
                    catch (Exception oEx)
                    {
                        //Roll back
                        oDbTran.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNbCoupon/TFNMCouponTypeTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                //Record type CouponType_L
                oCouponTypeLng = new cDataReaderAdapter<cmlTFNMCouponTypeTmp_L>(C_PRCaListCouponTypeLng(poSolvenix.roItem.raSolvenixType_L));
                using (var loBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTran))
                {
                    foreach (var lcColumn in oCouponTypeLng.ColumnNames)
                    {
                        //Column check
                        loBulkCopy.ColumnMappings.Add(lcColumn, lcColumn);
                    }

                    //Setting bulk copy
                    loBulkCopy.BatchSize = 100;
                    loBulkCopy.DestinationTableName = "dbo.TFNMCouponTypeTmp_L";
                    try
                    {
                        loBulkCopy.WriteToServer(oCouponTypeLng);
                    }
                    catch (Exception oEx)
                    {
                        //Roll back
                        oDbTran.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNbCoupon/TFNMCouponTypeTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }

                //Record type Image Object
                var loCouponImageObj = new cDataReaderAdapter<cmlTCNMImgObjTmp>(C_PRCaListImageObject(poSolvenix.roItem.raImage));
                // Image rows come from raImage in the same response and go to TCNMImgObjTmp.
                // Unlike the other staging tables, this one is later merged with an explicit
                // column list.
                using (var loBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oDbTran))
                {
                    foreach (var lcColumn in loCouponImageObj.ColumnNames)
                    {
                        //Column check
                        loBulkCopy.ColumnMappings.Add(lcColumn, lcColumn);
                    }

                    //Setting bulk copy
                    loBulkCopy.BatchSize = 100;
                    loBulkCopy.DestinationTableName = "dbo.TCNMImgObjTmp";
                    try
                    {
                        loBulkCopy.WriteToServer(loCouponImageObj);
                    }
                    catch (Exception oEx)
                    {
                        //Roll back
                        oDbTran.Rollback();
                        new cLog().C_WRTxLog(GetType().Name, "C_DWNbCoupon/TCNMImgObjTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                //Commit
                oDbTran.Commit();

                //Create max date
                oSql = new StringBuilder();
                // Runs after the commit, so it sees the rows just copied. Only the staged coupon
                // heads are consulted, not the other staging tables.
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TFNTCouponHDTmp WITH(NOLOCK) ");
                // Stored in the shared cVB.dVB_MaxDateDwn before the merge runs, so the value is
                // set even when the merge batch below fails.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());

                // The builder is reused for the merge batch, so the max-date query must be cleared
                // out first.
                oSql.Clear();

                //Run query
                oSql.AppendLine("BEGIN TRY");
                // The whole merge runs as one server-side transaction. For each live table, rows
                // whose key matches a staged row are deleted, then every staged row is inserted. A
                // staged row thus replaces its live counterpart, and live rows with no staged
                // match stay untouched.
                oSql.AppendLine("BEGIN TRANSACTION");

                // Worked example with the branch plus document key: live heads (B1, D1) and (B1,
                // D2), staged heads (B1, D2) and (B1, D3). The delete removes live (B1, D2), the
                // insert adds staged (B1, D2) and (B1, D3), and (B1, D1) is kept.
                oSql.AppendLine("DELETE HD ");
                oSql.AppendLine("FROM TFNTCouponHD HD WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFNTCouponHDTmp HDT WITH(NOLOCK) ON ");
                oSql.AppendLine(" HD.FTBchCode = HDT.FTBchCode AND ");
                oSql.AppendLine(" HD.FTCphDocNo = HDT.FTCphDocNo");
                oSql.AppendLine();

                // SELECT * relies on TFNTCouponHDTmp having the same columns, in the same order,
                // as TFNTCouponHD. A difference in count fails the insert, and a difference in
                // order can put values in the wrong columns.
                oSql.AppendLine("INSERT INTO TFNTCouponHD");
                oSql.AppendLine("SELECT * FROM TFNTCouponHDTmp WITH(NOLOCK) ");
                oSql.AppendLine();

                // Language rows are matched on document number and language ID only, without
                // branch code. A staged row therefore replaces the live text for that document and
                // language whatever its branch.
                oSql.AppendLine("DELETE HD_L ");
                oSql.AppendLine("FROM TFNTCouponHD_L HD_L WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFNTCouponHDTmp_L HDT_L WITH(NOLOCK) ON  ");
                oSql.AppendLine(" HD_L.FTCphDocNo = HDT_L.FTCphDocNo AND ");
                oSql.AppendLine(" HD_L.FNLngID = HDT_L.FNLngID");
                oSql.AppendLine();

                oSql.AppendLine("INSERT INTO TFNTCouponHD_L");
                oSql.AppendLine("SELECT * FROM TFNTCouponHDTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();

                // The key covers the five columns listed; FTCphAgnTo and FTCphStaType are not part
                // of it. A staged row whose five key columns match replaces the live row even if
                // those two fields differ.
                oSql.AppendLine("DELETE HDB ");
                oSql.AppendLine("FROM TFNTCouponHDBch HDB WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFNTCouponHDBchTmp HDBT WITH(NOLOCK) ON ");
                oSql.AppendLine(" HDB.FTBchCode = HDBT.FTBchCode AND ");
                oSql.AppendLine(" HDB.FTCphDocNo = HDBT.FTCphDocNo AND ");
                oSql.AppendLine(" HDB.FTCphBchTo = HDBT.FTCphBchTo AND ");
                oSql.AppendLine(" HDB.FTCphMerTo = HDBT.FTCphMerTo AND ");
                oSql.AppendLine(" HDB.FTCphShpTo = HDBT.FTCphShpTo ");
                oSql.AppendLine();

                oSql.AppendLine("INSERT INTO TFNTCouponHDBch");
                oSql.AppendLine("SELECT * FROM TFNTCouponHDBchTmp WITH(NOLOCK) ");
                oSql.AppendLine();

                // Matched on branch, document and FTPplCode, so a document keeps its other
                // FTPplCode rows when only some are staged.
                oSql.AppendLine("DELETE HDCP ");
                oSql.AppendLine("FROM TFNTCouponHDCstPri HDCP WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFNTCouponHDCstPriTmp HDCPT WITH(NOLOCK) ON  ");
                oSql.AppendLine(" HDCP.FTBchCode = HDCPT.FTBchCode AND ");
                oSql.AppendLine(" HDCP.FTCphDocNo = HDCPT.FTCphDocNo AND ");
                oSql.AppendLine(" HDCP.FTPplCode = HDCPT.FTPplCode ");
                oSql.AppendLine();

                oSql.AppendLine("INSERT INTO TFNTCouponHDCstPri");
                oSql.AppendLine("SELECT * FROM TFNTCouponHDCstPriTmp WITH(NOLOCK) ");
                oSql.AppendLine();

                // Matched on branch, document, FTPdtCode and FTPunCode. A staged row replaces only
                // the live row with the same product and FTPunCode, leaving the document's other
                // product rows in place.
                oSql.AppendLine("DELETE HDP ");
                oSql.AppendLine("FROM TFNTCouponHDPdt HDP WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFNTCouponHDPdtTmp HDPT WITH(NOLOCK) ON ");
                oSql.AppendLine(" HDP.FTBchCode = HDPT.FTBchCode AND ");
                oSql.AppendLine(" HDP.FTCphDocNo = HDPT.FTCphDocNo AND ");
                oSql.AppendLine(" HDP.FTPdtCode = HDPT.FTPdtCode AND ");
                oSql.AppendLine(" HDP.FTPunCode = HDPT.FTPunCode ");
                oSql.AppendLine();

                oSql.AppendLine("INSERT INTO TFNTCouponHDPdt");
                oSql.AppendLine("SELECT * FROM TFNTCouponHDPdtTmp WITH(NOLOCK) ");
                oSql.AppendLine();

                // Detail rows are keyed by branch, document and FTCpdBarSolvenix. The staged
                // FNCpdSeqNo and FNCpdAlwMaxUse overwrite the old values through the delete and
                // insert.
                oSql.AppendLine("DELETE DT ");
                oSql.AppendLine("FROM TFNTCouponDT DT WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFNTCouponDTTmp DTT WITH(NOLOCK) ON ");
                oSql.AppendLine(" DT.FTBchCode = DTT.FTBchCode AND ");
                oSql.AppendLine(" DT.FTCphDocNo = DTT.FTCphDocNo AND ");
                oSql.AppendLine(" DT.FTCpdBarSolvenix = DTT.FTCpdBarSolvenix ");
                oSql.AppendLine();

                oSql.AppendLine("INSERT INTO TFNTCouponDT");
                oSql.AppendLine("SELECT * FROM TFNTCouponDTTmp WITH(NOLOCK) ");
                oSql.AppendLine();

                // Coupon types are matched on FTCptCode alone, with no branch or document
                // involved.
                oSql.AppendLine("DELETE CPT ");
                oSql.AppendLine("FROM TFNMCouponType CPT WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFNMCouponTypeTmp CPTT WITH(NOLOCK) ON ");
                oSql.AppendLine(" CPT.FTCptCode = CPTT.FTCptCode");
                oSql.AppendLine();

                oSql.AppendLine("INSERT INTO TFNMCouponType");
                oSql.AppendLine("SELECT * FROM TFNMCouponTypeTmp WITH(NOLOCK) ");
                oSql.AppendLine();

                oSql.AppendLine();
                // Type language rows are matched on type code plus language ID.
                oSql.AppendLine("DELETE CPTL ");
                oSql.AppendLine("FROM TFNMCouponType_L CPTL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TFNMCouponTypeTmp_L CPTLT WITH(NOLOCK) ON ");
                oSql.AppendLine(" CPTL.FTCptCode = CPTLT.FTCptCode");
                oSql.AppendLine(" AND  CPTL.FNLngID = CPTLT.FNLngID");
                oSql.AppendLine();

                oSql.AppendLine("INSERT INTO TFNMCouponType_L");
                oSql.AppendLine("SELECT * FROM TFNMCouponTypeTmp_L WITH(NOLOCK) ");
                oSql.AppendLine();

                oSql.AppendLine();
                // The delete keys on FTImgRefID and FTImgTable but not FNImgSeq, so all images of
                // a reference are dropped before the staged ones go in. Example: three live images
                // for one reference plus one staged image leave exactly one image for that
                // reference.
                oSql.AppendLine("DELETE IMG ");
                oSql.AppendLine("FROM TCNMImgObj IMG WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMImgObjTmp IMGT WITH(NOLOCK) ON IMG.FTImgRefID = IMGT.FTImgRefID");
                oSql.AppendLine("AND IMG.FTImgTable = IMGT.FTImgTable");
                oSql.AppendLine();

                oSql.AppendLine("INSERT INTO TCNMImgObj");
                // The explicit column list keeps this insert independent of TCNMImgObjTmp's column
                // order. Any live columns not listed get their default or NULL.
                oSql.AppendLine("(FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)");
                oSql.AppendLine("SELECT FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine("FROM TCNMImgObjTmp WITH(NOLOCK) ");
                oSql.AppendLine();

                oSql.AppendLine();
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");

                // On any error the open transaction is rolled back, undoing deletes already run in
                // the batch, so a live table never keeps a delete without its matching insert.
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                // THROW re-raises the original error, so the failure reaches C_SETbDataQuery
                // instead of the batch ending as if it had succeeded.
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");

                // cVB.nVB_CmdTimeout is passed because one batch carries all eighteen delete and
                // insert statements for the whole downloaded set. Whatever this returns, the
                // staged rows stay committed in the Tmp tables.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                // Catches failures outside the per-table handlers, such as creating the staging
                // tables, beginning the transaction, the commit, the max-date query or the merge
                // call. No rollback is called here; that is left to the Dispose in finally.
                new cLog().C_WRTxLog(GetType().Name, "C_DWNbCoupon : " + oEx.Message, true);
                return false;
            }
            finally
            {
                // Nulling the parameter and locals only drops this method's references; the
                // caller's response object is unchanged.
                poSolvenix = null;
                oSql = null;
                // Disposing rolls back a transaction left pending by an exception.
                if (oDbTran != null) oDbTran.Dispose();
                oDbTran = null;
                oCouponHD = null;
                oCouponHDLng = null;
                oCouponHDBch = null;
                oCouponHDCstPri = null;
                oCouponHDPdt = null;
                oCouponDT = null;
                oCouponType = null;
                oCouponTypeLng = null;
            }
        }

        /// <summary>
        /// Copies each response header field unchanged into a staging header object, with no
        /// conversion or defaulting, so nulls pass through as received. If the list is null or
        /// mapping throws, the error is logged and an empty list is returned. The caller then bulk
        /// copies zero rows and reports no failure.
        /// </summary>
        private List<cmlTFNTCouponHDTmp> C_PRCaListCouponHD(List<cmlResInfoSolvenixHD> paoResSolvenixHD)
        {
            var roResult = new List<cmlTFNTCouponHDTmp>();
            try
            {
                // ToList forces the deferred Select inside the try, so an exception from any item
                // is caught here. roResult is assigned only when the whole list maps, never
                // partially.
                roResult = paoResSolvenixHD.Select(oItem => new cmlTFNTCouponHDTmp
                {
                    FTBchCode = oItem.rtBchCode,
                    FTCphDocNo = oItem.rtCphDocNo,
                    FTCptCode = oItem.rtCptCode,
                    FDCphDocDate = oItem.rdCphDocDate,
                    FTCphDisType = oItem.rtCphDisType,
                    FCCphDisValue = oItem.rcCphDisValue,
                    FTPplCode = oItem.rtPplCode,
                    FDCphDateStart = oItem.rdCphDateStart,
                    FDCphDateStop = oItem.rdCphDateStop,
                    FTCphTimeStart = oItem.rtCphTimeStart,
                    FTCphTimeStop = oItem.rtCphTimeStop,
                    FTCphStaClosed = oItem.rtCphStaClosed,
                    FTUsrCode = oItem.rtUsrCode,
                    FTCphUsrApv = oItem.rtCphUsrApv,
                    FTCphStaDoc = oItem.rtCphStaDoc,
                    FTCphStaApv = oItem.rtCphStaApv,
                    FTCphStaPrcDoc = oItem.rtCphStaPrcDoc,
                    FTCphStaDelMQ = oItem.rtCphStaDelMQ,
                    FCCphMinValue = oItem.rcCphMinValue,
                    FTCphStaOnTopPmt = oItem.rtCphStaOnTopPmt,
                    FNCphLimitUsePerBill = oItem.rnCphLimitUsePerBill,
                    FTCphRefAccCode = oItem.rtCphRefAccCode,
                    FTStaChkMember = oItem.rtStaChkMember,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FNCphFmtLen = oItem.rnCphFmtLen,
                    FTCphFmtPrefix = oItem.rtCphFmtPrefix,
                    FTCphRefInt = oItem.rtCphRefInt
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_PRCaListCouponHD : " + oEx.Message, true);
            }
            finally
            {
                paoResSolvenixHD = null;
            }
            return roResult;
        }

        /// <summary>
        /// Maps branch-assignment rows field for field. A null input or a mapping error is logged
        /// and gives an empty list.
        /// </summary>
        private List<cmlTFNTCouponHDBchTmp> C_PRCaListCouponHDBch(List<cmlResInfoSolvenixHDBch> paoResSolvenixHDBch)
        {
            var roResult = new List<cmlTFNTCouponHDBchTmp>();
            try
            {
                // FTCphAgnTo and FTCphStaType are carried into staging even though the merge key
                // for this table does not include them.
                roResult = paoResSolvenixHDBch.Select(oItem => new cmlTFNTCouponHDBchTmp
                {
                    FTBchCode = oItem.rtBchCode,
                    FTCphDocNo = oItem.rtCphDocNo,
                    FTCphAgnTo = oItem.rtCphAgnTo,
                    FTCphBchTo = oItem.rtCphBchTo,
                    FTCphMerTo = oItem.rtCphMerTo,
                    FTCphShpTo = oItem.rtCphShpTo,
                    FTCphStaType = oItem.rtCphStaType
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_PRCaListCouponHDBch : " + oEx.Message, true);
            }
            finally
            {
                paoResSolvenixHDBch = null;
            }
            return roResult;
        }

        /// <summary>
        /// Maps the HDCstPri response rows to staging rows, four fields each, with the same
        /// log-and-return-empty handling on failure.
        /// </summary>
        private List<cmlTFNTCouponHDCstPriTmp> C_PRCaListCouponHDCstPri(List<cmlResInfoSolvenixHDCstPri> paoResSolvenixHDCstPri)
        {
            var roResult = new List<cmlTFNTCouponHDCstPriTmp>();
            try
            {
                roResult = paoResSolvenixHDCstPri.Select(oItem => new cmlTFNTCouponHDCstPriTmp
                {
                    FTBchCode = oItem.rtBchCode,
                    FTCphDocNo = oItem.rtCphDocNo,
                    FTPplCode = oItem.rtPplCode,
                    FTCphStaType = oItem.rtCphStaType
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_PRCaListCouponHDCstPri : " + oEx.Message, true);
            }
            finally
            {
                paoResSolvenixHDCstPri = null;
            }
            return roResult;
        }

        /// <summary>
        /// Maps HDPdt rows. FTPdtCode and FTPunCode, together with branch and document, later form
        /// the merge key.
        /// </summary>
        private List<cmlTFNTCouponHDPdtTmp> C_PRCaListCouponHDPdt(List<cmlResInfoSolvenixHDPdt> paoResSolvenixHDPdt)
        {
            var roResult = new List<cmlTFNTCouponHDPdtTmp>();
            try
            {
                roResult = paoResSolvenixHDPdt.Select(oItem => new cmlTFNTCouponHDPdtTmp
                {
                    FTBchCode = oItem.rtBchCode,
                    FTCphDocNo = oItem.rtCphDocNo,
                    FTPdtCode = oItem.rtPdtCode,
                    FTPunCode = oItem.rtPunCode,
                    FTCphStaType = oItem.rtCphStaType
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_PRCaListCouponHDPdt : " + oEx.Message, true);
            }
            finally
            {
                paoResSolvenixHDPdt = null;
            }
            return roResult;
        }

        /// <summary>
        /// Maps detail rows. FTCpdBarSolvenix is copied as is and is part of the merge key, so it
        /// must match exactly for a staged row to replace a live one.
        /// </summary>
        private List<cmlTFNTCouponDTTmp> C_PRCaListCouponDT(List<cmlResInfoSolvenixDT> paoResSolvenixDT)
        {
            var roResult = new List<cmlTFNTCouponDTTmp>();
            try
            {
                roResult = paoResSolvenixDT.Select(oItem => new cmlTFNTCouponDTTmp
                {
                    FTBchCode = oItem.rtBchCode,
                    FTCphDocNo = oItem.rtCphDocNo,
                    FTCpdBarSolvenix = oItem.rtCpdBarSolvenix,
                    FNCpdSeqNo = oItem.rnCpdSeqNo,
                    FNCpdAlwMaxUse = oItem.rnCpdAlwMaxUse
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(GetType().Name, "C_PRCaListCouponDT : " + oEx.Message, true);
            }
            finally
            {
                paoResSolvenixDT = null;
            }
            return roResult;
        }
    }
}
