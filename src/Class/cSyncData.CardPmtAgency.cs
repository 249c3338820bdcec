/*
 * Converts web-service response lists for card promotions, agencies and image objects into
 * temporary-table row models, and downloads agency data into the local database. C_DWNbAgency
 * drives the agency path: it prepares four tmp tables and bulk-copies the mapped lists into them
 * inside one SqlTransaction on the shared connection cVB.oVB_ConnDB. It then commits, stores the
 * newest agency FDLastUpdOn in cVB.dVB_MaxDateDwn, and runs one T-SQL script that replaces live
 * rows with the tmp rows. Every mapper follows one pattern: a field-by-field LINQ projection, with
 * any exception logged through cLog and an empty list returned instead. The tmp tables must be
 * filled and committed before the merge script runs, because the script reads only from them.
 */
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond;
using TeldeVan.Models.Webservice.Respond.Agency;
using TeldeVan.Models.Webservice.Respond.CardPromotion;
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
        #region > Card Promotion
        /// <summary>
        /// Data -> List
        /// </summary>
        /// <param name="paoCardPmtHD"></param>
        /// <returns></returns>
        private List<cmlTFNTCrdPmtHDTmp> C_PRCaListTFNTCardPmtHD(List<cmlResCardPmtHD> paoCardPmtHD)
        {
            // Starts as an empty list, so a failed projection still returns a usable, empty result
            // rather than null.
            List<cmlTFNTCrdPmtHDTmp> aoCardPmtHDTmp = new List<cmlTFNTCrdPmtHDTmp>();
            try
            {
                // ToList runs the projection here, inside the try, so a null input list (Select
                // throws ArgumentNullException) or a failing property read is caught below rather
                // than later at enumeration. Each response field goes to the column whose name
                // swaps the leading r for F, e.g. rtBchCode to FTBchCode, with no conversion.
                aoCardPmtHDTmp = paoCardPmtHD.Select(oItem => new cmlTFNTCrdPmtHDTmp()
                {
                    FTBchCode = oItem.rtBchCode,
                    FTPmhDocNo = oItem.rtPmhDocNo,
                    FDPmhDocDate = oItem.rdPmhDocDate,
                    FTPmhDocType = oItem.rtPmhDocType,
                    FTPmhCalType = oItem.rtPmhCalType,
                    FDPmhDStart = oItem.rdPmhDStart,
                    FDPmhDStop = oItem.rdPmhDStop,
                    FTPmhTStart = oItem.rtPmhTStart,
                    FTPmhTStop = oItem.rtPmhTStop,
                    FTPmhStaClosed = oItem.rtPmhStaClosed,
                    FTPmhStaDoc = oItem.rtPmhStaDoc,
                    FTPmhStaApv = oItem.rtPmhStaApv,
                    FTPmhStaPrcDoc = oItem.rtPmhStaPrcDoc,
                    FTPmhRefAccCode = oItem.rtPmhRefAccCode,
                    FNPmhStaDocAct = oItem.rnPmhStaDocAct,
                    FTPmhStaAlwRetMnyPay = oItem.rtPmhStaAlwRetMnyPay,
                    FTPmhStaAlwRetMnyGet = oItem.rtPmhStaAlwRetMnyGet,
                    FTUsrCode = oItem.rtUsrCode,
                    FTPmhUsrApv = oItem.rtPmhUsrApv,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                }).ToList();
            }
            catch (Exception oEx)
            {
                // Errors are logged, not rethrown; the caller gets the empty list and cannot tell
                // a failure from an empty response.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListTFNTCardPmtHD : " + oEx.Message, true);
            }
            finally
            {
                // Clears only this method's copy of the reference; the caller's list is neither
                // changed nor emptied.
                paoCardPmtHD = null;
            }
            return aoCardPmtHDTmp;
        }

        /// <summary>
        /// Data -> List
        /// </summary>
        /// <param name="paoCardPmtDT"></param>
        /// <returns></returns>
        private List<cmlTFNTCrdPmtDTTmp> C_PRCaListTFNTCardPmtDT(List<cmlResCardPmtDT> paoCardPmtDT)
        {
            List<cmlTFNTCrdPmtDTTmp> aoCardPmtDTTmp = new List<cmlTFNTCrdPmtDTTmp>();
            try
            {
                // One row per detail line; FNPmdSeq and FTPmhDocNo are copied unchanged, so
                // ordering and the link to the header rest entirely on the response values.
                aoCardPmtDTTmp = paoCardPmtDT.Select(oItem => new cmlTFNTCrdPmtDTTmp()
                {
                    FTBchCode = oItem.rtBchCode,
                    FNPmdSeq = oItem.rnPmdSeq,
                    FTCtyCode = oItem.rtCtyCode,
                    FTPmhDocNo = oItem.rtPmhDocNo,
                    FTPmdStaType = oItem.rtPmdStaType
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListTFNTCardPmtDT : " + oEx.Message, true);
            }
            finally
            {
                paoCardPmtDT = null;
            }
            return aoCardPmtDTTmp;
        }

        /// <summary>
        /// Data -> List
        /// </summary>
        /// <param name="paoCardPmtCD"></param>
        /// <returns></returns>
        private List<cmlTFNTCrdPmtCDTmp> C_PRCaListTFNTCardPmtCD(List<cmlResCardPmtCD> paoCardPmtCD)
        {
            List<cmlTFNTCrdPmtCDTmp> aoCardPmtCDTmp = new List<cmlTFNTCrdPmtCDTmp>();
            try
            {
                // FCPmcAmtGet and FCPmcAmtPay are copied exactly as received, with no rounding or
                // sign check.
                aoCardPmtCDTmp = paoCardPmtCD.Select(oItem => new cmlTFNTCrdPmtCDTmp()
                {
                    FTPmhDocNo = oItem.rtPmhDocNo,
                    FTBchCode = oItem.rtBchCode,
                    FTPmcRefEx = oItem.rtPmcRefEx,
                    FTPmcRefIn = oItem.rtPmcRefIn,
                    FNPmcSeq = oItem.rnPmcSeq,
                    FCPmcAmtGet = oItem.rcPmcAmtGet,
                    FCPmcAmtPay = oItem.rcPmcAmtPay
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListTFNTCardPmtCD : " + oEx.Message, true);
            }
            finally
            {
                paoCardPmtCD = null;
            }
            return aoCardPmtCDTmp;
        }

        /// <summary>
        /// Data -> List
        /// </summary>
        /// <param name="paoCardPmtHD_L"></param>
        /// <returns></returns>
        private List<cmlTFNTCrdPmtHDTmp_L> C_PRCaListTFNTCardPmtHDLng(List<cmlResCardPmtHD_L> paoCardPmtHD_L)
        {
            List<cmlTFNTCrdPmtHDTmp_L> aoCardPmtHD_L= new List<cmlTFNTCrdPmtHDTmp_L>();
            try
            {
                // One header document can yield several rows here, differing only in FNLngID.
                aoCardPmtHD_L = paoCardPmtHD_L.Select(oItem => new cmlTFNTCrdPmtHDTmp_L()
                {
                    FTBchCode = oItem.rtBchCode,
                    FTPmhDocNo = oItem.rtPmhDocNo,
                    FNLngID = oItem.rnLngID,
                    FTPmhName = oItem.rtPmhName,
                    FTPmhNameSlip = oItem.rtPmhNameSlip,
                }).ToList();
            }
            catch (Exception oEx)
            {
                // The log entry is tagged C_PRCaListTFNTCardPmtHD_L rather than with this method's
                // own name, so search the log for that text.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListTFNTCardPmtHD_L : " + oEx.Message, true);
            }
            finally
            {
                paoCardPmtHD_L = null;
            }
            return aoCardPmtHD_L;
        }

        /// <summary>
        /// Data -> List
        /// </summary>
        /// <param name="paoCardPmtHDBch"></param>
        /// <returns></returns>
        private List<cmlTFNTCrdPmtHDBchTmp> C_PRCaListTFNTCardPmtHDBch(List<cmlResCardPmtHDBch> paoCardPmtHDBch)
        {
            List<cmlTFNTCrdPmtHDBchTmp> aoCardPmtHDBchTmp = new List<cmlTFNTCrdPmtHDBchTmp>();
            try
            {
                // Each row ties a promotion document to the branch, merchant, shop and agency
                // codes it is sent to, copied as received.
                aoCardPmtHDBchTmp = paoCardPmtHDBch.Select(oItem => new cmlTFNTCrdPmtHDBchTmp()
                {
                    FTBchCode = oItem.rtBchCode,
                    FTPmhBchTo = oItem.rtPmhBchTo,
                    FTPmhDocNo = oItem.rtPmhDocNo,
                    FTPmhMerTo = oItem.rtPmhMerTo,
                    FTPmhShpTo = oItem.rtPmhShpTo,
                    FTPmhStaType = oItem.rtPmhStaType,
                    FTPmhAgnTo = oItem.rtPmhAgnTo
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListTFNTCardPmtHDBch : " + oEx.Message, true);
            }
            finally
            {
                paoCardPmtHDBch = null;
            }
            return aoCardPmtHDBchTmp;
        }
        #endregion

        #region > Agency
        /// <summary>
        /// Returns false if any bulk copy or setup step fails; otherwise it returns whatever
        /// C_SETbDataQuery reports for the merge script. cVB.oVB_ConnDB must already be open,
        /// because BeginTransaction and SqlBulkCopy use it directly.
        /// </summary>
        public bool C_DWNbAgency(cmlResItemOfcmlResAgnDwn poAgency)
        {
            var oSql = new StringBuilder();

            var oDatabase = new cDatabase();
            SqlTransaction oTransection = null;
            try
            {
                // Each call pairs a live table with its tmp table; all bulk copies below write
                // only to these tmp names.
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMAgency", "TCNMAgencyTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMAgency_L", "TCNMAgencyTmp_L");
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMAgencySpc", "TCNMAgencySpcTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TCNMImgObj", "TCNMImgObjTmp");

                // All four bulk copies share this transaction, so a failure in a later copy also
                // discards rows already written by earlier ones.
                oTransection = cVB.oVB_ConnDB.BeginTransaction();

                //------------- SQL Bulk : TCNMAgencyTmp -------------//
                var oSetATmp = C_PRCaListAgency(poAgency.roItem.raAgency);
                // The adapter exposes the model list as a data reader that SqlBulkCopy can stream;
                // its ColumnNames drive the column mappings.
                var oDaAgency = new cDataReaderAdapter<cmlTCNMAgencyTmp>(oSetATmp);
                using (SqlBulkCopy odbWHead = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransection))
                {
                    foreach (var oColumn in oDaAgency.ColumnNames)
                    {
                        // Maps each model property to a destination column of the same name; a
                        // property with no matching tmp column makes WriteToServer fail and takes
                        // the rollback path.
                        odbWHead.ColumnMappings.Add(oColumn, oColumn);
                    }
                    // Rows go in batches of 100; e.g. 250 agencies are sent as 100, 100 and 50,
                    // all within the same transaction.
                    odbWHead.BatchSize = 100;
                    odbWHead.DestinationTableName = "dbo.TCNMAgencyTmp";
                    try
                    {
                        odbWHead.WriteToServer(oDaAgency);
                    }
                    catch (Exception oEx)
                    {
                        // Rolls back everything written so far and returns false at once; later
                        // tables are not copied and the merge script never runs.
                        oTransection.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbAgency/TCNMAgencyTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                //------------- SQL Bulk : TCNMAgency_L -------------//
                var oSetATmp_L = C_PRCaListAgencyLng(poAgency.roItem.raAgencyLng);
                // Language rows are copied the same way into TCNMAgencyTmp_L.
                var oDaAgency_L = new cDataReaderAdapter<cmlTCNMAgencyTmp_L>(oSetATmp_L);
                using (SqlBulkCopy odbWHeadL = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransection))
                {
                    foreach (var oColumn in oDaAgency_L.ColumnNames)
                    {
                        odbWHeadL.ColumnMappings.Add(oColumn, oColumn);
                    }
                    odbWHeadL.BatchSize = 100;
                    odbWHeadL.DestinationTableName = "dbo.TCNMAgencyTmp_L";
                    try
                    {
                        odbWHeadL.WriteToServer(oDaAgency_L);
                    }
                    catch (Exception oEx)
                    {
                        oTransection.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbAgency/TCNMAgencyTmp_L : " + oEx.Message, true);
                        return false;
                    }
                }

                //------------- SQL Bulk : TCNMAgencySpc -------------//
                var oSetASpc = C_PRCaListAgencySpc(poAgency.roItem.raAgencySpc);
                // Per-agency tax settings are copied the same way into TCNMAgencySpcTmp.
                var oDaAgencySpc = new cDataReaderAdapter<cmlTCNMAgencySpcTmp>(oSetASpc);
                using (SqlBulkCopy odbAgencySpc = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransection))
                {
                    foreach (var oColumn in oDaAgencySpc.ColumnNames)
                    {
                        odbAgencySpc.ColumnMappings.Add(oColumn, oColumn);
                    }
                    odbAgencySpc.BatchSize = 100;
                    odbAgencySpc.DestinationTableName = "dbo.TCNMAgencySpcTmp";
                    try
                    {
                        odbAgencySpc.WriteToServer(oDaAgencySpc);
                    }
                    catch (Exception oEx)
                    {
                        oTransection.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbAgency/TCNMAgencySpcTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                //------------- SQL Bulk : TCNMImgObjTmp -------------//
                var oSetImage = C_PRCaListImageObject(poAgency.roItem.raImage);
                // Image rows from raImage go to TCNMImgObjTmp in the same transaction as the
                // agency tables.
                var oDaImage = new cDataReaderAdapter<cmlTCNMImgObjTmp>(oSetImage);
                using (SqlBulkCopy odbImage = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransection))
                {
                    foreach (var oColumn in oDaImage.ColumnNames)
                    {
                        odbImage.ColumnMappings.Add(oColumn, oColumn);
                    }
                    odbImage.BatchSize = 100;
                    odbImage.DestinationTableName = "dbo.TCNMImgObjTmp";
                    try
                    {
                        odbImage.WriteToServer(oDaImage);
                    }
                    catch (Exception oEx)
                    {
                        oTransection.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbAgency/TCNMImgObjTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                // Commit is reached only after all four copies succeed; at this point the tmp
                // tables hold this download and the live tables are still untouched.
                oTransection.Commit();
                oSql = new StringBuilder();
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMAgencyTmp WITH(NOLOCK) ");
                // Stores the newest FDLastUpdOn among the downloaded agencies in shared state; it
                // is read from the tmp table, so it reflects only this batch and not the live
                // table.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());
                oSql.Clear();
                // The merge is one server-side script with its own TRY and transaction, separate
                // from the committed bulk-copy transaction, so a failure inside it undoes all four
                // replacements together.
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                //---
                oSql.AppendLine();
                // Replace, not update: every live agency whose FTAgnCode appears in the tmp table
                // is deleted, then all tmp rows are inserted; FTBchCode plays no part in the
                // match.
                oSql.AppendLine("DELETE AD ");
                oSql.AppendLine("FROM TCNMAgency AD WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMAgencyTmp ADTmp WITH(NOLOCK) ON AD.FTAgnCode = ADTmp.FTAgnCode ");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMAgency");
                // SELECT * with no column list only works while TCNMAgencyTmp has the same
                // columns, in the same order, as TCNMAgency.
                oSql.AppendLine("SELECT * FROM TCNMAgencyTmp WITH(NOLOCK) ");

                //---
                oSql.AppendLine();
                oSql.AppendLine();
                // Deletes every language row of a matched agency, not only the languages in tmp;
                // e.g. live rows for languages 1 and 2 with only language 1 in tmp leave just
                // language 1 after the insert.
                oSql.AppendLine("DELETE ADL ");
                oSql.AppendLine("FROM TCNMAgency_L ADL WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMAgencyTmp_L ADLTmp WITH(NOLOCK) ON ADL.FTAgnCode = ADLTmp.FTAgnCode ");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMAgency_L");
                oSql.AppendLine("SELECT * FROM TCNMAgencyTmp_L WITH(NOLOCK) ");
                //---
                oSql.AppendLine();
                oSql.AppendLine();
                // Tax settings are replaced on FTAgnCode alone, so an agency with several live
                // rows keeps only what the tmp table holds for it.
                oSql.AppendLine("DELETE ADS ");
                oSql.AppendLine("FROM TCNMAgencySpc ADS WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMAgencySpcTmp ADSTmp WITH(NOLOCK) ON ADS.FTAgnCode = ADSTmp.FTAgnCode ");
                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMAgencySpc");
                oSql.AppendLine("SELECT * FROM TCNMAgencySpcTmp WITH(NOLOCK) ");

                oSql.AppendLine();
                oSql.AppendLine();
                // Images match on FTImgRefID and FTImgTable only, so every sequence of a matched
                // reference is removed; e.g. live images with FNImgSeq 1, 2 and 3 and a tmp row
                // with only seq 1 leave one image.
                oSql.AppendLine("DELETE IMG ");
                oSql.AppendLine("FROM TCNMImgObj IMG WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMImgObjTmp IMGT WITH(NOLOCK) ON IMG.FTImgRefID = IMGT.FTImgRefID");
                oSql.AppendLine("AND IMG.FTImgTable = IMGT.FTImgTable ");

                oSql.AppendLine();
                oSql.AppendLine("INSERT INTO TCNMImgObj");
                // Unlike the other inserts, this one names its columns and leaves FNImgID out, so
                // a value held in the tmp FNImgID column is not copied.
                oSql.AppendLine("(FTImgRefID,FNImgSeq,FTImgTable,FTImgKey,FTImgObj,FDLastUpdOn,FTLastUpdBy,FDCreateOn,FTCreateBy)");
                oSql.AppendLine("SELECT FTImgRefID,FNImgSeq,FTImgTable,FTImgKey,FTImgObj,FDLastUpdOn,FTLastUpdBy,FDCreateOn,FTCreateBy");
                oSql.AppendLine("FROM TCNMImgObjTmp WITH(NOLOCK)");
                //---
                oSql.AppendLine();
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                // Rolls back only if a transaction is still open, since the error may have come
                // before BEGIN TRANSACTION or after it ended.
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                // THROW re-raises the original error after the rollback, so the failure reaches
                // the code running the query instead of being swallowed by the CATCH block.
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");
                // Runs the whole script with the configured cVB.nVB_CmdTimeout; its result becomes
                // this method's return value.
                return oDatabase.C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                // Catches failures outside the bulk-copy blocks, such as a null roItem or an error
                // while preparing the tmp tables, and reports false.
                new cLog().C_WRTxLog("cSyncData", "C_DWNbAgency : " + oEx.Message, true);
                return false;
            }
            finally
            {

                oSql = null;
                oDatabase = null;
                poAgency = null;
                // Disposing a SqlTransaction that was neither committed nor rolled back rolls it
                // back, which covers an exception after BeginTransaction that skipped both paths.
                if (oTransection != null) oTransection.Dispose();
            }
        }

        /// <summary>
        /// Data -> List
        /// </summary>
        /// <param name="paoAgency"></param>
        /// <returns></returns>
        private List<cmlTCNMAgencyTmp> C_PRCaListAgency(List<cmlResInfoAgency> paoAgency)
        {
            List<cmlTCNMAgencyTmp> aoAgencyTmp = new List<cmlTCNMAgencyTmp>();
            try
            {
                // FDLastUpdOn mapped here is the value the MAX query in C_DWNbAgency reads back
                // after the bulk copy.
                aoAgencyTmp = paoAgency.Select(oItem => new cmlTCNMAgencyTmp()
                {
                    FTBchCode = oItem.rtBchCode,
                    FTAgnCode = oItem.rtAgnCode,
                    FTPplCode = oItem.rtPplCode,
                    FTAgnKeyAPI = oItem.rtAgnKeyAPI,
                    FTAgnPwd = oItem.rtAgnPwd,
                    FTAgnEmail = oItem.rtAgnEmail,
                    FTAgnTel = oItem.rtAgnTel,
                    FTAgnFax = oItem.rtAgnFax,
                    FTAgnMo = oItem.rtAgnMo,
                    FTAgnStaApv = oItem.rtAgnStaApv,
                    FTAgnStaActive = oItem.rtAgnStaActive,
                    FTAtyCode = oItem.rtAtyCode,
                    FTAggCode = oItem.rtAggCode,
                    FTAgnRefCode = oItem.rtAgnRefCode,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTChnCode = oItem.rtChnCode,
                    FTCtyCode = oItem.rtCtyCode,
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListAgency : " + oEx.Message, true);
            }
            finally
            {
                paoAgency = null;
            }
            return aoAgencyTmp;
        }

        /// <summary>
        /// Data -> List
        /// </summary>
        /// <param name="paoAgencyLng"></param>
        /// <returns></returns>
        private List<cmlTCNMAgencyTmp_L> C_PRCaListAgencyLng(List<cmlResInfoAgencyLng> paoAgencyLng)
        {
            List<cmlTCNMAgencyTmp_L> aoAgencyTmp_L = new List<cmlTCNMAgencyTmp_L>();
            try
            {
                // One row per agency and language; FNLngID, together with FTAgnCode, tells the
                // rows apart.
                aoAgencyTmp_L = paoAgencyLng.Select(oItem => new cmlTCNMAgencyTmp_L()
                {
                    FTAgnCode = oItem.rtAgnCode,
                    FNLngID = oItem.rnLngID,
                    FTAgnName = oItem.rtAgnName,
                    FTAgnRmk = oItem.rtAgnRmk,
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListAgencyLng : " + oEx.Message, true);
            }
            finally
            {
                paoAgencyLng = null;
            }
            return aoAgencyTmp_L;
        }

        /// <summary>
        /// Data -> List
        /// </summary>
        /// <param name="paoAgencySpc"></param>
        /// <returns></returns>
        private List<cmlTCNMAgencySpcTmp> C_PRCaListAgencySpc(List<cmlResInfoAgencySpc> paoAgencySpc)
        {
            List<cmlTCNMAgencySpcTmp> aoAgencySpcTmp = new List<cmlTCNMAgencySpcTmp>();
            try
            {
                // Carries FTCmpVatInOrEx, FTRteCode and FTVatCode per agency code exactly as
                // received.
                aoAgencySpcTmp = paoAgencySpc.Select(oItem => new cmlTCNMAgencySpcTmp()
                {
                    FTAgnCode = oItem.rtAgnCode,
                    FTCmpVatInOrEx = oItem.rtCmpVatInOrEx,
                    FTRteCode = oItem.rtRteCode,
                    FTVatCode = oItem.rtVatCode
                }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListAgencySpc : " + oEx.Message, true);
            }
            finally
            {
                paoAgencySpc = null;
            }
            return aoAgencySpcTmp;
        }
        #endregion

        /// <summary>
        /// Data -> List
        /// </summary>
        /// <param name="paoImgObj"></param>
        /// <returns></returns>
        private List<cmlTCNMImgObjTmp> C_PRCaListImgObj(List<cmlResInfoImgObj> paoImgObj)
        {
            List<cmlTCNMImgObjTmp> aoDataFormat = new List<cmlTCNMImgObjTmp>();
            try
            {
                // FTImgObj becomes an empty string when rtImgObj is null or empty; otherwise the
                // whole response item is passed to cSP().SP_PRCtBase64ImageObj and its string
                // result is stored, so that helper runs once for each image with content.
                aoDataFormat = paoImgObj.Select(oItem => new cmlTCNMImgObjTmp()
                {
                    FNImgID = oItem.rnImgID,
                    FTImgRefID = oItem.rtImgRefID,
                    FNImgSeq = oItem.rnImgSeq,
                    FTImgTable = oItem.rtImgTable,
                    FTImgKey = oItem.rtImgKey,
                    FTImgObj = string.IsNullOrEmpty(oItem.rtImgObj)?"" : new cSP().SP_PRCtBase64ImageObj(oItem),
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FDCreateOn = oItem.rdCreateOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FTCreateBy = oItem.rtCreateBy,

                }).ToList();
            }
            catch (Exception oEx)
            {
                // A failure in the helper for any one image drops the whole list, since the error
                // ends the projection and the empty list is returned.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListImgObj : " + oEx.Message, true);
            }
            finally
            {
                paoImgObj = null;
            }
            return aoDataFormat;
        }

    }
}
