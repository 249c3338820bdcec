/*
 * Turns web service response lists for products, product names, barcodes, pack sizes, images,
 * branch-specific products, product sets and rental terms into temp-table row objects, and loads
 * the rental rows into the database. Each C_PRCaList method copies the response items field for
 * field with a LINQ projection; on an exception it logs and returns an empty list. C_DWNbRental
 * makes sure TCNMPdtRentalTmp exists and is empty, bulk-copies the converted rental rows into it
 * inside a transaction on the shared connection cVB.oVB_ConnDB, and records the newest FDLastUpdOn
 * in cVB.dVB_MaxDateDwn. It then replaces the matching rows of TCNMPdtRental from the temp table,
 * so the temp must be filled and committed before that last query runs.
 */
#pragma warning disable CS8079
#region Using Corrections.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using TeldeVan.Models.Webservice.Respond.Product;
using TeldeVan.Models.Webservice.Respond;
using TeldeVan.Models.Webservice.Respond.Base;
using TeldeVan.Models.Webservice.Respond.ProductRental;
using TeldeVan.Models.DatabaseTmp;

#endregion
namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        #region Python Product
        /// <summary>
        /// Builds one cmlTCNMPdtTmp per response item, in the same order, with no validation or
        /// conversion. A null list or a null element throws inside the projection, and the catch
        /// then returns the empty list created above.
        /// </summary>
        private List<cmlTCNMPdtTmp> C_PRCaListProduct(List<cmlResInfoPdt> paoResPdt)
        {
            // Starts as an empty list so a failed projection still returns a usable, non-null
            // result.
            List<cmlTCNMPdtTmp> raoPdt = new List<cmlTCNMPdtTmp>();
            try
            {
                // The result is assigned only after ToList finishes, so a failure on any item
                // gives an empty list rather than a partial one.
                raoPdt = paoResPdt.Select(oItem => new cmlTCNMPdtTmp
                {
                    FTPdtCode = oItem.rtPdtCode,
                    FTPdtStkControl = oItem.rtPdtStkControl,
                    FTPdtGrpControl = oItem.rtPdtGrpControl,
                    FTPdtForSystem = oItem.rtPdtForSystem,
                    FCPdtQtyOrdBuy = oItem.rcPdtQtyOrdBuy,
                    FCPdtCostDef = oItem.rcPdtCostDef,
                    FCPdtCostOth = oItem.rcPdtCostOth,
                    FCPdtCostStd = oItem.rcPdtCostStd,
                    FCPdtMin = oItem.rcPdtMin,
                    FCPdtMax = oItem.rcPdtMax,
                    FTPdtPoint = oItem.rtPdtPoint,
                    FCPdtPointTime = oItem.rcPdtPointTime,
                    FTPdtType = oItem.rtPdtType,
                    FTPdtSaleType = oItem.rtPdtSaleType,
                    FTPdtSetOrSN = oItem.rtPdtSetOrSN,
                    FTPdtStaSetPri = oItem.rtPdtStaSetPri,
                    FTPdtStaSetShwDT = oItem.rtPdtStaSetShwDT,
                    FTPdtStaAlwDis = oItem.rtPdtStaAlwDis,
                    FTPdtStaAlwReturn = oItem.rtPdtStaAlwReturn,
                    FTPdtStaVatBuy = oItem.rtPdtStaVatBuy,
                    FTPdtStaVat = oItem.rtPdtStaVat,
                    FTPdtStaActive = oItem.rtPdtStaActive,
                    FTPdtStaAlwReCalOpt = oItem.rtPdtStaAlwReCalOpt,
                    FTPdtStaCsm = oItem.rtPdtStaCsm,
                    FTTcgCode = oItem.rtTcgCode,
                    FTPgpChain = oItem.rtPgpChain,
                    FTPtyCode = oItem.rtPtyCode,
                    FTPbnCode = oItem.rtPbnCode,
                    FTPmoCode = oItem.rtPmoCode,
                    FTVatCode = oItem.rtVatCode,
                    FTEvhCode = oItem.rtEvhCode,
                    FDPdtSaleStart = oItem.rdPdtSaleStart,
                    FDPdtSaleStop = oItem.rdPdtSaleStop,
                    FTPdtCtrlRole = oItem.rtPdtCtrlRole,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy
                }).ToList();
            }
            catch (Exception ex)
            {
                // Errors are logged, not rethrown, so callers cannot tell a failure from an empty
                // response except by the log.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListProduct : " + ex.Message, true);
            }
            finally
            {
                // Clearing the parameter only drops this method's reference; the caller's list is
                // untouched.
                paoResPdt = null;
            }
            return raoPdt;
        }

        /// <summary>
        /// Copies product language rows one for one; several rows for the same FTPdtCode with
        /// different FNLngID values pass through as separate rows, and duplicates are not removed.
        /// </summary>
        private List<cmlTCNMPdtTmp_L> C_PRCaListProductLng(List<cmlResInfoPdtLng> paoResPdtLng)
        {
            List<cmlTCNMPdtTmp_L> raoPdtLng = new List<cmlTCNMPdtTmp_L>();
            try
            {
                // A null list or null element ends in the catch, leaving raoPdtLng empty.
                raoPdtLng = paoResPdtLng.Select(oItem => new cmlTCNMPdtTmp_L
                {
                    FNLngID = oItem.rnLngID,
                    FTPdtCode = oItem.rtPdtCode,
                    FTPdtName = oItem.rtPdtName,
                    FTPdtNameABB = oItem.rtPdtNameABB,
                    FTPdtNameOth = oItem.rtPdtNameOth,
                    FTPdtRmk = oItem.rtPdtRmk
                }).ToList();
            }
            catch (Exception p_oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListProductLng : " + p_oEx.Message, true);
            }
            finally
            {
                paoResPdtLng = null;
            }
            return raoPdtLng;
        }

        /// <summary>
        /// Copies barcode rows one for one, keeping their FNPldSeq and FNBarRefSeq values exactly
        /// as received.
        /// </summary>
        private List<cmlTCNMPdtBarTmp> C_PRCaListProductBar(List<cmlResInfoPdtBar> paoResPdt)
        {
            List<cmlTCNMPdtBarTmp> raoPdt = new List<cmlTCNMPdtBarTmp>();
            try
            {
                // Every listed field is copied as it stands; no barcode is checked or trimmed.
                raoPdt = paoResPdt.Select(oItem => new cmlTCNMPdtBarTmp
                {
                    FNPldSeq = oItem.rnPldSeq,
                    FTBarCode = oItem.rtBarCode,
                    FNBarRefSeq = oItem.rnBarRefSeq,
                    FTFhnRefCode = oItem.rtFhnRefCode,
                    FTBarStaAlwSale = oItem.rtBarStaAlwSale,
                    FTBarStaByGen = oItem.rtBarStaByGen,
                    FTBarStaUse = oItem.rtBarStaUse,
                    FTPdtCode = oItem.rtPdtCode,
                    FTPlcCode = oItem.rtPlcCode,
                    FTPunCode = oItem.rtPunCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListProductBar : " + ex.Message, true);
            }
            finally
            {
                paoResPdt = null;
            }
            return raoPdt;
        }
        
        /// <summary>
        /// Copies pack size rows, including the three prices and the unit factor, without
        /// recalculating any of them.
        /// </summary>
        private List<cmlTCNMPdtPackSizeTmp> C_PRCaListProductPackSize(List<cmlResInfoPdtPackSize> paoResPdt)
        {
            List<cmlTCNMPdtPackSizeTmp> raoPdtPackSize = new List<cmlTCNMPdtPackSizeTmp>();
            try
            {
                // As in the other converters, a failure on any row discards the whole projection
                // and returns the empty list.
                raoPdtPackSize = paoResPdt.Select(oItem => new cmlTCNMPdtPackSizeTmp
                {

                    FCPdtPriceNET = oItem.rcPdtPriceNET,
                    FCPdtPriceRET = oItem.rcPdtPriceRET,
                    FCPdtPriceWHS = oItem.rcPdtPriceWHS,
                    FCPdtUnitFact = oItem.rcPdtUnitFact,
                    FCPdtWeight = oItem.rcPdtWeight,

                    FTClrCode = oItem.rtClrCode,
                    FTPdtCode = oItem.rtPdtCode,
                    FTPdtGrade = oItem.rtPdtGrade,
                    FTPdtPkgDim = oItem.rtPdtPkgDim,
                    FTPdtStaAlwPick = oItem.rtPdtStaAlwPick,
                    FTPdtStaAlwPoHQ = oItem.rtPdtStaAlwPoHQ,
                    FTPdtStaAlwBuy = oItem.rtPdtStaAlwBuy,
                    FTPdtStaAlwSale = oItem.rtPdtStaAlwSale,
                    FTPdtStaAlwRet = oItem.rtPdtStaAlwRet,
                    FTPdtUnitDim = oItem.rtPdtUnitDim,
                    FTPszCode = oItem.rtPszCode,
                    FTPunCode = oItem.rtPunCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListProductPackSize : " + ex.Message, true);
            }
            finally
            {
                paoResPdt = null;
            }
            return raoPdtPackSize;
        }
        
        /// <summary>
        /// Copies image rows; FTImgObj is not the raw rtImgObj but the value returned by
        /// cSP().SP_PRCtBase64ToImagePath for the whole item.
        /// </summary>
        private List<cmlTCNMImgPdtTmp> C_PRCaListImagePdt(List<cmlResInfoImgPdt> paoResImgPdt)
        {
            List<cmlTCNMImgPdtTmp> raoImgPdt = new List<cmlTCNMImgPdtTmp>();
            try
            {
                // When rtImgObj is null or empty the call is skipped and FTImgObj is "", so only
                // items carrying data reach cSP; a new cSP is created per item, and if that call
                // throws, the whole list is dropped.
                raoImgPdt = paoResImgPdt.Select(oItem => new cmlTCNMImgPdtTmp
                {
                    FNImgID = oItem.rnImgID,
                    FTImgRefID = oItem.rtImgRefID,
                    FNImgSeq = oItem.rnImgSeq,
                    FTImgTable = oItem.rtImgTable,
                    FTImgKey = oItem.rtImgKey,
                    FTImgObj = string.IsNullOrEmpty(oItem.rtImgObj) ? "" : new cSP().SP_PRCtBase64ToImagePath(oItem),
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListImagePdt : " + ex.Message, true);
            }
            finally
            {
                paoResImgPdt = null;
            }
            return raoImgPdt;
        }

        /// <summary>
        /// Copies branch-specific product rows; only these nine fields are carried over and no
        /// create or update audit columns are set.
        /// </summary>
        private List<cmlTCNMPdtSpcBchTmp> C_PRCaListPdtSpcBch(List<cmlResTCNMPdtSpcBch> paoResPdt)
        {
            List<cmlTCNMPdtSpcBchTmp> raoPdtPackSize = new List<cmlTCNMPdtSpcBchTmp>();
            try
            {
                // A null list or element sends control to the catch, returning the empty list.
                raoPdtPackSize = paoResPdt.Select(oItem => new cmlTCNMPdtSpcBchTmp
                {
                    FTPdtCode = oItem.rtPdtCode,
                    FTAgnCode = oItem.rtAgnCode,
                    FTBchCode = oItem.rtBchCode,
                    FTMerCode = oItem.rtMerCode,
                    FTMgpCode = oItem.rtMgpCode,
                    FCPdtMin = oItem.rcPdtMin,
                    FTShpCode = oItem.rtShpCode,
                    FTPdtRmk = oItem.rtPdtRmk,
                    FTPahDocNo = oItem.rtPahDocNo
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtSpcBch : " + ex.Message, true);
            }
            finally
            {
                paoResPdt = null;
            }
            return raoPdtPackSize;
        }
        
        /// <summary>
        /// Copies product set rows, keeping each FTPdtCode and FTPdtCodeSet pair and its quantity
        /// and factor as received.
        /// </summary>
        private List<cmlTCNTPdtSetTmp> C_PRCaListPdtSet(List<cmlResInfoPdtSet> paoResPdtSet)
        {
            List<cmlTCNTPdtSetTmp> raoPdtSet = new List<cmlTCNTPdtSetTmp>();

            try
            {
                // Failure on any row leaves raoPdtSet as the empty list.
                raoPdtSet = paoResPdtSet.Select(oItem => new cmlTCNTPdtSetTmp
                {
                    FTPdtCode = oItem.rtPdtCode,
                    FTPdtCodeSet = oItem.rtPdtCodeSet,
                    FCPstQty = oItem.rcPstQty,
                    FTPunCode = oItem.rtPunCode,
                    FCXsdFactor = oItem.rcXsdFactor,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy,
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtSet : " + ex.Message, true);
            }
            finally
            {
                paoResPdtSet = null;
            }

            return raoPdtSet;
        }
        #endregion
        #region Python Rental
        /// <summary>
        /// Returns the result of the final merge query, or false when the bulk copy or any earlier
        /// step throws. Needs cVB.oVB_ConnDB to be open, since the transaction and bulk copy both
        /// use it directly; a null poRental or roItem throws here and ends in the outer catch.
        /// </summary>
        private Boolean C_DWNbRental(cmlResItem<cmlResPdtRentalDwn> poRental)
        {
            StringBuilder oSql;
            // Null until BeginTransaction succeeds, so the finally block disposes it only when one
            // was started.
            SqlTransaction oTransaction = null;
            cDataReaderAdapter<cmlTCNMPdtRentalTmp> oDataReader;
            try
            {
                #region Table Crate

                // The setup script runs first and outside the transaction, so the temp table
                // exists before the bulk copy targets it.
                oSql = new StringBuilder();

                //สร้าง Table .tmp
                oSql.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtRentalTmp'))");
                oSql.AppendLine("   BEGIN");
                // SELECT TOP 0 INTO copies the column layout of TCNMPdtRental with no rows.
                oSql.AppendLine("       SELECT TOP 0 * INTO TCNMPdtRentalTmp FROM TCNMPdtRental with(nolock)");
                oSql.AppendLine("   END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("   BEGIN");
                // Only the column counts are compared; when TCNMPdtRental gains or loses columns
                // the temp is dropped and rebuilt from it.
                oSql.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtRentalTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtRental' ),0) ");
                oSql.AppendLine("       BEGIN");
                oSql.AppendLine("           DROP TABLE TCNMPdtRentalTmp");
                oSql.AppendLine("           SELECT TOP 0 * INTO TCNMPdtRentalTmp FROM TCNMPdtRental with(nolock)");
                oSql.AppendLine("       END");
                oSql.AppendLine("   END");
                // Truncating on every call leaves only this download's rows in the temp, which the
                // later merge treats as the full set of new data.
                oSql.AppendLine("TRUNCATE TABLE TCNMPdtRentalTmp");
                oSql.AppendLine("");
                new cDatabase().C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                #endregion

                // On a conversion failure this list is empty, so nothing is copied and the merge
                // finds no rows to replace.
                List<cmlTCNMPdtRentalTmp> laPdtTmp = C_PRCaListPdtRental(poRental.roItem.raPdtRental);
                // The transaction starts after conversion so that only the bulk copy runs inside
                // it.
                oTransaction = cVB.oVB_ConnDB.BeginTransaction();

                // The adapter exposes the list to SqlBulkCopy as a reader and supplies the column
                // names used for the mappings.
                oDataReader = new cDataReaderAdapter<cmlTCNMPdtRentalTmp>(laPdtTmp);

                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTransaction))
                {
                    //ใช้ ColumnMappings เพื่อ bulk insert เฉพาะ column ที่ตรงกับ Server
                    foreach (var tColumn in oDataReader.ColumnNames)
                    {
                        // SqlBulkCopy maps by ordinal by default; mapping each name to itself
                        // makes property order irrelevant, while a name not present in the table
                        // makes WriteToServer fail.
                        oBulkCopy.ColumnMappings.Add(tColumn, tColumn);
                    }

                    // Rows go to the server in groups of 100, e.g. 250 rows in three batches, all
                    // inside the one transaction, so a rollback removes every batch.
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TCNMPdtRentalTmp";
                    try
                    {
                        // Any failure while sending rows lands in the inner catch below, not the
                        // outer one.
                        oBulkCopy.WriteToServer(oDataReader);
                    }
                    catch (Exception ex)
                    {
                        // Rolls back all batches so the temp stays empty, then returns false; the
                        // finally block still disposes the transaction.
                        oTransaction.Rollback();
                        new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtRental : " + ex.Message, true);
                        return false;
                    }
                }

                // Committing makes the copied rows visible to the following queries, which are run
                // through new cDatabase objects.
                oTransaction.Commit();

                // Update DateTime 
                oSql = new StringBuilder();
                oSql.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMPdtRentalTmp WITH(NOLOCK) ");
                // Stores the newest FDLastUpdOn among the rows just downloaded in the shared
                // cVB.dVB_MaxDateDwn, overwriting any earlier value.
                cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(oSql.ToString());


                
                oSql = new StringBuilder();
                // Deletes every TCNMPdtRental row whose FTPdtCode appears in the temp, then
                // inserts all temp rows; products absent from the download stay as they were.
                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");
                oSql.AppendLine("DELETE RNT ");
                oSql.AppendLine("FROM TCNMPdtRental RNT WITH(ROWLOCK)");
                oSql.AppendLine("INNER JOIN TCNMPdtRentalTmp RNTT WITH(NOLOCK) ON RNT.FTPdtCode = RNTT.FTPdtCode");
                oSql.AppendLine("");
                oSql.AppendLine("INSERT INTO TCNMPdtRental");
                // SELECT * depends on the temp having the same column order as TCNMPdtRental,
                // which the SELECT INTO above gives it.
                oSql.AppendLine("SELECT * FROM TCNMPdtRentalTmp WITH(NOLOCK) ");
                oSql.AppendLine("");
                oSql.AppendLine("");
                oSql.AppendLine("COMMIT TRANSACTION");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                // Rolls back the delete and insert together if either fails, then THROW passes the
                // error on to the caller.
                oSql.AppendLine("   IF(@@TRANCOUNT > 0)");
                oSql.AppendLine("       ROLLBACK TRAN;");
                oSql.AppendLine("   THROW;");
                oSql.AppendLine("END CATCH");
                
                // The method's result is whatever C_SETbDataQuery reports for the merge.
                return new cDatabase().C_SETbDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_DWNbPdtRental : " + ex.Message, true);
                return false;
            }
            finally
            {
                // Disposes the transaction whether it was committed or rolled back; the
                // assignments after it only clear local references.
                if (oTransaction != null) oTransaction.Dispose();
                poRental = null;
                oSql = null;
                oTransaction = null;
                oDataReader = null;
            }
        }

        /// <summary>
        /// Copies rental rows one for one, keeping deposit, fee, rent and available quantity values
        /// as received.
        /// </summary>
        private List<cmlTCNMPdtRentalTmp> C_PRCaListPdtRental(List<cmlResInfoPdtRental> paoResPdtRental)
        {
            List<cmlTCNMPdtRentalTmp> raoPdtRental = new List<cmlTCNMPdtRentalTmp>();
            try
            {
                // A null list or element sends control to the catch, so C_DWNbRental then
                // bulk-copies an empty list.
                raoPdtRental = paoResPdtRental.Select(oItem => new cmlTCNMPdtRentalTmp
                {
                    FCPdtDeposit = oItem.rcPdtDeposit,
                    FCPdtFee = oItem.rcPdtFee,
                    FCPdtQtyAvai = oItem.rcPdtQtyAvai,
                    FCPdtRent = oItem.rcPdtRent,
                    FCPdtRentTimeQty = oItem.rcPdtRentTimeQty,
                    FTPdtCode = oItem.rtPdtCode,
                    FTPdtRentType = oItem.rtPdtRentType,
                    FTPdtStaReqRet = oItem.rtPdtStaReqRet,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy
                }).ToList();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtRental : " + ex.Message, true);
            }
            finally
            {
                paoResPdtRental = null;
            }
            return raoPdtRental;
        }
        #endregion
    }
}
