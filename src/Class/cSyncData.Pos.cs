/*
 * Replaces local terminal master data with a copy downloaded from head office. The copy covers
 * terminals and their language rows, hardware, last document numbers, Edc and printer rows, group
 * and user slip header and detail rows, and terminal configuration. Each list in poPos.roItem is
 * mapped by its C_PRCaList helper into staging row objects, wrapped in cDataReaderAdapter and
 * streamed by SqlBulkCopy into a table that mirrors the live one. The work relies on shared state
 * in cVB: the connection oVB_ConnDB, which must already be open because BeginTransaction throws on
 * a closed connection, the timeout nVB_CmdTimeout, and dVB_MaxDateDwn, which is set at the end.
 * The order is fixed: prepare staging, fill and commit it, then run one script that swaps rows
 * into the live tables.
 */
using TeldeVan.Models.Database;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.Pos;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        #region Download Pos 
        /// <summary>
        /// Loads one head-office download into the live master tables in two phases: bulk-copy
        /// every list into a staging table, then replace matching live rows from staging in one
        /// server-side transaction. Returns true only when both phases finish; any failure is
        /// logged and returns false, leaving live tables as they were before the second phase.
        /// </summary>
        private bool C_DWNbPos(cmlResItemOfcmlResPosDwn poPos)
        {
            // One builder carries both scripts. It first holds the staging preparation script,
            // then is cleared and refilled with the live replace script. Both texts are sent whole
            // through C_SETxDataQuery.
            StringBuilder odbCommand = null;
            // Client-side transaction on cVB.oVB_ConnDB that covers only the bulk copies. It stays
            // null until the first list has been mapped, and the null check in finally relies on
            // that.
            SqlTransaction odbTnC = null;

            // One adapter per staging table, each presenting a mapped list as a data reader so
            // SqlBulkCopy can stream it. The slip and configuration adapters stay null whenever
            // their list is absent from the download.
            cDataReaderAdapter<cmlTCNMPosTmp> odrInsertPos = null;
            cDataReaderAdapter<cmlTCNMPosTmp_L> odrInsertPos_L = null;
            cDataReaderAdapter<cmlTCNMPosHWTmp> odrInsertPos_HW = null;
            cDataReaderAdapter<cmlTCNMPosLastNoTmp> odrInsertPos_LastNo = null;
            cDataReaderAdapter<cmlTFNMEdcTmp> odrInsertEdc = null;
            cDataReaderAdapter<cmlTFNMEdcTmp_L> odrInsertEdc_L = null;
            cDataReaderAdapter<cmlTCNMPrinterTmp> odrInsertPrinter = null;
            cDataReaderAdapter<cmlTCNMPrinterTmp_L> odrInsertPrinter_L = null;
            cDataReaderAdapter<cmlTPSSGrpSlipHDTmp> odrInsertGrpSlipHD = null;
            cDataReaderAdapter<cmlTPSSGrpSlipDTTmp> odrInsertGrpSlipDT = null;
            cDataReaderAdapter<cmlTPSMUsrSlipHDTmp> odrInsertUsrSlipHD = null;
            cDataReaderAdapter<cmlTPSMUsrSlipDTTmp> odrInsertUsrSlipDT = null;
            cDataReaderAdapter<cmlTCNMPosAotConfigTmp> odrInsertPosAotConfig = null;

            // The try spans both phases. Any exception not handled by a per-table catch lands in
            // the outer catch with the generic C_DWNbPos log prefix. This includes a mapping
            // helper that throws, a failed commit and a failed replace script.
            try
            {
                //✅ Create TmpTable
                odbCommand = new StringBuilder();
                
                //TPSM
                odbCommand.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPosTmp'))");
                // object_id resolves the unqualified name in the caller's default schema. When it
                // returns null, no sys.tables row matches and the staging table is created from
                // scratch.
                odbCommand.AppendLine("   BEGIN");
                // SELECT TOP 0 INTO copies column names, types and nullability but no indexes,
                // keys or defaults, so staging tables accept duplicate keys. TOP 0 reads no rows,
                // so the nolock hint has no effect on data here.
                odbCommand.AppendLine("	    SELECT TOP 0 * INTO TCNMPosTmp FROM TCNMPos with(nolock)");
                odbCommand.AppendLine("   END");
                odbCommand.AppendLine("ELSE");
                odbCommand.AppendLine("   BEGIN");
                // The check compares column counts only, not names or types. A live column renamed
                // without a change in count leaves an old staging table in place, and the bulk
                // copy then fails on a column mapping.
                odbCommand.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPosTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPos' ),0)");
                odbCommand.AppendLine("       BEGIN");
                // The drop and rebuild run outside any transaction. A rebuilt staging table stays
                // rebuilt even if a later step of the sync fails.
                odbCommand.AppendLine("	   	    DROP TABLE TCNMPosTmp");
                odbCommand.AppendLine("	   	    SELECT TOP 0 * INTO TCNMPosTmp FROM TCNMPos with(nolock)");
                odbCommand.AppendLine("       END");
                odbCommand.AppendLine("   END");
                // TRUNCATE runs after either branch. It is a no-op on a table just created and
                // empties one kept from an earlier run.
                odbCommand.AppendLine("TRUNCATE TABLE TCNMPosTmp");
                // No GO separators are added, so all the blocks reach the server as one batch in
                // the order they are appended.
                odbCommand.AppendLine();

                // Same create, compare and truncate pattern, here mirroring TCNMPos_L. That table
                // holds the per-language rows for terminals, keyed in phase two by branch and
                // terminal.
                odbCommand.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPosTmp_L'))");
                odbCommand.AppendLine("   BEGIN");
                odbCommand.AppendLine("	    SELECT TOP 0 * INTO TCNMPosTmp_L FROM TCNMPos_L with(nolock)");
                odbCommand.AppendLine("   END");
                odbCommand.AppendLine("ELSE");
                odbCommand.AppendLine("   BEGIN");
                odbCommand.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPosTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPos_L' ),0)");
                odbCommand.AppendLine("       BEGIN");
                odbCommand.AppendLine("	   	    DROP TABLE TCNMPosTmp_L");
                odbCommand.AppendLine("	   	    SELECT TOP 0 * INTO TCNMPosTmp_L FROM TCNMPos_L with(nolock)");
                odbCommand.AppendLine("       END");
                odbCommand.AppendLine("   END");
                odbCommand.AppendLine("TRUNCATE TABLE TCNMPosTmp_L");
                odbCommand.AppendLine();

                // Mirrors TCNMPosHW. Its staging rows are later matched to live rows by hardware
                // code alone.
                odbCommand.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPosHWTmp'))");
                odbCommand.AppendLine("   BEGIN");
                odbCommand.AppendLine("	    SELECT TOP 0 * INTO TCNMPosHWTmp FROM TCNMPosHW with(nolock)");
                odbCommand.AppendLine("   END");
                odbCommand.AppendLine("ELSE");
                odbCommand.AppendLine("   BEGIN");
                odbCommand.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPosHWTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPosHW' ),0)");
                odbCommand.AppendLine("       BEGIN");
                odbCommand.AppendLine("	   	    DROP TABLE TCNMPosHWTmp");
                odbCommand.AppendLine("	   	    SELECT TOP 0 * INTO TCNMPosHWTmp FROM TCNMPosHW with(nolock)");
                odbCommand.AppendLine("       END");
                odbCommand.AppendLine("   END");
                odbCommand.AppendLine("TRUNCATE TABLE TCNMPosHWTmp");
                odbCommand.AppendLine();

                // Mirrors TCNMPosLastNo. Its staging rows are later matched by terminal code and
                // document type.
                odbCommand.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPosLastNoTmp'))");
                odbCommand.AppendLine("   BEGIN");
                odbCommand.AppendLine("	    SELECT TOP 0 * INTO TCNMPosLastNoTmp FROM TCNMPosLastNo with(nolock)");
                odbCommand.AppendLine("   END");
                odbCommand.AppendLine("ELSE");
                odbCommand.AppendLine("   BEGIN");
                odbCommand.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPosLastNoTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPosLastNo' ),0)");
                odbCommand.AppendLine("       BEGIN");
                odbCommand.AppendLine("	   	    DROP TABLE TCNMPosLastNoTmp");
                odbCommand.AppendLine("	   	    SELECT TOP 0 * INTO TCNMPosLastNoTmp FROM TCNMPosLastNo with(nolock)");
                odbCommand.AppendLine("       END");
                odbCommand.AppendLine("   END");
                odbCommand.AppendLine("TRUNCATE TABLE TCNMPosLastNoTmp");
                odbCommand.AppendLine();

                //TFNM
                odbCommand.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFNMEdcTmp'))");
                // Mirrors TFNMEdc, matched in phase two on FTEdcCode.
                odbCommand.AppendLine("   BEGIN");
                odbCommand.AppendLine("	    SELECT TOP 0 * INTO TFNMEdcTmp FROM TFNMEdc with(nolock)");
                odbCommand.AppendLine("   END");
                odbCommand.AppendLine("ELSE");
                odbCommand.AppendLine("   BEGIN");
                odbCommand.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMEdcTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMEdc' ),0)");
                odbCommand.AppendLine("       BEGIN");
                odbCommand.AppendLine("	   	    DROP TABLE TFNMEdcTmp");
                odbCommand.AppendLine("	   	    SELECT TOP 0 * INTO TFNMEdcTmp FROM TFNMEdc with(nolock)");
                odbCommand.AppendLine("       END");
                odbCommand.AppendLine("   END");
                odbCommand.AppendLine("TRUNCATE TABLE TFNMEdcTmp");
                odbCommand.AppendLine();
                
                odbCommand.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TFNMEdcTmp_L'))");
                // Mirrors TFNMEdc_L, matched in phase two on FTEdcCode and FNLngID together.
                odbCommand.AppendLine("   BEGIN");
                odbCommand.AppendLine("	    SELECT TOP 0 * INTO TFNMEdcTmp_L FROM TFNMEdc_L with(nolock)");
                odbCommand.AppendLine("   END");
                odbCommand.AppendLine("ELSE");
                odbCommand.AppendLine("   BEGIN");
                odbCommand.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMEdcTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TFNMEdc_L' ),0)");
                odbCommand.AppendLine("       BEGIN");
                odbCommand.AppendLine("	   	    DROP TABLE TFNMEdcTmp_L");
                odbCommand.AppendLine("	   	    SELECT TOP 0 * INTO TFNMEdcTmp_L FROM TFNMEdc_L with(nolock)");
                odbCommand.AppendLine("       END");
                odbCommand.AppendLine("   END");
                odbCommand.AppendLine("TRUNCATE TABLE TFNMEdcTmp_L");
                odbCommand.AppendLine();

                //TCNM
                odbCommand.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPrinterTmp'))");
                // Mirrors TCNMPrinter, matched in phase two on FTPrnCode.
                odbCommand.AppendLine("   BEGIN");
                odbCommand.AppendLine("	    SELECT TOP 0 * INTO TCNMPrinterTmp FROM TCNMPrinter with(nolock)");
                odbCommand.AppendLine("   END");
                odbCommand.AppendLine("ELSE");
                odbCommand.AppendLine("   BEGIN");
                odbCommand.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPrinterTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPrinter' ),0)");
                odbCommand.AppendLine("       BEGIN");
                odbCommand.AppendLine("	   	    DROP TABLE TCNMPrinterTmp");
                odbCommand.AppendLine("	   	    SELECT TOP 0 * INTO TCNMPrinterTmp FROM TCNMPrinter with(nolock)");
                odbCommand.AppendLine("       END");
                odbCommand.AppendLine("   END");
                odbCommand.AppendLine("TRUNCATE TABLE TCNMPrinterTmp");
                odbCommand.AppendLine();

                odbCommand.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPrinterTmp_L'))");
                // Mirrors TCNMPrinter_L, matched in phase two on FTPrnCode and FNLngID together.
                odbCommand.AppendLine("   BEGIN");
                odbCommand.AppendLine("	    SELECT TOP 0 * INTO TCNMPrinterTmp_L FROM TCNMPrinter_L with(nolock)");
                odbCommand.AppendLine("   END");
                odbCommand.AppendLine("ELSE");
                odbCommand.AppendLine("   BEGIN");
                odbCommand.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPrinterTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPrinter_L' ),0)");
                odbCommand.AppendLine("       BEGIN");
                odbCommand.AppendLine("	   	    DROP TABLE TCNMPrinterTmp_L");
                odbCommand.AppendLine("	   	    SELECT TOP 0 * INTO TCNMPrinterTmp_L FROM TCNMPrinter_L with(nolock)");
                odbCommand.AppendLine("       END");
                odbCommand.AppendLine("   END");
                odbCommand.AppendLine("TRUNCATE TABLE TCNMPrinterTmp_L");
                //TCNM
                odbCommand.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPosAotConfigTmp'))");
                // The configuration block follows the printer TRUNCATE with no blank line between
                // them. Each AppendLine still ends with a newline, so the next IF starts a new
                // statement.
                odbCommand.AppendLine("   BEGIN");
                odbCommand.AppendLine("	    SELECT TOP 0 * INTO TCNMPosAotConfigTmp FROM TCNMPosAotConfig with(nolock)");
                odbCommand.AppendLine("   END");
                odbCommand.AppendLine("ELSE");
                odbCommand.AppendLine("   BEGIN");
                odbCommand.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPosAotConfigTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPosAotConfig' ),0)");
                odbCommand.AppendLine("       BEGIN");
                odbCommand.AppendLine("	   	    DROP TABLE TCNMPosAotConfigTmp");
                odbCommand.AppendLine("	   	    SELECT TOP 0 * INTO TCNMPosAotConfigTmp FROM TCNMPosAotConfig with(nolock)");
                odbCommand.AppendLine("       END");
                odbCommand.AppendLine("   END");
                odbCommand.AppendLine("TRUNCATE TABLE TCNMPosAotConfigTmp");
                
                // Every staging table is built with SELECT TOP 0 INTO from its live table, so it
                // gets the same columns with no rows. An existing staging table is dropped and
                // rebuilt when its column count differs from the live table, so a schema change on
                // the live side is picked up. It is always truncated, so rows from an earlier run
                // never reach the live tables.
                new cDatabase().C_SETxDataQuery(odbCommand.ToString(), cVB.nVB_CmdTimeout);

                // The slip layout staging tables are prepared by a separate helper instead of the
                // inline script above, so whether they are cleared between runs depends on that
                // helper.
                new cDatabase().C_PRCxCreateDatabaseTmp("TPSSGrpSlipHD", "TPSSGrpSlipHDTmp");
                // Each helper call names the live table first and its staging table second, the
                // same pairing used in the inline script.
                new cDatabase().C_PRCxCreateDatabaseTmp("TPSSGrpSlipDT", "TPSSGrpSlipDTTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TPSMUsrSlipHD", "TPSMUsrSlipHDTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TPSMUsrSlipDT", "TPSMUsrSlipDTTmp");

                //✅ Bulk Copy Data
                List<cmlTCNMPosTmp> ocmlTCNMPosTmp = C_PRCaListPos(poPos.roItem.raPos);
                // The transaction covers only the bulk copies into staging. It commits before the
                // live tables are touched, so staging and live rows are never updated together in
                // one transaction.
                odbTnC = cVB.oVB_ConnDB.BeginTransaction();

                // The staging rows are written through a data reader adapter over the mapped list.
                // Its ColumnNames become source-to-destination mappings with the same name, so
                // every property name must match a staging column exactly or WriteToServer throws.
                odrInsertPos = new cDataReaderAdapter<cmlTCNMPosTmp>(ocmlTCNMPosTmp);
                // A SqlBulkCopy given an external transaction must use the connection that began
                // it, so cVB.oVB_ConnDB and odbTnC are always passed together. With
                // SqlBulkCopyOptions.Default, KeepNulls is off, so null values take destination
                // column defaults. Staging tables built by SELECT INTO have none, so nulls stay
                // null.
                using (var odbBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, odbTnC))
                {
                    // If ColumnNames were empty, no mappings would be added and SqlBulkCopy would
                    // map source to destination by ordinal instead of by name.
                    foreach (var lcColumnName in odrInsertPos.ColumnNames)
                    {
                        odbBulk.ColumnMappings.Add(lcColumnName, lcColumnName);
                    }

                    // BatchSize 100 sends rows in groups of 100. For example, 250 terminals go in
                    // batches of 100, 100 and 50. Because the copy runs inside odbTnC, a failure
                    // in a later batch still rolls back the earlier ones.
                    odbBulk.BatchSize = 100;
                    // The preparation script uses unqualified table names. This dbo-qualified name
                    // refers to the same staging table only while the default schema of the
                    // connection is dbo.
                    odbBulk.DestinationTableName = "dbo.TCNMPosTmp";
                    try
                    {
                        // WriteToServer reads the adapter to its end. If no rows reach staging,
                        // phase two's join deletes nothing and its insert adds nothing, so an
                        // empty list leaves that live table unchanged rather than clearing it.
                        odbBulk.WriteToServer(odrInsertPos);
                    }
                    catch (Exception oEx)
                    {
                        // Any failed table rolls back all staging tables copied before it and
                        // stops the sync. The live tables are not touched, because the second
                        // phase never runs.
                        odbTnC.Rollback();
                        // The log text names the staging table, so the failing list can be
                        // identified from the log alone. If Rollback itself throws, the outer
                        // catch logs that exception instead and this line is not reached.
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPos/TCNMPosTmp : " + oEx.Message, true);
                        // Returning here still passes through finally, which disposes the
                        // transaction that was just rolled back.
                        return false;
                    }
                }

                // Language rows are copied without any check against raPos. A language row for a
                // terminal absent from the download still reaches TCNMPos_L in phase two, because
                // the insert takes every staging row.
                odrInsertPos_L = new cDataReaderAdapter<cmlTCNMPosTmp_L>(C_PRCaListPosLng(poPos.roItem.raPosLng));
                using (var odbBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, odbTnC))
                {
                    foreach (var lcColumnName in odrInsertPos_L.ColumnNames)
                    {
                        odbBulk.ColumnMappings.Add(lcColumnName, lcColumnName);
                    }

                    odbBulk.BatchSize = 100;
                    odbBulk.DestinationTableName = "dbo.TCNMPosTmp_L";
                    try
                    {
                        odbBulk.WriteToServer(odrInsertPos_L);
                    }
                    catch (Exception oEx)
                    {
                        odbTnC.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPos/TCNMPosTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }

                // Hardware rows come from raPosHW and are written with the same mapping, batch
                // size and rollback handling as the terminal rows.
                odrInsertPos_HW = new cDataReaderAdapter<cmlTCNMPosHWTmp>(C_PRCaListPosHW(poPos.roItem.raPosHW));
                using (var odbBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, odbTnC))
                {
                    foreach (var lcColumnName in odrInsertPos_HW.ColumnNames)
                    {
                        odbBulk.ColumnMappings.Add(lcColumnName, lcColumnName);
                    }

                    odbBulk.BatchSize = 100;
                    odbBulk.DestinationTableName = "dbo.TCNMPosHWTmp";
                    try
                    {
                        odbBulk.WriteToServer(odrInsertPos_HW);
                    }
                    catch (Exception oEx)
                    {
                        odbTnC.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPos/TCNMPosHWTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                // Last document numbers come from raPosLastNo. Phase two replaces them per
                // terminal and document type.
                odrInsertPos_LastNo = new cDataReaderAdapter<cmlTCNMPosLastNoTmp>(C_PRCaListPosLastNo(poPos.roItem.raPosLastNo));
                using (var odbBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, odbTnC))
                {
                    foreach (var lcColumnName in odrInsertPos_LastNo.ColumnNames)
                    {
                        odbBulk.ColumnMappings.Add(lcColumnName, lcColumnName);
                    }

                    odbBulk.BatchSize = 100;
                    odbBulk.DestinationTableName = "dbo.TCNMPosLastNoTmp";
                    try
                    {
                        odbBulk.WriteToServer(odrInsertPos_LastNo);
                    }
                    catch (Exception oEx)
                    {
                        odbTnC.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPos/TCNMPosLastNoTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                // Edc rows come from raEdc and share the open transaction with the terminal rows.
                // A failure here also undoes the terminal staging copies.
                odrInsertEdc = new cDataReaderAdapter<cmlTFNMEdcTmp>(C_PRCaListEdc(poPos.roItem.raEdc));
                using (var odbBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, odbTnC))
                {
                    foreach (var lcColumnName in odrInsertEdc.ColumnNames)
                    {
                        odbBulk.ColumnMappings.Add(lcColumnName, lcColumnName);
                    }

                    odbBulk.BatchSize = 100;
                    odbBulk.DestinationTableName = "dbo.TFNMEdcTmp";
                    try
                    {
                        odbBulk.WriteToServer(odrInsertEdc);
                    }
                    catch (Exception oEx)
                    {
                        odbTnC.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPos/TFNMEdcTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                // Edc language rows come from raEdcLng. Phase two matches them per language.
                odrInsertEdc_L = new cDataReaderAdapter<cmlTFNMEdcTmp_L>(C_PRCaListEdcLng(poPos.roItem.raEdcLng));
                using (var odbBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, odbTnC))
                {
                    foreach (var lcColumnName in odrInsertEdc_L.ColumnNames)
                    {
                        odbBulk.ColumnMappings.Add(lcColumnName, lcColumnName);
                    }

                    odbBulk.BatchSize = 100;
                    odbBulk.DestinationTableName = "dbo.TFNMEdcTmp_L";
                    try
                    {
                        odbBulk.WriteToServer(odrInsertEdc_L);
                    }
                    catch (Exception oEx)
                    {
                        odbTnC.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPos/TFNMEdcTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }

                // Printer rows come from raPrinter and are matched in phase two on printer code
                // alone.
                odrInsertPrinter = new cDataReaderAdapter<cmlTCNMPrinterTmp>(C_PRCaListPrinter(poPos.roItem.raPrinter));
                using (var odbBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, odbTnC))
                {
                    foreach (var lcColumnName in odrInsertPrinter.ColumnNames)
                    {
                        odbBulk.ColumnMappings.Add(lcColumnName, lcColumnName);
                    }

                    odbBulk.BatchSize = 100;
                    odbBulk.DestinationTableName = "dbo.TCNMPrinterTmp";
                    try
                    {
                        odbBulk.WriteToServer(odrInsertPrinter);
                    }
                    catch (Exception oEx)
                    {
                        odbTnC.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPos/TCNMPrinterTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                // Printer language rows come from raPrinterLng. This is the last list copied
                // without a null check.
                odrInsertPrinter_L = new cDataReaderAdapter<cmlTCNMPrinterTmp_L>(C_PRCaListPrinterLng(poPos.roItem.raPrinterLng));
                using (var odbBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, odbTnC))
                {
                    foreach (var lcColumnName in odrInsertPrinter_L.ColumnNames)
                    {
                        odbBulk.ColumnMappings.Add(lcColumnName, lcColumnName);
                    }

                    odbBulk.BatchSize = 100;
                    odbBulk.DestinationTableName = "dbo.TCNMPrinterTmp_L";
                    try
                    {
                        odbBulk.WriteToServer(odrInsertPrinter_L);
                    }
                    catch (Exception oEx)
                    {
                        odbTnC.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPos/TCNMPrinterTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }

                // ดาวน์โหลดข้อมูลรหัสยกเลิกหลายรายการ
                if (poPos.roItem.raGrpSlipHD != null)
                {
                    // When raGrpSlipHD is null this block is skipped and odrInsertGrpSlipHD stays
                    // null. Phase two still runs its group slip header delete and insert against
                    // whatever TPSSGrpSlipHDTmp holds after the helper prepared it.
                    odrInsertGrpSlipHD = new cDataReaderAdapter<cmlTPSSGrpSlipHDTmp>(C_PRCaListGrpSlipHD(poPos.roItem.raGrpSlipHD));
                    using (var odbBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, odbTnC))
                    {
                        foreach (var lcColumnName in odrInsertGrpSlipHD.ColumnNames)
                        {
                            odbBulk.ColumnMappings.Add(lcColumnName, lcColumnName);
                        }

                        odbBulk.BatchSize = 100;
                        odbBulk.DestinationTableName = "dbo.TPSSGrpSlipHDTmp";
                        try
                        {
                            odbBulk.WriteToServer(odrInsertGrpSlipHD);
                        }
                        catch (Exception oEx)
                        {
                            odbTnC.Rollback();
                            new cLog().C_WRTxLog("cSyncData", "C_DWNbPos/TPSSGrpSlipHDTmp : " + oEx.Message, true);
                            return false;
                        }
                    }
                }

                if (poPos.roItem.raGrpSlipDT != null)
                {
                    // Header and detail lists are checked separately, so a download may carry
                    // group slip detail without headers, or the reverse.
                    odrInsertGrpSlipDT = new cDataReaderAdapter<cmlTPSSGrpSlipDTTmp>(C_PRCaListGrpSlipDT(poPos.roItem.raGrpSlipDT));
                    using (var odbBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, odbTnC))
                    {
                        foreach (var lcColumnName in odrInsertGrpSlipDT.ColumnNames)
                        {
                            odbBulk.ColumnMappings.Add(lcColumnName, lcColumnName);
                        }

                        odbBulk.BatchSize = 100;
                        odbBulk.DestinationTableName = "dbo.TPSSGrpSlipDTTmp";
                        try
                        {
                            odbBulk.WriteToServer(odrInsertGrpSlipDT);
                        }
                        catch (Exception oEx)
                        {
                            odbTnC.Rollback();
                            new cLog().C_WRTxLog("cSyncData", "C_DWNbPos/TPSSGrpSlipDTTmp : " + oEx.Message, true);
                            return false;
                        }
                    }
                }

                if (poPos.roItem.raUsrSlipHD != null)
                {
                    // User slip headers come from raUsrSlipHD. In phase two they replace every
                    // local header sharing an FTAgnCode with a downloaded one.
                    odrInsertUsrSlipHD = new cDataReaderAdapter<cmlTPSMUsrSlipHDTmp>(C_PRCaListUsrSlipHD(poPos.roItem.raUsrSlipHD));
                    using (var odbBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, odbTnC))
                    {
                        foreach (var lcColumnName in odrInsertUsrSlipHD.ColumnNames)
                        {
                            odbBulk.ColumnMappings.Add(lcColumnName, lcColumnName);
                        }

                        odbBulk.BatchSize = 100;
                        odbBulk.DestinationTableName = "dbo.TPSMUsrSlipHDTmp";
                        try
                        {
                            odbBulk.WriteToServer(odrInsertUsrSlipHD);
                        }
                        catch (Exception oEx)
                        {
                            odbTnC.Rollback();
                            new cLog().C_WRTxLog("cSyncData", "C_DWNbPos/TPSMUsrSlipHDTmp : " + oEx.Message, true);
                            return false;
                        }
                    }
                }

                if (poPos.roItem.raUsrSlipDT != null)
                {
                    // User slip detail comes from raUsrSlipDT and is replaced in phase two on
                    // FTAgnCode alone, like its header.
                    odrInsertUsrSlipDT = new cDataReaderAdapter<cmlTPSMUsrSlipDTTmp>(C_PRCaListUsrSlipDT(poPos.roItem.raUsrSlipDT));
                    using (var odbBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, odbTnC))
                    {
                        foreach (var lcColumnName in odrInsertUsrSlipDT.ColumnNames)
                        {
                            odbBulk.ColumnMappings.Add(lcColumnName, lcColumnName);
                        }

                        odbBulk.BatchSize = 100;
                        odbBulk.DestinationTableName = "dbo.TPSMUsrSlipDTTmp";
                        try
                        {
                            odbBulk.WriteToServer(odrInsertUsrSlipDT);
                        }
                        catch (Exception oEx)
                        {
                            odbTnC.Rollback();
                            new cLog().C_WRTxLog("cSyncData", "C_DWNbPos/TPSMUsrSlipDTTmp : " + oEx.Message, true);
                            return false;
                        }
                    }
                }
                //TCNM
                if (poPos.roItem.raPosAotConfig != null)
                {
                    // TCNMPosAotConfigTmp is truncated by the inline script. When raPosAotConfig
                    // is null it therefore stays empty, and phase two leaves TCNMPosAotConfig
                    // unchanged.
                    odrInsertPosAotConfig = new cDataReaderAdapter<cmlTCNMPosAotConfigTmp>(C_PRCaListPosAotConfig(poPos.roItem.raPosAotConfig));
                    using (var odbBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, odbTnC))
                    {
                        foreach (var lcColumnName in odrInsertPosAotConfig.ColumnNames)
                        {
                            odbBulk.ColumnMappings.Add(lcColumnName, lcColumnName);
                        }

                        odbBulk.BatchSize = 100;
                        odbBulk.DestinationTableName = "dbo.TCNMPosAotConfigTmp";
                        try
                        {
                            odbBulk.WriteToServer(odrInsertPosAotConfig);
                        }
                        catch (Exception oEx)
                        {
                            odbTnC.Rollback();
                            new cLog().C_WRTxLog("cSyncData", "C_DWNbPos/TCNMPosAotConfigTmp : " + oEx.Message, true);
                            return false;
                        }
                    }
                }

                // The staging commit happens before the second command is built. If that second
                // command fails, staging still holds this download and is only cleared by the
                // TRUNCATE at the start of the next run.
                odbTnC.Commit();

                //✅ Insert/Update FCNM TABLE
                odbCommand.Clear();

                // Each table is replaced by deleting live rows that match staging on its key and
                // then inserting all staging rows. Rows with no counterpart in the download stay
                // as they are. If staging holds two rows with the same key, both are inserted. The
                // whole script rolls back and rethrows on the first error, so the sync returns
                // false and no live table is partly replaced.
                odbCommand.AppendLine("BEGIN TRY");
                // This is a server-side transaction opened by the script itself. It is separate
                // from odbTnC, which is already committed by this point.
                odbCommand.AppendLine("BEGIN TRANSACTION");
                
                // A live row that matches several staging rows is still deleted only once. The
                // insert that follows then adds every staging row.
                odbCommand.AppendLine("DELETE POS ");
                odbCommand.AppendLine("FROM TCNMPos POS WITH(ROWLOCK)");
                // Terminals are matched on branch and terminal code together. The same terminal
                // code in another branch is a separate row and is not deleted.
                odbCommand.AppendLine("INNER JOIN TCNMPosTmp POST WITH(NOLOCK) ON POS.FTPosCode = POST.FTPosCode AND POS.FTBchCode = POST.FTBchCode");
                odbCommand.AppendLine();
                // Worked example: live holds (B1,P1) and (B2,P1), and staging holds (B1,P1) and
                // (B1,P2). The delete removes only (B1,P1), the insert adds both staging rows, and
                // live ends with (B1,P1), (B1,P2) and (B2,P1).
                odbCommand.AppendLine("INSERT INTO TCNMPos");
                // Only the listed columns are moved. Any other columns that staging carries as a
                // full copy of the live structure are left behind.
                odbCommand.AppendLine("(FTBchCode, FTPosCode, FTPosType, FTPosRegNo, FTSmgCode, FTPosStaRorW, FTPosStaPrnEJ ");
                odbCommand.AppendLine(", FTPosStaVatSend, FTPosStaUse, FTPosStaShift, FTPosStaSumScan, FTPosStaSumPrn, FTPrgRegToken, FDLastUpdOn ");
                odbCommand.AppendLine(", FTLastUpdBy, FDCreateOn, FTCreateBy, FTChnCode, FNPosShwRow, FNPosShwCol) ");
                odbCommand.AppendLine("SELECT FTBchCode, FTPosCode, FTPosType, FTPosRegNo, FTSmgCode, FTPosStaRorW, FTPosStaPrnEJ ");
                odbCommand.AppendLine(", FTPosStaVatSend, FTPosStaUse, FTPosStaShift, FTPosStaSumScan, FTPosStaSumPrn, FTPrgRegToken, FDLastUpdOn ");
                odbCommand.AppendLine(", FTLastUpdBy, FDCreateOn, FTCreateBy, FTChnCode, FNPosShwRow, FNPosShwCol ");
                // Staging was committed before this script runs, so the NOLOCK read sees the whole
                // download.
                odbCommand.AppendLine("FROM TCNMPosTmp  WITH(NOLOCK) ");
                odbCommand.AppendLine();
                odbCommand.AppendLine();

                odbCommand.AppendLine("DELETE POSL ");
                odbCommand.AppendLine("FROM TCNMPos_L POSL WITH(ROWLOCK)");
                // Language rows are matched on branch and terminal only, not language. Every
                // language row for a downloaded terminal is removed, and only the languages
                // present in the download are inserted back.
                odbCommand.AppendLine("INNER JOIN TCNMPosTmp_L POSLT WITH(NOLOCK) ON POSL.FTPosCode = POSLT.FTPosCode AND POSL.FTBchCode = POSLT.FTBchCode");
                odbCommand.AppendLine();
                // Worked example: live terminal P1 in B1 has language rows 1 and 2, and the
                // download has only language 1. Both live rows are deleted and only language 1 is
                // inserted back.
                odbCommand.AppendLine("INSERT INTO TCNMPos_L");
                odbCommand.AppendLine("(FTBchCode, FTPosCode, FNLngID, FTPosName, FTPosNameOth, FTPosRmk) ");
                odbCommand.AppendLine("SELECT FTBchCode, FTPosCode, FNLngID, FTPosName, FTPosNameOth, FTPosRmk ");
                odbCommand.AppendLine("FROM TCNMPosTmp_L  WITH(NOLOCK) ");
                odbCommand.AppendLine();

                odbCommand.AppendLine("DELETE PHW ");
                odbCommand.AppendLine("FROM TCNMPosHW PHW WITH(ROWLOCK)");
                // Hardware is matched on hardware code alone, so a device code that moves to
                // another terminal or branch replaces its old row instead of being duplicated.
                odbCommand.AppendLine("INNER JOIN TCNMPosHWTmp PHWT WITH(NOLOCK) ON PHW.FTPhwCode = PHWT.FTPhwCode");
                odbCommand.AppendLine();
                odbCommand.AppendLine("INSERT INTO TCNMPosHW");
                odbCommand.AppendLine("(FTBchCode, FTPosCode, FTPhwCode, FTShwCode, FTPhwCodeRef, FNPhwSeq, FTPhwName ");
                odbCommand.AppendLine(", FTPhwConnType, FTPhwConnRef, FTPhwCustom, FNPhwTimeOut, FDCreateOn, FTCreateBy, FDLastUpdOn ");
                odbCommand.AppendLine(", FTLastUpdBy) ");
                odbCommand.AppendLine("SELECT FTBchCode, FTPosCode, FTPhwCode, FTShwCode, FTPhwCodeRef, FNPhwSeq, FTPhwName ");
                odbCommand.AppendLine(", FTPhwConnType, FTPhwConnRef, FTPhwCustom, FNPhwTimeOut, FDCreateOn, FTCreateBy, FDLastUpdOn ");
                odbCommand.AppendLine(", FTLastUpdBy ");
                odbCommand.AppendLine("FROM TCNMPosHWTmp WITH(NOLOCK) ");
                odbCommand.AppendLine();

                odbCommand.AppendLine("DELETE PLN ");
                odbCommand.AppendLine("FROM TCNMPosLastNo PLN WITH(ROWLOCK)");
                // Running numbers are matched on terminal code and document type, not branch. Each
                // downloaded terminal and document type overwrites the local last number with the
                // head office value.
                odbCommand.AppendLine("INNER JOIN TCNMPosLastNoTmp PLNT WITH(NOLOCK) ON PLN.FTPosCode = PLNT.FTPosCode");
                odbCommand.AppendLine("   AND PLN.FNPosDocType = PLNT.FNPosDocType");
                odbCommand.AppendLine();
                // Worked example: local last number 120 and downloaded 100 for the same terminal
                // and document type. After the swap the local value is 100. FTBchCode is not among
                // the columns inserted.
                odbCommand.AppendLine("INSERT INTO TCNMPosLastNo");
                odbCommand.AppendLine("(FTPosCode, FNPosDocType, FTPosComName, FNPosLastNo, FDPosLastSale) ");
                odbCommand.AppendLine("SELECT FTPosCode, FNPosDocType, FTPosComName, FNPosLastNo, FDPosLastSale ");
                odbCommand.AppendLine("FROM TCNMPosLastNoTmp  WITH(NOLOCK) ");
                odbCommand.AppendLine();

                // Edc rows are matched on FTEdcCode alone, so a code present in the download
                // replaces the local row whatever its other columns hold.
                odbCommand.AppendLine("DELETE EDC ");
                odbCommand.AppendLine("FROM TFNMEdc EDC WITH(ROWLOCK)");
                odbCommand.AppendLine("INNER JOIN TFNMEdcTmp EDCT WITH(NOLOCK) ON EDC.FTEdcCode = EDCT.FTEdcCode");
                odbCommand.AppendLine();
                odbCommand.AppendLine("INSERT INTO TFNMEdc");
                odbCommand.AppendLine("(FTEdcCode, FTAgnCode, FTSedCode, FTBnkCode, FTEdcShwFont, FTEdcShwBkg, FTEdcOther ");
                odbCommand.AppendLine(", FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy) ");
                odbCommand.AppendLine("SELECT FTEdcCode, FTAgnCode, FTSedCode, FTBnkCode, FTEdcShwFont, FTEdcShwBkg, FTEdcOther ");
                odbCommand.AppendLine(", FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                odbCommand.AppendLine("FROM TFNMEdcTmp  WITH(NOLOCK) ");
                odbCommand.AppendLine();

                odbCommand.AppendLine("DELETE EDCL ");
                odbCommand.AppendLine("FROM TFNMEdc_L EDCL WITH(ROWLOCK)");
                // Card-terminal and printer language rows are matched per language, unlike
                // terminal language rows, so languages absent from the download are kept.
                odbCommand.AppendLine("INNER JOIN TFNMEdcTmp_L EDCLT WITH(NOLOCK) ON EDCL.FTEdcCode = EDCLT.FTEdcCode");
                odbCommand.AppendLine("   AND  EDCL.FNLngID = EDCLT.FNLngID");
                odbCommand.AppendLine();
                odbCommand.AppendLine("INSERT INTO TFNMEdc_L");
                odbCommand.AppendLine("(FTEdcCode, FNLngID, FTEdcName, FTEdcRmk) ");
                odbCommand.AppendLine("SELECT FTEdcCode, FNLngID, FTEdcName, FTEdcRmk ");
                odbCommand.AppendLine("FROM TFNMEdcTmp_L  WITH(NOLOCK) ");
                odbCommand.AppendLine();

                // Printers are matched on FTPrnCode alone, so a downloaded printer fully replaces
                // the local row with the same code.
                odbCommand.AppendLine("DELETE PRN ");
                odbCommand.AppendLine("FROM TCNMPrinter PRN WITH(ROWLOCK)");
                odbCommand.AppendLine("INNER JOIN TCNMPrinterTmp PRNT WITH(NOLOCK) ON PRN.FTPrnCode = PRNT.FTPrnCode");
                odbCommand.AppendLine();
                odbCommand.AppendLine("INSERT INTO TCNMPrinter");
                odbCommand.AppendLine("(FTPrnCode, FTPrnSrcType, FTSppCode, FTPrnDriver, FTPrnType, FDLastUpdOn, FTLastUpdBy ");
                odbCommand.AppendLine(", FDCreateOn, FTCreateBy) ");
                odbCommand.AppendLine("SELECT FTPrnCode, FTPrnSrcType, FTSppCode, FTPrnDriver, FTPrnType, FDLastUpdOn, FTLastUpdBy ");
                odbCommand.AppendLine(", FDCreateOn, FTCreateBy ");
                odbCommand.AppendLine("FROM TCNMPrinterTmp  WITH(NOLOCK) ");
                odbCommand.AppendLine();

                odbCommand.AppendLine("DELETE PRNL ");
                odbCommand.AppendLine("FROM TCNMPrinter_L PRNL WITH(ROWLOCK)");
                odbCommand.AppendLine("INNER JOIN TCNMPrinterTmp_L PRNLT WITH(NOLOCK) ON PRNL.FTPrnCode = PRNLT.FTPrnCode");
                odbCommand.AppendLine("   AND  PRNL.FNLngID = PRNLT.FNLngID");
                odbCommand.AppendLine();
                odbCommand.AppendLine("INSERT INTO TCNMPrinter_L ");
                odbCommand.AppendLine("(FTPrnCode, FNLngID, FTPrnName, FTPrnRmk) ");
                odbCommand.AppendLine("SELECT FTPrnCode, FNLngID, FTPrnName, FTPrnRmk ");
                // No blank line follows this SELECT. The next DELETE starts on its own line, which
                // T-SQL reads as a new statement.
                odbCommand.AppendLine("FROM TCNMPrinterTmp_L  WITH(NOLOCK) ");

                odbCommand.AppendLine("DELETE GSHD ");
                odbCommand.AppendLine("FROM TPSSGrpSlipHD GSHD WITH(ROWLOCK)");
                // Group slip headers are matched on FTGshCode alone. Headers not in the download
                // stay.
                odbCommand.AppendLine("INNER JOIN TPSSGrpSlipHDTmp GSHDTmp WITH(NOLOCK) ON GSHD.FTGshCode = GSHDTmp.FTGshCode ");
                odbCommand.AppendLine("");
                odbCommand.AppendLine("INSERT INTO TPSSGrpSlipHD(FTGshCode, FTGshName, FTGshStaUse ");
                odbCommand.AppendLine(", FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy) ");
                odbCommand.AppendLine("SELECT FTGshCode, FTGshName, FTGshStaUse ");
                odbCommand.AppendLine(", FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                odbCommand.AppendLine("FROM TPSSGrpSlipHDTmp WITH(NOLOCK) ");
                odbCommand.AppendLine("");
                odbCommand.AppendLine("DELETE GSDT ");
                odbCommand.AppendLine("FROM TPSSGrpSlipDT GSDT WITH(ROWLOCK)");
                // Group slip detail is matched on group code only, so every detail line of a
                // downloaded group is replaced by the downloaded set. Lines dropped at head office
                // disappear locally.
                odbCommand.AppendLine("INNER JOIN TPSSGrpSlipDTTmp GSDTTmp WITH(NOLOCK) ON GSDT.FTGshCode = GSDTTmp.FTGshCode ");
                odbCommand.AppendLine("");
                // Both FNGsdSeqNo and FNGsdLine are copied as downloaded. No numbering is
                // recalculated locally.
                odbCommand.AppendLine("INSERT INTO TPSSGrpSlipDT(FTGshCode, FTGsdSubCode, FNGsdSeqNo, FTGsdName, FTGsdStaUse ");
                odbCommand.AppendLine(", FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy, FNGsdLine) ");
                odbCommand.AppendLine("SELECT FTGshCode, FTGsdSubCode, FNGsdSeqNo, FTGsdName, FTGsdStaUse ");
                odbCommand.AppendLine(", FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy, FNGsdLine ");
                odbCommand.AppendLine("FROM TPSSGrpSlipDTTmp WITH(NOLOCK) ");
                odbCommand.AppendLine("");
                odbCommand.AppendLine("DELETE USHD ");
                odbCommand.AppendLine("FROM TPSMUsrSlipHD USHD WITH(ROWLOCK)");
                // User slip header and detail are matched on FTAgnCode only. All local rows for
                // that code are replaced, whatever their sequence.
                odbCommand.AppendLine("INNER JOIN TPSMUsrSlipHDTmp USHDTmp WITH(NOLOCK) ON USHD.FTAgnCode = USHDTmp.FTAgnCode");
                odbCommand.AppendLine("");
                odbCommand.AppendLine("INSERT INTO TPSMUsrSlipHD(FTAgnCode, FNUshSeq, FTGshCode, FTUshStaShw ");
                odbCommand.AppendLine(", FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy) ");
                odbCommand.AppendLine("SELECT FTAgnCode, FNUshSeq, FTGshCode, FTUshStaShw ");
                odbCommand.AppendLine(", FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                odbCommand.AppendLine("FROM TPSMUsrSlipHDTmp WITH(NOLOCK) ");
                odbCommand.AppendLine("");
                odbCommand.AppendLine("DELETE USDT ");
                odbCommand.AppendLine("FROM TPSMUsrSlipDT USDT WITH(ROWLOCK)");
                // User slip detail is matched on FTAgnCode alone. Every local detail line for that
                // code is replaced by the downloaded set.
                odbCommand.AppendLine("INNER JOIN TPSMUsrSlipDTTmp USDTTmp WITH(NOLOCK) ON USDT.FTAgnCode = USDTTmp.FTAgnCode ");
                odbCommand.AppendLine("");
                odbCommand.AppendLine("INSERT INTO TPSMUsrSlipDT(FTAgnCode, FNUshSeq, FTUsdSubCode, FTUsdStaShw, FNUsdLine ");
                odbCommand.AppendLine(", FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy, FNUsdSeqNo) ");
                odbCommand.AppendLine("SELECT FTAgnCode, FNUshSeq, FTUsdSubCode, FTUsdStaShw, FNUsdLine ");
                odbCommand.AppendLine(", FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy, FNUsdSeqNo ");
                // This read carries no NOLOCK hint, unlike the other staging reads, so it takes
                // ordinary shared locks on TPSMUsrSlipDTTmp.
                odbCommand.AppendLine("FROM TPSMUsrSlipDTTmp ");
                odbCommand.AppendLine("");
                // Configuration rows are deleted per branch and terminal pair present in staging.
                // Rows for other terminals stay.
                odbCommand.AppendLine("DELETE AOTCONF ");
                odbCommand.AppendLine("FROM TCNMPosAotConfig AOTCONF WITH(ROWLOCK)");
                // Terminal configuration is keyed on branch and terminal. Its INSERT lists columns
                // explicitly, so extra columns in the live table must allow nulls or have
                // defaults.
                odbCommand.AppendLine("INNER JOIN TCNMPosAotConfigTmp AOTCONFT WITH(NOLOCK) ON AOTCONF.FTPosCode = AOTCONFT.FTPosCode AND AOTCONF.FTBchCode = AOTCONFT.FTBchCode");
                odbCommand.AppendLine("");
                odbCommand.AppendLine("INSERT INTO TCNMPosAotConfig(FTAgnCode,FTBchCode,FTPosCode,FTAotRcPosIp");
                odbCommand.AppendLine("   ,FTAotRcClientId,FTAotRcClientSecret,FTAotMacAddress,FTAotCpuSerialNo) ");
                odbCommand.AppendLine("SELECT FTAgnCode,FTBchCode,FTPosCode,FTAotRcPosIp");
                odbCommand.AppendLine("   ,FTAotRcClientId,FTAotRcClientSecret,FTAotMacAddress,FTAotCpuSerialNo ");
                odbCommand.AppendLine("FROM TCNMPosAotConfigTmp ");
                odbCommand.AppendLine("");
                odbCommand.AppendLine();

                // COMMIT is reached only if every delete and insert above succeeded. All live
                // tables then change together.
                odbCommand.AppendLine("COMMIT TRANSACTION");
                odbCommand.AppendLine("END TRY");
                // Any error inside the TRY jumps here, skipping the remaining statements and the
                // COMMIT.
                odbCommand.AppendLine("BEGIN CATCH");
                // THROW re-raises the error to the client after rollback. That lets the calling
                // method see the failure, log it and return false instead of marking the download
                // as done.
                odbCommand.AppendLine("   IF(@@TRANCOUNT > 0)");
                // ROLLBACK runs only when a transaction is open, because ROLLBACK with none raises
                // an error. Its semicolon is required, since THROW must follow a statement ended
                // by a semicolon.
                odbCommand.AppendLine("       ROLLBACK TRAN;");
                odbCommand.AppendLine("   THROW;");
                odbCommand.AppendLine("END CATCH");

                // The replace script runs as one command. An exception raised by its THROW reaches
                // the outer catch, which logs it and returns false before dVB_MaxDateDwn is set.
                new cDatabase().C_SETxDataQuery(odbCommand.ToString(), cVB.nVB_CmdTimeout);

                // The download time is recorded only after both phases succeed, so a failed sync
                // leaves the last successful time unchanged.
                cVB.dVB_MaxDateDwn = System.DateTime.Now;
                // True is returned only after staging was committed, the replace script ran and
                // the download time was recorded.
                return true;
            }
            catch (Exception oEx)
            {
                // Failures outside the per-table catches are logged without a table name, so the
                // message text alone identifies the cause.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbPos : " + oEx.Message, true);
                // On this path the staging commit may already have happened, so staging can still
                // hold this download until the next run truncates it.
                return false;
            }
            finally
            {
                // The staging transaction is disposed here, which rolls it back if it was neither
                // committed nor rolled back. The other assignments only drop local references.
                poPos = null;
                // Setting poPos to null on the line above clears only this method's copy of the
                // reference. The caller's object is untouched.
                odbCommand = null;
                // Dispose on a committed or rolled-back transaction does nothing further. It
                // matters only when an exception escaped between BeginTransaction and Commit.
                if (odbTnC != null) odbTnC.Dispose();
                odbTnC = null;

                odrInsertPos = null;
                odrInsertPos_HW = null;
                odrInsertPos_LastNo = null;
                odrInsertEdc = null;
                odrInsertEdc_L = null;
                odrInsertPrinter = null;
                odrInsertPrinter_L = null;
            }
        }
        #endregion

    }
}
