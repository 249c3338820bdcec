/*
 * Downloads redeem-point data from a web-service response into seven local SQL Server tables in
 * two phases. First, each response list is turned into staging-row objects by one of the
 * C_PRCaList* converters and bulk-copied into its matching Tmp table, all inside one client
 * transaction on cVB.oVB_ConnDB. After that commit, a single T-SQL batch replaces the matching
 * rows in the live tables from the Tmp tables. When that batch reports success, the newest
 * FDLastUpdOn in TARTRedeemHDTmp is stored in cVB.dVB_MaxDateDwn. The converters must run before
 * their bulk copy, and the live replace must run after the staging commit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.RedeemPoint;

namespace TeldeVan.Class {
	public partial class cSyncData {
		/// <summary>
		/// Returns true only when all seven staging copies commit and the live-table script reports
		/// success. A failed bulk copy rolls back oTrans and returns false. Any other exception is
		/// logged by the outer catch and returns false.
		/// </summary>
		private bool C_DWNboRedeem(cmlResItemOfcmlResRedeemPointDwn poRedeem) {
			StringBuilder loStr;
			cDatabase loDB;
			// Starts as null so that the finally block disposes only a transaction that
			// BeginTransaction actually created.
			SqlTransaction oTrans = null;

			try {
				loStr = new StringBuilder();
				// loDB is used only for the final live-table script. The preparation calls and the
				// MAX query each use their own cDatabase instance.
				loDB = new cDatabase();

				/*=========== Create DatabaseTmp =============*/
				new cDatabase().C_PRCxCreateDatabaseTmp("TARTRedeemHD", "TARTRedeemHDTmp");
				// Each call pairs a live table with the Tmp table that a bulk-copy block below
				// fills. All seven calls run before BeginTransaction, so they are not part of
				// oTrans.
				new cDatabase().C_PRCxCreateDatabaseTmp("TARTRedeemHD_L", "TARTRedeemHDTmp_L");
				new cDatabase().C_PRCxCreateDatabaseTmp("TARTRedeemHDBch", "TARTRedeemHDBchTmp");
				new cDatabase().C_PRCxCreateDatabaseTmp("TARTRedeemHDCstPri", "TARTRedeemHDCstPriTmp");
				new cDatabase().C_PRCxCreateDatabaseTmp("TARTRedeemDT", "TARTRedeemDTTmp");
				new cDatabase().C_PRCxCreateDatabaseTmp("TARTRedeemCD", "TARTRedeemCDTmp");
				new cDatabase().C_PRCxCreateDatabaseTmp("TARTRedeemHDCstLev", "TARTRedeemHDCstLevTmp");
				/*=========== End Create DatabaseTmp =============*/

				oTrans = cVB.oVB_ConnDB.BeginTransaction();

				/*RedeemHD Copy To Tmp*/
				var loDataRedeemHD = new cDataReaderAdapter<cmlTARTRedeemHDTmp>(C_PRCaListRedeemHD(poRedeem.roItem.raRedeemHD));
				// The bulk copy is enlisted in oTrans, so cVB.oVB_ConnDB must be open and must
				// not already have a transaction running.
				using (var loBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTrans)) {
					// Maps every source column to the destination column with the same name. So
					// each property name the adapter exposes must exist as a column in the Tmp
					// table, or WriteToServer fails and the rollback below runs.
					foreach (var loMap in loDataRedeemHD.ColumnNames) loBulk.ColumnMappings.Add(loMap, loMap);
					// Rows go to the server 100 at a time. For example, 250 rows are sent as
					// batches of 100, 100 and 50. All batches stay inside oTrans, so none is
					// committed until the Commit after the seventh block.
					loBulk.BatchSize = 100;
					loBulk.DestinationTableName = "dbo.TARTRedeemHDTmp";
					try {
						// The adapter supplies the converted rows as the reader. If the converter
						// returned an empty list, no rows are written and the method goes on to
						// the next table.
						loBulk.WriteToServer(loDataRedeemHD);
					}catch (Exception ex) {
						// Any bulk-copy failure rolls back every staging insert made so far on
						// oTrans and returns without touching the live tables. The other six
						// blocks follow the same rule.
						oTrans.Rollback();
						new cLog().C_WRTxLog("cSyncData", "C_DWNboRedeem : " + ex.Message, true);
						return false;
					}
				}
				/*RedeemHD Copy To Tmp*/

				/*RedeemHD Language Copy To Tmp*/
				var loDataRedeemHDLng = new cDataReaderAdapter<cmlTARTRedeemHDTmp_L>(C_PRCaListRedeemHDLng(poRedeem.roItem.raRedeemHDLng));
				// Same pattern as the header block, filling the language staging table. A failure
				// here also undoes the header rows already copied on oTrans.
				using (var loBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTrans)) {
					foreach (var loMap in loDataRedeemHDLng.ColumnNames) loBulk.ColumnMappings.Add(loMap, loMap);
					loBulk.BatchSize = 100;
					loBulk.DestinationTableName = "dbo.TARTRedeemHDTmp_L";
					try {
						loBulk.WriteToServer(loDataRedeemHDLng);
					}catch (Exception ex) {
						oTrans.Rollback();
						new cLog().C_WRTxLog("cSyncData", "C_DWNboRedeem : " + ex.Message, true);
						return false;
					}
				}
				/*RedeemHD Language Copy To Tmp*/

				/*RedeemHD Branch Copy To Tmp*/
				var loDataRedeemHDBch = new cDataReaderAdapter<cmlTARTRedeemHDBchTmp>(C_PRCaListRedeemHDBch(poRedeem.roItem.raRedeemHDBch));
				// Same pattern for the branch staging table. Its rows are later matched on six key
				// columns, not two.
				using (var loBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTrans)) {
					foreach (var loMap in loDataRedeemHDBch.ColumnNames) loBulk.ColumnMappings.Add(loMap, loMap);
					loBulk.BatchSize = 100;
					loBulk.DestinationTableName = "dbo.TARTRedeemHDBchTmp";
					try {
						loBulk.WriteToServer(loDataRedeemHDBch);
					}catch (Exception ex) {
						oTrans.Rollback();
						new cLog().C_WRTxLog("cSyncData", "C_DWNboRedeem : " + ex.Message, true);
						return false;
					}
				}
				/*RedeemHD Branch Copy To Tmp*/

				/*RedeemHD Customer Price Copy To Tmp*/
				var loDataRedeemHDCstPri = new cDataReaderAdapter<cmlTARTRedeemHDCstPriTmp>(C_PRCaListRedeemHDCstPri(poRedeem.roItem.raRedeemHDCstPri));
				// Same pattern for the customer-price staging table.
				using (var loBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTrans)) {
					foreach (var loMap in loDataRedeemHDCstPri.ColumnNames) loBulk.ColumnMappings.Add(loMap, loMap);
					loBulk.BatchSize = 100;
					loBulk.DestinationTableName = "dbo.TARTRedeemHDCstPriTmp";
					try {
						loBulk.WriteToServer(loDataRedeemHDCstPri);
					}catch (Exception ex) {
						oTrans.Rollback();
						new cLog().C_WRTxLog("cSyncData", "C_DWNboRedeem : " + ex.Message, true);
						return false;
					}
				}
				/*RedeemHD Customer Price Copy To Tmp*/

				/*RedeemHD Detail Copy To Tmp*/
				var loDataRedeemDT = new cDataReaderAdapter<cmlTARTRedeemDTTmp>(C_PRCaListRedeemDT(poRedeem.roItem.raRedeemDT));
				// Same pattern for the detail staging table. Its rows are keyed per document by
				// FNRddSeq.
				using (var loBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTrans)) {
					foreach (var loMap in loDataRedeemDT.ColumnNames) loBulk.ColumnMappings.Add(loMap, loMap);
					loBulk.BatchSize = 100;
					loBulk.DestinationTableName = "dbo.TARTRedeemDTTmp";
					try {
						loBulk.WriteToServer(loDataRedeemDT);
					}catch (Exception ex) {
						oTrans.Rollback();
						new cLog().C_WRTxLog("cSyncData", "C_DWNboRedeem : " + ex.Message, true);
						return false;
					}
				}
				/*RedeemHD Detail Copy To Tmp*/

				/*RedeemCoupon Copy To Tmp*/
				var loDataRedeemCD = new cDataReaderAdapter<cmlTARTRedeemCDTmp>(C_PRCaListRedeemCD(poRedeem.roItem.raRedeemCD));
				// Same pattern for the coupon staging table. Its rows are keyed per document by
				// FNRdcSeq.
				using (var loBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTrans)) {
					foreach (var loMap in loDataRedeemCD.ColumnNames) loBulk.ColumnMappings.Add(loMap, loMap);
					loBulk.BatchSize = 100;
					loBulk.DestinationTableName = "dbo.TARTRedeemCDTmp";
					try {
						loBulk.WriteToServer(loDataRedeemCD);
					}catch (Exception ex) {
						oTrans.Rollback();
						new cLog().C_WRTxLog("cSyncData", "C_DWNboRedeem : " + ex.Message, true);
						return false;
					}
				}
				/*RedeemCoupon Copy To Tmp*/

				/*RedeemHD Customer Level Copy To Tmp*/
				var loDataRedeemHDDCstLevTmp = new cDataReaderAdapter<cmlTARTRedeemHDCstLevTmp>(C_PRCaListRedeemHDCstLev(poRedeem.roItem.raRedeemHDCstLev));
				// Same pattern for the customer-level staging table. This is the only block whose
				// log message also names the table.
				using (var loBulk = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTrans)) {
					foreach (var loMap in loDataRedeemHDDCstLevTmp.ColumnNames) loBulk.ColumnMappings.Add(loMap, loMap);
					loBulk.BatchSize = 100;
					loBulk.DestinationTableName = "dbo.TARTRedeemHDCstLevTmp";
					try {
						loBulk.WriteToServer(loDataRedeemHDDCstLevTmp);
					}catch (Exception ex) {
						oTrans.Rollback();
						// The message carries the table name, so this failure can be told apart
						// from the other six in the log.
						new cLog().C_WRTxLog("cSyncData", "C_DWNboRedeem/TARTRedeemHDCstLevTmp : " +ex.Message, true);
						return false;
					}
				}
				/*RedeemHD Customer Level Copy To Tmp*/

				oTrans.Commit();


				/*Last Update Down*/
				loStr = new StringBuilder();
				// Reads the newest FDLastUpdOn only after oTrans is committed, because this query
				// goes through cDatabase rather than the transaction. If it ran before the commit,
				// it could miss the staged rows. With an empty download, MAX returns NULL.
				loStr.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TARTRedeemHDTmp WITH(NOLOCK) ");
				// The download time is stored only after the live-table replace below succeeds, so
				// a later sync that starts from cVB.dVB_MaxDateDwn does not skip these rows.
				var dMaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loStr.ToString());

				// Reuses the builder that held the MAX query, so the script below starts from an
				// empty string.
				loStr.Clear();
				// This script runs in its own server-side transaction, separate from oTrans. If
				// any delete or insert fails, all seven live tables roll back together and THROW
				// sends the error back to the catch below, so the method returns false.
				loStr.AppendLine("BEGIN TRY");
				loStr.AppendLine("BEGIN TRANSACTION");
				// For each table, the script deletes live rows whose key matches a staged row,
				// then inserts every staged row. This acts as an upsert by key. For example, if
				// live holds (B1, D1) and staging holds (B1, D1) and (B1, D2), the delete removes
				// live (B1, D1) and the insert adds both staged rows. Live rows with no staged
				// match are left as they are.
				loStr.AppendLine("DELETE HD ");
				loStr.AppendLine("FROM TARTRedeemHD HD WITH(ROWLOCK)");
				loStr.AppendLine("INNER JOIN TARTRedeemHDTmp HDTmp WITH(NOLOCK) ON HD.FTBchCode = HDTmp.FTBchCode AND HD.FTRdhDocNo = HDTmp.FTRdhDocNo");
				loStr.AppendLine();
				loStr.AppendLine("INSERT INTO TARTRedeemHD");
				// SELECT * with no column list means the Tmp table must have the same columns, in
				// the same order, as TARTRedeemHD. The same holds for every INSERT in this script.
				loStr.AppendLine("SELECT * FROM TARTRedeemHDTmp WITH(NOLOCK) ");
				loStr.AppendLine();
				loStr.AppendLine("DELETE HDL ");
				loStr.AppendLine("FROM TARTRedeemHD_L HDL WITH(ROWLOCK)");
				// Language rows are keyed by branch, document and FNLngID, so one document can
				// keep a separate row for each language.
				loStr.AppendLine("INNER JOIN TARTRedeemHDTmp_L HDLTmp WITH(NOLOCK) ON HDL.FTBchCode = HDLTmp.FTBchCode AND HDL.FTRdhDocNo = HDLTmp.FTRdhDocNo AND HDL.FNLngID = HDLTmp.FNLngID");
				loStr.AppendLine();
				loStr.AppendLine("INSERT INTO TARTRedeemHD_L");
				loStr.AppendLine("SELECT * FROM TARTRedeemHDTmp_L WITH(NOLOCK) ");
				loStr.AppendLine();
				loStr.AppendLine("DELETE BCH ");
				loStr.AppendLine("FROM TARTRedeemHDBch BCH WITH(ROWLOCK)");
				// Branch rows match on branch and document plus four target columns: FTRdhBchTo,
				// FTRdhMerTo, FTRdhShpTo and FTRdhAgnTo. Staged and live values must be equal in
				// all of them for the old row to be deleted.
				loStr.AppendLine("INNER JOIN TARTRedeemHDBchTmp BCHTmp WITH(NOLOCK) ON BCH.FTBchCode = BCHTmp.FTBchCode AND BCH.FTRdhDocNo = BCHTmp.FTRdhDocNo ");
				loStr.AppendLine("   AND BCH.FTRdhBchTo = BCHTmp.FTRdhBchTo AND BCH.FTRdhMerTo = BCHTmp.FTRdhMerTo AND BCH.FTRdhShpTo = BCHTmp.FTRdhShpTo ");
				loStr.AppendLine("   AND BCH.FTRdhAgnTo = BCHTmp.FTRdhAgnTo");
				loStr.AppendLine();
				loStr.AppendLine("INSERT INTO TARTRedeemHDBch");
				loStr.AppendLine("SELECT * FROM TARTRedeemHDBchTmp WITH(NOLOCK) ");
				loStr.AppendLine();
				loStr.AppendLine("DELETE CST ");
				loStr.AppendLine("FROM TARTRedeemHDCstPri CST WITH(ROWLOCK)");
				// Customer-price rows add FTPplCode to the branch and document key.
				loStr.AppendLine("INNER JOIN TARTRedeemHDCstPriTmp CSTTmp WITH(NOLOCK) ON CST.FTBchCode = CSTTmp.FTBchCode AND CST.FTRdhDocNo = CSTTmp.FTRdhDocNo AND CST.FTPplCode = CSTTmp.FTPplCode ");
				loStr.AppendLine();
				loStr.AppendLine("INSERT INTO TARTRedeemHDCstPri");
				loStr.AppendLine("SELECT * FROM TARTRedeemHDCstPriTmp WITH(NOLOCK) ");
				loStr.AppendLine();
				loStr.AppendLine("DELETE DT ");
				loStr.AppendLine("FROM TARTRedeemDT DT WITH(ROWLOCK)");
				// Detail and coupon rows are replaced per sequence number within a document, not
				// as a whole document.
				loStr.AppendLine("INNER JOIN TARTRedeemDTTmp DTTmp WITH(NOLOCK) ON DT.FTBchCode = DTTmp.FTBchCode AND DT.FTRdhDocNo = DTTmp.FTRdhDocNo AND DT.FNRddSeq = DTTmp.FNRddSeq ");
				loStr.AppendLine();
				loStr.AppendLine("INSERT INTO TARTRedeemDT");
				loStr.AppendLine("SELECT * FROM TARTRedeemDTTmp WITH(NOLOCK) ");
				loStr.AppendLine();
				loStr.AppendLine("DELETE CD ");
				loStr.AppendLine("FROM TARTRedeemCD CD WITH(ROWLOCK)");
				loStr.AppendLine("INNER JOIN TARTRedeemCDTmp CDTmp WITH(NOLOCK) ON CD.FTBchCode = CDTmp.FTBchCode AND CD.FTRdhDocNo = CDTmp.FTRdhDocNo AND CD.FNRdcSeq = CDTmp.FNRdcSeq ");
				loStr.AppendLine();
				loStr.AppendLine("INSERT INTO TARTRedeemCD");
				loStr.AppendLine("SELECT * FROM TARTRedeemCDTmp WITH(NOLOCK) ");
				loStr.AppendLine();
				loStr.AppendLine("DELETE CST ");
				loStr.AppendLine("FROM TARTRedeemHDCstLev CST WITH(ROWLOCK)");
				// Reuses the alias CST from the customer-price block. Each DELETE is its own
				// statement, so the aliases do not clash.
				loStr.AppendLine("INNER JOIN TARTRedeemHDCstLevTmp CSTTmp WITH(NOLOCK) ON CST.FTBchCode = CSTTmp.FTBchCode AND CST.FTRdhDocNo = CSTTmp.FTRdhDocNo AND CST.FTClvCode = CSTTmp.FTClvCode ");
				loStr.AppendLine();
				loStr.AppendLine("INSERT INTO TARTRedeemHDCstLev");
				loStr.AppendLine("SELECT * FROM TARTRedeemHDCstLevTmp WITH(NOLOCK) ");
				loStr.AppendLine();
				loStr.AppendLine();
				loStr.AppendLine("COMMIT TRANSACTION");
				loStr.AppendLine("END TRY");
				loStr.AppendLine("BEGIN CATCH");
				// ROLLBACK runs only when a transaction is still open. This avoids a second error
				// if the failure happened when no transaction was active.
				loStr.AppendLine("   IF(@@TRANCOUNT > 0)");
				loStr.AppendLine("       ROLLBACK TRAN;");
				loStr.AppendLine("   THROW;");
				loStr.AppendLine("END CATCH");
				// A false result returns before the assignment below, so cVB.dVB_MaxDateDwn keeps
				// its previous value.
				if (!loDB.C_SETbDataQuery(loStr.ToString(), cVB.nVB_CmdTimeout))
					return false;
				cVB.dVB_MaxDateDwn = dMaxDateDwn;

				/*Last Update Down*/

				return true;

			} catch (Exception ex) {
				new cLog().C_WRTxLog("cSyncData", "C_DWNboRedeem : " + ex.Message, true);
				return false;
			} finally {
				// Disposes the transaction whether it was committed, rolled back or left open.
				// Disposing a SqlTransaction that was never committed rolls it back. This covers
				// an exception thrown between BeginTransaction and Commit outside the inner catch
				// blocks.
				if (oTrans != null) oTrans.Dispose();
				loDB = null;
				loStr = null;
				poRedeem = null;
			}
		}

		/// <summary>
		/// Copies each response header field onto a staging-row property with the matching
		/// F-prefixed name. The fields are copied as they are, with no conversion.
		/// </summary>
		private List<cmlTARTRedeemHDTmp> C_PRCaListRedeemHD(List<cmlResInfoRedeemHD> paoRedeemHD) {
			List<cmlTARTRedeemHDTmp> laoValue = new List<cmlTARTRedeemHDTmp>();
			try {
				// Select is deferred, and ToList forces it inside the try. Any exception during
				// the projection, including one from a null input list, is logged, and the empty
				// list created above is returned. The caller then bulk-copies zero header rows,
				// and that block still succeeds.
				laoValue = paoRedeemHD.Select(oItem => new cmlTARTRedeemHDTmp {
					FTBchCode = oItem.rtBchCode,
					FTRdhDocNo = oItem.rtRdhDocNo,
					FDRdhDocDate = oItem.rdRdhDocDate,
					FTRdhDocType = oItem.rtRdhDocType,
					FTRdhCalType = oItem.rtRdhCalType,
					FDRdhDStart = oItem.rdRdhDStart,
					FDRdhDStop = oItem.rdRdhDStop,
					FDRdhTStart = oItem.rdRdhTStart,
					FDRdhTStop = oItem.rdRdhTStop,
					FTRdhStaClosed = oItem.rtRdhStaClosed,
					FTRdhStaDoc = oItem.rtRdhStaDoc,
					FTRdhStaApv = oItem.rtRdhStaApv,
					FTRdhStaPrcDoc = oItem.rtRdhStaPrcDoc,
					FNRdhStaDocAct = oItem.rnRdhStaDocAct,
					FTUsrCode = oItem.rtUsrCode,
					FTRdhUsrApv = oItem.rtRdhUsrApv,
					FTRdhStaOnTopPmt = oItem.rtRdhStaOnTopPmt,
					FNRdhLimitQty = oItem.rnRdhLimitQty,
					FDLastUpdOn = oItem.rdLastUpdOn,
					FTLastUpdBy = oItem.rtLastUpdBy,
					FDCreateOn = oItem.rdCreateOn,
					FTCreateBy = oItem.rtCreateBy, }).ToList();
			} catch (Exception ex) {
				new cLog().C_WRTxLog("cSyncData", "C_PRCaListRedeemHD : " + ex.Message, true);
			} finally {
				paoRedeemHD = null;
			}
			return laoValue;
		}

		/// <summary>
		/// Projects language rows one-to-one. FNLngID comes from rnLngID and is part of the key the
		/// live replace matches on.
		/// </summary>
		private List<cmlTARTRedeemHDTmp_L> C_PRCaListRedeemHDLng(List<cmlResInfoRedeemHDLng> paoRedeemHDLng) {
			List<cmlTARTRedeemHDTmp_L> laoValue = new List<cmlTARTRedeemHDTmp_L>();
			try {
				// As with the header converter, a failure here leaves the result as the empty
				// list, and the failure is only logged.
				laoValue = paoRedeemHDLng.Select(oItem => new cmlTARTRedeemHDTmp_L {
					FTBchCode = oItem.rtBchCode,
					FTRdhDocNo = oItem.rtRdhDocNo,
					FNLngID = oItem.rnLngID,
					FTRdhName = oItem.rtRdhName,
					FTRdhNameSlip = oItem.rtRdhNameSlip,
					FTRdhRmk = oItem.rtRdhRmk, }).ToList();
			} catch (Exception ex) {
				new cLog().C_WRTxLog("cSyncData", "C_PRCaListRedeemHDLng : " + ex.Message, true);
			} finally {
				paoRedeemHDLng = null;
			}
			return laoValue;
		}

		/// <summary>
		/// Projects branch-target rows. All four target fields become key columns in the live-table
		/// delete, so their values decide which existing rows are replaced.
		/// </summary>
		private List<cmlTARTRedeemHDBchTmp> C_PRCaListRedeemHDBch(List<cmlResInfoRedeemHDBch> paoRedeemHDBch) {
			List<cmlTARTRedeemHDBchTmp> laoValue = new List<cmlTARTRedeemHDBchTmp>();
			try {
				// An empty or failed projection returns an empty list, so no branch rows are
				// staged and no live branch rows are deleted.
				laoValue = paoRedeemHDBch.Select(oItem => new cmlTARTRedeemHDBchTmp {
					FTBchCode = oItem.rtBchCode,
					FTRdhDocNo = oItem.rtRdhDocNo,
					FTRdhAgnTo = oItem.rtRdhAgnTo,
					FTRdhBchTo = oItem.rtRdhBchTo,
					FTRdhMerTo = oItem.rtRdhMerTo,
					FTRdhShpTo = oItem.rtRdhShpTo,
					FTRdhStaType = oItem.rtRdhStaType, }).ToList();
			} catch (Exception ex) {
				new cLog().C_WRTxLog("cSyncData", "C_PRCaListRedeemHDBch : " + ex.Message, true);
			} finally {
				paoRedeemHDBch = null;
			}
			return laoValue;
		}

		/// <summary>
		/// Projects customer-price rows. FTPplCode together with branch and document forms the
		/// match key for the live replace.
		/// </summary>
		private List<cmlTARTRedeemHDCstPriTmp> C_PRCaListRedeemHDCstPri(List<cmlResInfoRedeemHDCstPri> paoRedeemHDCstPri) {
			List<cmlTARTRedeemHDCstPriTmp> laoValue = new List<cmlTARTRedeemHDCstPriTmp>();
			try {
				// On failure the exception is logged and the empty list is returned, so the
				// caller's bulk copy stages nothing for this table.
				laoValue = paoRedeemHDCstPri.Select(oItem => new cmlTARTRedeemHDCstPriTmp {
					FTBchCode = oItem.rtBchCode,
					FTRdhDocNo = oItem.rtRdhDocNo,
					FTPplCode = oItem.rtPplCode,
					FTRdhStaType = oItem.rtRdhStaType, }).ToList();
			} catch (Exception ex) {
				new cLog().C_WRTxLog("cSyncData", "C_PRCaListRedeemHDCstPri : " + ex.Message, true);
			} finally {
				paoRedeemHDCstPri = null;
			}
			return laoValue;
		}

		/// <summary>
		/// Projects detail rows. FNRddSeq from rnRddSeq orders lines within a document and is part
		/// of the live-table match key.
		/// </summary>
		private List<cmlTARTRedeemDTTmp> C_PRCaListRedeemDT(List<cmlResInfoRedeemDT> paoRedeemDT) {
			List<cmlTARTRedeemDTTmp> laoValue = new List<cmlTARTRedeemDTTmp>();
			try {
				// Returns the empty list if the projection throws, so a bad detail list stages no
				// detail rows and does not stop the other tables.
				laoValue = paoRedeemDT.Select(oItem => new cmlTARTRedeemDTTmp {
					FTBchCode = oItem.rtBchCode,
					FTRdhDocNo = oItem.rtRdhDocNo,
					FNRddSeq = oItem.rnRddSeq,
					FTRddStaType = oItem.rtRddStaType,
					FTRddGrpName = oItem.rtRddGrpName,
					FTPdtCode = oItem.rtPdtCode,
					FTPunCode = oItem.rtPunCode,
					FTRddBarCode = oItem.rtRddBarCode, }).ToList();
			} catch (Exception ex) {
				new cLog().C_WRTxLog("cSyncData", "C_PRCaListRedeemDT : " + ex.Message, true);
			} finally {
				paoRedeemDT = null;
			}
			return laoValue;
		}

		/// <summary>
		/// Projects coupon rows. The three FC-prefixed amounts are copied straight from the
		/// rc-prefixed response fields, and FNRdcSeq keys each row within its document.
		/// </summary>
		private List<cmlTARTRedeemCDTmp> C_PRCaListRedeemCD(List<cmlResInfoRedeemCD> paoRedeemCD) {
			List<cmlTARTRedeemCDTmp> laoValue = new List<cmlTARTRedeemCDTmp>();
			try {
				// Any exception during the projection is caught and logged below, and the empty
				// list from the declaration is returned.
				laoValue = paoRedeemCD.Select(oItem => new cmlTARTRedeemCDTmp {
					FTBchCode = oItem.rtBchCode,
					FTRdhDocNo = oItem.rtRdhDocNo,
					FNRdcSeq = oItem.rnRdcSeq,
					FTRddGrpName = oItem.rtRddGrpName,
					FTRdcRefCode = oItem.rtRdcRefCode,
					FCRdcUsePoint = oItem.rcRdcUsePoint,
					FCRdcUseMny = oItem.rcRdcUseMny,
					FCRdcMinTotBill = oItem.rcRdcMinTotBill, }).ToList();

			}catch (Exception ex) {
				new cLog().C_WRTxLog("cSyncData", "C_PRCaListRedeemCD : " + ex.Message, true);
			} finally {
				paoRedeemCD = null;
			}
			return laoValue;
		}

		/// <summary>
		/// Projects customer-level rows. FTClvCode with branch and document is the key the live
		/// delete matches on.
		/// </summary>
		private List<cmlTARTRedeemHDCstLevTmp> C_PRCaListRedeemHDCstLev(List<cmlResInfoRedeemHDCstLev> paoRedeemHDCstLev) {
			List<cmlTARTRedeemHDCstLevTmp> laoValue = new List<cmlTARTRedeemHDCstLevTmp>();
			try {
				// As with the other converters, a failed or empty input produces an empty staging
				// list rather than an exception.
				laoValue = paoRedeemHDCstLev.Select(oItem => new cmlTARTRedeemHDCstLevTmp {
					FTBchCode = oItem.rtBchCode,
					FTRdhDocNo = oItem.rtRdhDocNo,
					FTClvCode = oItem.rtClvCode,
					FTRdhStaType = oItem.rtRdhStaType, }).ToList();
			} catch (Exception ex) {
				new cLog().C_WRTxLog("cSyncData", "C_PRCaListRedeemHDCstLev : " + ex.Message, true);
			} finally {
				paoRedeemHDCstLev = null;
			}
			return laoValue;
		}
	}
}
