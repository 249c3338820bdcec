/*
 * Turns web-service response lists for images, addresses and companies into temp-table row models,
 * and downloads company data into the local database. The company download first makes sure four
 * temp tables exist with the same column count as their live tables and empties them. It then
 * bulk-copies company, company-language and image rows into three of them inside one client
 * transaction. After the commit it stores the newest company update time in the shared
 * cVB.dVB_MaxDateDwn and runs one server-side transaction that replaces matching live rows with
 * the temp rows. Each mapper logs a failure and returns an empty list instead of throwing.
 */
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond;
using TeldeVan.Models.Webservice.Respond.Company;
using TeldeVan.Models.Webservice.Respond.CustomerAddress;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace TeldeVan.Class {
    public partial class cSyncData {

        #region ImageObject
        /// <summary>
        /// Maps image response items one to one onto TCNMImgObjTmp rows, copying dates, IDs, keys
        /// and audit users unchanged. Its output feeds the TCNMImgObjTmp bulk copy in
        /// C_DWNbCompany.
        /// </summary>
        private List<cmlTCNMImgObjTmp> C_PRCaListImageObject(List<cmlResInfoImgObj> paoResImgObj) {
            // Starts as an empty list so that every failure path, including a null argument,
            // returns zero rows rather than null.
            List<cmlTCNMImgObjTmp> laList = new List<cmlTCNMImgObjTmp>();
            try {
                // ToList runs the whole projection before the assignment, so an exception on any
                // item leaves laList empty; no partial list is ever returned.
                laList = paoResImgObj.Select(oItem => new cmlTCNMImgObjTmp {
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FNImgID = oItem.rnImgID,
                    FNImgSeq = oItem.rnImgSeq,
                    FTImgKey = oItem.rtImgKey,
                    FTImgObj = string.IsNullOrEmpty(oItem.rtImgObj) == true ? "" : new cSP().SP_PRCtBase64ImageObj(oItem),
                    FTImgRefID = oItem.rtImgRefID,
                    FTImgTable = oItem.rtImgTable,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            } catch (Exception oEx) {
                // The exception is logged and swallowed, so callers cannot tell a failed mapping
                // from an empty response except through the log.
                new cLog().C_WRTxLog(nameof(cSyncData), nameof(C_PRCaListImageObject) + " : " + oEx.Message, true);
            } finally {
                // Clearing the parameter changes only this method's local reference; the caller's
                // list is untouched.
                paoResImgObj = null;
            }
            return laList;
        }
        #endregion

        #region ImagePerson
        /// <summary>
        /// Same mapping as the image-object version but for person images; the only difference is
        /// that a non-empty image value goes through the cSP person helper instead of the object
        /// helper.
        /// </summary>
        private List<cmlTCNMImgPersonTmp> C_PRCaListImagePerson(List<cmlResInfoImgPerson> paoResImgPerson) {
            List<cmlTCNMImgPersonTmp> laList = new List<cmlTCNMImgPersonTmp>();
            try {
                // An item whose rtImgObj is null or empty gets "" and skips the cSP call;
                // otherwise the whole item is passed to the helper, which builds the stored value.
                laList = paoResImgPerson.Select(oItem => new cmlTCNMImgPersonTmp {
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FNImgID = oItem.rnImgID,
                    FNImgSeq = oItem.rnImgSeq,
                    FTImgKey = oItem.rtImgKey,
                    FTImgObj = string.IsNullOrEmpty(oItem.rtImgObj) == true ? "" : new cSP().SP_PRCtBase64ImagePerson(oItem),
                    FTImgRefID = oItem.rtImgRefID,
                    FTImgTable = oItem.rtImgTable,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            } catch (Exception oEx) {
                // Logs with this method's own name, so log lines show which mapper failed.
                new cLog().C_WRTxLog(nameof(cSyncData), nameof(C_PRCaListImagePerson) + " : " + oEx.Message, true);
            } finally {
                paoResImgPerson = null;
            }
            return laList;
        }
        #endregion

        #region Address
        /// <summary>
        /// Maps language-specific address response items onto TCNMAddressTmp_L rows field by field.
        /// This is the only address mapper that copies reference code, telephone and fax.
        /// </summary>
        private List<cmlTCNMAddressTmp_L> C_PRCaListAddressLng(List<cmlResInfoAddrLng> paoResAddrLng) {
            List<cmlTCNMAddressTmp_L> laList = new List<cmlTCNMAddressTmp_L>();
            try {
                // Passing a null list makes Select throw ArgumentNullException, which the catch
                // below turns into an empty result.
                laList = paoResAddrLng.Select(oItem => new cmlTCNMAddressTmp_L {
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FNAddSeqNo = oItem.rnAddSeqNo,
                    FNLngID = oItem.rnLngID,
                    FTAddCountry = oItem.rtAddCountry,
                    FTAddGrpType = oItem.rtAddGrpType,
                    FTAddLatitude = oItem.rtAddLatitude,
                    FTAddLongitude = oItem.rtAddLongitude,
                    FTAddName = oItem.rtAddName,
                    FTAddRefCode = oItem.rtAddRefCode,
                    FTAddRefNo = oItem.rtAddRefNo,
                    FTAddRmk = oItem.rtAddRmk,
                    FTAddTaxNo = oItem.rtAddTaxNo,
                    FTAddV1DstCode = oItem.rtAddV1DstCode,
                    FTAddV1No = oItem.rtAddV1No,
                    FTAddV1PostCode = oItem.rtAddV1PostCode,
                    FTAddV1PvnCode = oItem.rtAddV1PvnCode,
                    FTAddV1Road = oItem.rtAddV1Road,
                    FTAddV1Soi = oItem.rtAddV1Soi,
                    FTAddV1SubDist = oItem.rtAddV1SubDist,
                    FTAddV1Village = oItem.rtAddV1Village,
                    FTAddV2Desc1 = oItem.rtAddV2Desc1,
                    FTAddV2Desc2 = oItem.rtAddV2Desc2,
                    FTAddVersion = oItem.rtAddVersion,
                    FTAddWebsite = oItem.rtAddWebsite,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FTAddTel=oItem.rtAddTel,
                    FTAddFax=oItem.rtAddFax
                }).ToList();
            } catch (Exception oEx) {
                // On failure the caller still receives the empty list created above.
                new cLog().C_WRTxLog(nameof(cSyncData), nameof(C_PRCaListAddressLng) + " : " + oEx.Message, true);
            } finally {
                paoResAddrLng = null;
            }
            return laList;
        }


        /// <summary>
        /// Maps customer address response items onto TCNMCstAddressTmp_L rows. Unlike the general
        /// address mapper it carries the customer code plus area and zone codes, and it has no tax
        /// number, reference code, telephone or fax fields.
        /// </summary>
        private List<cmlTCNMCstAddressTmp_L> C_PRCaListCstAddressLng(List<cmlResInfoCstAddrLng> paoResCstAddrLng) {
            List<cmlTCNMCstAddressTmp_L> laList = new List<cmlTCNMCstAddressTmp_L>();
            try {
                // Each response item yields exactly one row, in input order; duplicates are copied
                // as they are.
                laList = paoResCstAddrLng.Select(oItem => new cmlTCNMCstAddressTmp_L {
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FNAddSeqNo = oItem.rnAddSeqNo,
                    FNLngID = oItem.rnLngID,
                    FTAddCountry = oItem.rtAddCountry,
                    FTAddGrpType = oItem.rtAddGrpType,
                    FTAddLatitude = oItem.rtAddLatitude,
                    FTAddLongitude = oItem.rtAddLongitude,
                    FTAddName = oItem.rtAddName,
                    FTCstCode = oItem.rtCstCode,
                    FTAddRefNo = oItem.rtAddRefNo,
                    FTAddRmk = oItem.rtAddRmk,
                    FTAddV1DstCode = oItem.rtAddV1DstCode,
                    FTAddV1No = oItem.rtAddV1No,
                    FTAddV1PostCode = oItem.rtAddV1PostCode,
                    FTAddV1PvnCode = oItem.rtAddV1PvnCode,
                    FTAddV1Road = oItem.rtAddV1Road,
                    FTAddV1Soi = oItem.rtAddV1Soi,
                    FTAddV1SubDist = oItem.rtAddV1SubDist,
                    FTAddV1Village = oItem.rtAddV1Village,
                    FTAddV2Desc1 = oItem.rtAddV2Desc1,
                    FTAddV2Desc2 = oItem.rtAddV2Desc2,
                    FTAddVersion = oItem.rtAddVersion,
                    FTAddWebsite = oItem.rtAddWebsite,
                    FTAreCode = oItem.rtAreCode,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FTZneCode = oItem.rtZneCode
                }).ToList();
            } catch (Exception oEx) {
                // Exceptions are logged, not rethrown, and the method falls through to return the
                // empty list.
                new cLog().C_WRTxLog(nameof(cSyncData), nameof(C_PRCaListCstAddressLng) + " : " + oEx.Message, true);
            } finally {
                paoResCstAddrLng = null;
            }
            return laList;
        }


        /// <summary>
        /// Maps supplier address download items onto TCNMSplAddressTmp_L rows. It carries the
        /// supplier code, tax number, area and zone codes, but no reference code, telephone or fax.
        /// </summary>
        private List<cmlTCNMSplAddressTmp_L> C_PRCaListSplAddressLng(List<cmlResSplAddrDwn> paoResSplAddrLng) {
            List<cmlTCNMSplAddressTmp_L> laList = new List<cmlTCNMSplAddressTmp_L>();
            try {
                // The projection is one to one, so the row count always equals the input count
                // when no exception occurs.
                laList = paoResSplAddrLng.Select(oItem => new cmlTCNMSplAddressTmp_L {
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FNAddSeqNo = oItem.rnAddSeqNo,
                    FNLngID = oItem.rnLngID,
                    FTAddCountry = oItem.rtAddCountry,
                    FTAddGrpType = oItem.rtAddGrpType,
                    FTAddLatitude = oItem.rtAddLatitude,
                    FTAddLongitude = oItem.rtAddLongitude,
                    FTAddName = oItem.rtAddName,
                    FTSplCode = oItem.rtSplCode,
                    FTAddRefNo = oItem.rtAddRefNo,
                    FTAddRmk = oItem.rtAddRmk,
                    FTAddTaxNo = oItem.rtAddTaxNo,
                    FTAddV1DstCode = oItem.rtAddV1DstCode,
                    FTAddV1No = oItem.rtAddV1No,
                    FTAddV1PostCode = oItem.rtAddV1PostCode,
                    FTAddV1PvnCode = oItem.rtAddV1PvnCode,
                    FTAddV1Road = oItem.rtAddV1Road,
                    FTAddV1Soi = oItem.rtAddV1Soi,
                    FTAddV1SubDist = oItem.rtAddV1SubDist,
                    FTAddV1Village = oItem.rtAddV1Village,
                    FTAddV2Desc1 = oItem.rtAddV2Desc1,
                    FTAddV2Desc2 = oItem.rtAddV2Desc2,
                    FTAddVersion = oItem.rtAddVersion,
                    FTAddWebsite = oItem.rtAddWebsite,
                    FTAreCode = oItem.rtAreCode,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FTZneCode = oItem.rtZneCode
                }).ToList();
            } catch (Exception oEx) {
                // A failure here yields zero supplier address rows and is visible only in the log.
                new cLog().C_WRTxLog(nameof(cSyncData), nameof(C_PRCaListSplAddressLng) + " : " + oEx.Message, true);
            } finally {
                paoResSplAddrLng = null;
            }
            return laList;
        }
        #endregion

        #region company
        /// <summary>
        /// Returns true only when the final merge query reports success. Any failure in setup, bulk
        /// copy or the max-date read is logged and returns false, so callers receive a status
        /// rather than an exception. Requires cVB.oVB_ConnDB to be open, because BeginTransaction
        /// and SqlBulkCopy both run on it.
        /// </summary>
        private bool C_DWNbCompany(cmlResItemOfcmlResCompDwn poCompany) {
            StringBuilder loSql;
            // Held outside the try so the finally block can dispose it on every exit path.
            SqlTransaction loSqlTransaction = null;
            cDataReaderAdapter<cmlTCNMCompTmp> loTCNMCompTmp;
            cDataReaderAdapter<cmlTCNMCompTmp_L> loTCNMCompTmp_L;
            cDataReaderAdapter<cmlTCNMImgObjTmp> loTCNMImgObjTmp;
            try {

                #region Create Table Temp
                // The script runs the same four steps for each of the four temp tables: create an
                // empty copy of the live table if it is missing, otherwise drop and recreate it
                // when its column count differs from the live table, and then truncate it.
                loSql = new StringBuilder();
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMCompTmp'))");
                loSql.AppendLine("   BEGIN");
                // SELECT TOP 0 * INTO copies the live table's columns and their order without
                // copying any rows, so the later INSERT ... SELECT * lines line up column by
                // column.
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMCompTmp FROM TCNMComp with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                // Only the number of columns is compared; a renamed or retyped column with the
                // same count keeps the old temp table. For example, a live table with 12 columns
                // and a temp table with 11 triggers a drop and recreate.
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCompTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMComp' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMCompTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMCompTmp FROM TCNMComp with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                // Truncation runs on every call, so each download starts from empty temp tables
                // even when the table already existed.
                loSql.AppendLine("TRUNCATE TABLE TCNMCompTmp");
                loSql.AppendLine("");
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMCompTmp_L'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMCompTmp_L FROM TCNMComp_L with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMCompTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMComp_L' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMCompTmp_L");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMCompTmp_L FROM TCNMComp_L with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMCompTmp_L");
                loSql.AppendLine("");
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMImgObjTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNMImgObjTmp FROM TCNMImgObj with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMImgObjTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMImgObj' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNMImgObjTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNMImgObjTmp FROM TCNMImgObj with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNMImgObjTmp");
                // TCNTUrlObjectTmp is prepared and emptied the same way as the other three temp
                // tables.
                loSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNTUrlObjectTmp'))");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       SELECT TOP 0 * INTO TCNTUrlObjectTmp FROM TCNTUrlObject with(nolock)");
                loSql.AppendLine("   END");
                loSql.AppendLine("ELSE");
                loSql.AppendLine("   BEGIN");
                loSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTUrlObjectTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNTUrlObject' ),0) ");
                loSql.AppendLine("       BEGIN");
                loSql.AppendLine("           DROP TABLE TCNTUrlObjectTmp");
                loSql.AppendLine("           SELECT TOP 0 * INTO TCNTUrlObjectTmp FROM TCNTUrlObject with(nolock)");
                loSql.AppendLine("       END");
                loSql.AppendLine("   END");
                loSql.AppendLine("TRUNCATE TABLE TCNTUrlObjectTmp");

                // The setup script runs before the transaction is opened, so a later rollback does
                // not undo table creation or truncation.
                new cDatabase().C_SETxDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);
                #endregion

                #region Insert TCNMCompTmp
                // The company list is built before BeginTransaction; a null roItem throws here and
                // reaches the outer catch before any transaction exists.
                List<cmlTCNMCompTmp> txlTCNMCompTmp = C_PRCaListCompany(poCompany.roItem.raComp);
                // All three bulk copies share this one transaction, so either all three temp
                // tables receive their rows or none do.
                loSqlTransaction = cVB.oVB_ConnDB.BeginTransaction();
                loTCNMCompTmp = new cDataReaderAdapter<cmlTCNMCompTmp>(txlTCNMCompTmp);
                // Each SqlBulkCopy is bound to the transaction; a bulk copy on a connection that
                // has an open transaction must be enlisted in it.
                using (var loBulkInsert = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loSqlTransaction)) {
                    /* Make sure to direct the mappings
                    from the SOURCE to the DESTINATION. */
                    foreach (string lsColumnName in loTCNMCompTmp.ColumnNames) {
                        // Source and destination columns are mapped by identical names, so every
                        // property name the adapter exposes must exist as a column in the temp
                        // table.
                        loBulkInsert.ColumnMappings.Add(lsColumnName, lsColumnName);
                    }
                    // With an external transaction, batches of 100 rows are sent separately but
                    // still commit or roll back together.
                    loBulkInsert.BatchSize = 100;
                    loBulkInsert.DestinationTableName = @"dbo.TCNMCompTmp";
                    try {
                        // An empty list writes no rows and does not fail.
                        loBulkInsert.WriteToServer(loTCNMCompTmp);
                    } catch (Exception oEx) {
                        // Each bulk insert rolls back and returns false itself.
                        loSqlTransaction.Rollback();
                        new cLog().C_WRTxLog(nameof(cSyncData), nameof(C_DWNbCompany) + " : " + oEx.Message, true);
                        return false;
                    }
                }
                #endregion

                #region Insert TCNMCompTmp_L
                // The language list is built inside the open transaction; its mapper never throws,
                // so the adapter always receives a list, possibly empty.
                loTCNMCompTmp_L = new cDataReaderAdapter<cmlTCNMCompTmp_L>(C_PRCaListCompanyLng(poCompany.roItem.raCompLng));
                using (var loBulkInsert = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loSqlTransaction)) {
                    /* Make sure to direct the mappings
                    from the SOURCE to the DESTINATION. */
                    foreach (string lsColumnName in loTCNMCompTmp_L.ColumnNames) {
                        loBulkInsert.ColumnMappings.Add(lsColumnName, lsColumnName);
                    }
                    loBulkInsert.BatchSize = 100;
                    // Rows are keyed later on company code plus language ID, so two rows for the
                    // same pair would both be inserted into the live table.
                    loBulkInsert.DestinationTableName = @"dbo.TCNMCompTmp_L";
                    try {
                        loBulkInsert.WriteToServer(loTCNMCompTmp_L);
                    } catch (Exception oEx) {
                        // Rolling back here also discards the company rows already copied in this
                        // transaction.
                        loSqlTransaction.Rollback();
                        new cLog().C_WRTxLog(nameof(cSyncData), nameof(C_DWNbCompany) + " : " + oEx.Message, true);
                        return false;
                    }
                }
                #endregion

                #region Insert TCNMImgObjTmp
                // Image rows come from the same response item and go to the object-image temp
                // table.
                loTCNMImgObjTmp = new cDataReaderAdapter<cmlTCNMImgObjTmp>(C_PRCaListImageObject(poCompany.roItem.raImage));
                using (var loBulkInsert = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, loSqlTransaction)) {
                    /* Make sure to direct the mappings
                    from the SOURCE to the DESTINATION. */
                    foreach (string lsColumnName in loTCNMImgObjTmp.ColumnNames) {
                        loBulkInsert.ColumnMappings.Add(lsColumnName, lsColumnName);
                    }
                    loBulkInsert.BatchSize = 100;
                    loBulkInsert.DestinationTableName = @"dbo.TCNMImgObjTmp";
                    try {
                        loBulkInsert.WriteToServer(loTCNMImgObjTmp);
                    } catch (Exception oEx) {
                        // Rolling back here discards the company and language rows as well,
                        // leaving all three temp tables empty.
                        loSqlTransaction.Rollback();
                        new cLog().C_WRTxLog(nameof(cSyncData), nameof(C_DWNbCompany) + " : " + oEx.Message, true);
                        return false;
                    }
                }
                #endregion

                // Reached only when all three bulk copies succeed. After this point the temp data
                // stays even if the merge below fails.
                loSqlTransaction.Commit();

                #region Save To DB

                loSql = new StringBuilder();
                loSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMCompTmp WITH(NOLOCK) ");
                // The newest FDLastUpdOn among the downloaded company rows is written to the
                // shared cVB.dVB_MaxDateDwn before the merge runs, so it is set even when the
                // merge later fails.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loSql.ToString());

                loSql.Clear();
                // The merge runs as one server-side transaction, separate from the client
                // transaction above, and it replaces rows rather than updating them in place.
                loSql.AppendLine("BEGIN TRY");
                loSql.AppendLine("BEGIN TRANSACTION");
                // Any live company whose code appears in the temp table is deleted, then every
                // temp row is inserted. For example, with A and B live and A and C downloaded, the
                // result is the new A, the old B and C.
                loSql.AppendLine("DELETE CMP ");
                loSql.AppendLine("FROM TCNMComp CMP WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMCompTmp CMPT WITH(NOLOCK) ON CMP.FTCmpCode = CMPT.FTCmpCode");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMComp");
                loSql.AppendLine("SELECT * FROM TCNMCompTmp WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine();
                // Language rows are matched on company code and language ID, so languages absent
                // from the download stay in place.
                loSql.AppendLine("DELETE CMPL ");
                loSql.AppendLine("FROM TCNMComp_L CMPL WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMCompTmp_L CMPLT WITH(NOLOCK) ON CMPL.FTCmpCode = CMPLT.FTCmpCode");
                loSql.AppendLine("   AND CMPL.FNLngID = CMPLT.FNLngID");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMComp_L");
                loSql.AppendLine("SELECT * FROM TCNMCompTmp_L WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine();
                // Every live image with the same reference ID and table is deleted, including
                // sequences the download no longer contains.
                loSql.AppendLine("DELETE IMG ");
                loSql.AppendLine("FROM TCNMImgObj IMG WITH(ROWLOCK)");
                loSql.AppendLine("INNER JOIN TCNMImgObjTmp IMGT WITH(NOLOCK) ON IMG.FTImgRefID = IMGT.FTImgRefID");
                loSql.AppendLine("AND IMG.FTImgTable = IMGT.FTImgTable");
                loSql.AppendLine();
                loSql.AppendLine("INSERT INTO TCNMImgObj");
                // FNImgID is left out of the column list, so IDs from the temp rows are not
                // carried over into TCNMImgObj.
                loSql.AppendLine("(FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)");
                loSql.AppendLine("SELECT FTImgRefID, FNImgSeq, FTImgTable, FTImgKey, FTImgObj, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                loSql.AppendLine("FROM TCNMImgObjTmp WITH(NOLOCK) ");
                loSql.AppendLine();
                loSql.AppendLine();
                // Sets FTSysStaUsrValue to an empty string for the two listed TSysConfig codes,
                // inside the same transaction as the merge.
                loSql.AppendLine("UPDATE TSysConfig WITH(ROWLOCK) SET");
                loSql.AppendLine("FTSysStaUsrValue = ''");
                loSql.AppendLine("WHERE FTSysCode in ('tCN_API2PSMaster','tCN_API2PSSale')");
                loSql.AppendLine();
                loSql.AppendLine("COMMIT TRANSACTION");
                loSql.AppendLine("END TRY");
                loSql.AppendLine("BEGIN CATCH");
                // When any statement fails, open work is rolled back, and THROW re-raises the
                // error to the client, so no partial merge remains.
                loSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                loSql.AppendLine("       ROLLBACK TRAN;");
                loSql.AppendLine("   THROW;");
                loSql.AppendLine("END CATCH");
                // The method's result is whatever C_SETbDataQuery reports for the merge script.
                return new cDatabase().C_SETbDataQuery(loSql.ToString(), cVB.nVB_CmdTimeout);

                #endregion

            } catch (Exception oEx) {
                // Catches failures that the inner handlers do not, such as the setup script, the
                // max-date read or the commit.
                new cLog().C_WRTxLog(nameof(cSyncData), nameof(C_DWNbCompany) + " : " + oEx.Message, true);
                return false;
            } finally {
                // SqlTransaction.Dispose rolls back work that was not committed, so an exception
                // between BeginTransaction and Commit still leaves the temp tables without partial
                // rows.
                if (loSqlTransaction != null) loSqlTransaction.Dispose();
                poCompany = null;
                loSql = null;
                loSqlTransaction = null;
                loTCNMCompTmp = null;
                loTCNMCompTmp_L = null;
                loTCNMImgObjTmp = null;
            }
        }

        /// <summary>
        /// Maps company response items onto TCNMCompTmp rows field by field, including branch,
        /// rate, VAT and country codes and the audit fields. Its output is the first bulk copy in
        /// C_DWNbCompany.
        /// </summary>
        private List<cmlTCNMCompTmp> C_PRCaListCompany(List<cmlResInfoComp> paoResComp) {
            List<cmlTCNMCompTmp> laList = new List<cmlTCNMCompTmp>();
            try {
                // FTBchCode is read from rtBchcode, which is spelled differently from the other
                // response properties.
                laList = paoResComp.Select(oItem => new cmlTCNMCompTmp {
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTBchCode = oItem.rtBchcode,
                    FTCmpCode = oItem.rtCmpCode,
                    FTCmpEmail = oItem.rtCmpEmail,
                    FTCmpFax = oItem.rtCmpFax,
                    FTCmpRetInOrEx = oItem.rtCmpRetInOrEx,
                    FTCmpTel = oItem.rtCmpTel,
                    FTCmpWhsInOrEx = oItem.rtCmpWhsInOrEx,
                    FTRteCode = oItem.rtRteCode,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FTVatCode = oItem.rtVatCode,
                    FTCtyCode = oItem.rtCtyCode
                }).ToList();
            } catch (Exception oEx) {
                // On failure the company list is empty, so the bulk copy inserts nothing and the
                // merge deletes no company rows.
                new cLog().C_WRTxLog(nameof(cSyncData), nameof(C_PRCaListCompany) + " : " + oEx.Message, true);
            } finally {
                paoResComp = null;
            }
            return laList;
        }

        /// <summary>
        /// Maps company language items onto TCNMCompTmp_L rows; only the language ID, company code,
        /// director, name and shop are copied, with no date or audit fields.
        /// </summary>
        private List<cmlTCNMCompTmp_L> C_PRCaListCompanyLng(List<cmlResInfoCompLng> paoResCompLng) {
            List<cmlTCNMCompTmp_L> laList = new List<cmlTCNMCompTmp_L>();
            try {
                laList = paoResCompLng.Select(oItem => new cmlTCNMCompTmp_L {
                    FNLngID = oItem.rnLngID,
                    FTCmpCode = oItem.rtCmpCode,
                    FTCmpDirector = oItem.rtCmpDirector,
                    FTCmpName = oItem.rtCmpName,
                    FTCmpShop = oItem.rtCmpShop
                }).ToList();
            } catch (Exception oEx) {
                // Logs and returns the empty list, so the language bulk copy then writes zero
                // rows.
                new cLog().C_WRTxLog(nameof(cSyncData), nameof(C_PRCaListCompanyLng) + " : " + oEx.Message, true);
            } finally {
                paoResCompLng = null;
            }
            return laList;
        }
        #endregion
    }
}
