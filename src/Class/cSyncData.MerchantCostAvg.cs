/*
 * Downloaded master data from web-service response models is loaded into SQL Server staging tables
 * and then merged into the live tables. Each C_DWNb method first makes sure a Tmp table exists
 * with the same column count as its live table, recreating it if not, and truncates it. It then
 * maps the response items into Tmp row models and bulk copies them inside a client transaction on
 * the shared connection cVB.oVB_ConnDB, then commits. Next it stores the newest FDLastUpdOn in
 * cVB.dVB_MaxDateDwn and runs a server-side transactional batch that deletes live rows matching
 * the staged keys and inserts the staged rows. Caught errors are logged through cLog and reported
 * as false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using TeldeVan.Models.Database;
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond;
using TeldeVan.Models.Webservice.Respond.Merchant;

namespace TeldeVan.Class
{
	 public partial class cSyncData
	 {
		  #region "Merchant"

		  //Create Temp To Database
		  private Boolean C_DWNbMerchant(cmlResItemOfcmlResMerchant poMerchant)
		  {
			    // Declared outside the try so the finally block can dispose it; it stays null if
			    // the staging DDL or the mapping throws before BeginTransaction is reached.
			    SqlTransaction poXthTran = null;
			    try
			    {
				      //drop create table if change structures
				      StringBuilder loCmd = new StringBuilder();

				      // For each staging table, an empty copy of the live table's columns is
				      // created with SELECT TOP 0 * INTO if it does not exist. If it exists but
				      // its column count differs from the live table's, it is dropped and
				      // recreated. The check compares column counts only, not names or types.
				      loCmd.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMMerchantTmp'))");
				      loCmd.AppendLine("   BEGIN");
				      loCmd.AppendLine("	    SELECT TOP 0 * INTO TCNMMerchantTmp FROM TCNMMerchant with(nolock)");
				      loCmd.AppendLine("   END");
				      loCmd.AppendLine("ELSE");
				      loCmd.AppendLine("   BEGIN");
				      loCmd.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMMerchantTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMMerchant' ),0)");
				      loCmd.AppendLine("       BEGIN");
				      loCmd.AppendLine("   	    DROP TABLE TCNMMerchantTmp");
				      loCmd.AppendLine("   	    SELECT TOP 0 * INTO TCNMMerchantTmp FROM TCNMMerchant with(nolock)");
				      loCmd.AppendLine("       END");
				      loCmd.AppendLine("   END");
				      // The truncate runs on every call, so the staging table holds only this
				      // download's rows. The merge batch and the max-date query below read the
				      // whole staging table.
				      loCmd.AppendLine("TRUNCATE TABLE TCNMMerchantTmp");

				      loCmd.AppendLine();

				      // Same create-or-rebuild pattern for the merchant language table, whose rows
				      // are later matched on merchant code plus FNLngID.
				      loCmd.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMMerchantTmp_L'))");
				      loCmd.AppendLine("   BEGIN");
				      loCmd.AppendLine("	    SELECT TOP 0 * INTO TCNMMerchantTmp_L FROM TCNMMerchant_L with(nolock)");
				      loCmd.AppendLine("   END");
				      loCmd.AppendLine("ELSE");
				      loCmd.AppendLine("   BEGIN");
				      loCmd.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMMerchantTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMMerchant_L' ),0)");
				      loCmd.AppendLine("       BEGIN");
				      loCmd.AppendLine("   	    DROP TABLE TCNMMerchantTmp_L");
				      loCmd.AppendLine("   	    SELECT TOP 0 * INTO TCNMMerchantTmp_L FROM TCNMMerchant_L with(nolock)");
				      loCmd.AppendLine("       END");
				      loCmd.AppendLine("   END");
				      loCmd.AppendLine("TRUNCATE TABLE TCNMMerchantTmp_L");

				      loCmd.AppendLine("");

				      // Same pattern for address language rows.
				      loCmd.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMAddressTmp_L'))");
				      loCmd.AppendLine("   BEGIN");
				      loCmd.AppendLine("	    SELECT TOP 0 * INTO TCNMAddressTmp_L FROM TCNMAddress_L with(nolock)");
				      loCmd.AppendLine("   END");
				      loCmd.AppendLine("ELSE");
				      loCmd.AppendLine("   BEGIN");
				      loCmd.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMAddressTmp_L' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMAddress_L' ),0)");
				      loCmd.AppendLine("       BEGIN");
				      loCmd.AppendLine("   	    DROP TABLE TCNMAddressTmp_L");
				      loCmd.AppendLine("   	    SELECT TOP 0 * INTO TCNMAddressTmp_L FROM TCNMAddress_L with(nolock)");
				      loCmd.AppendLine("       END");
				      loCmd.AppendLine("   END");
				      loCmd.AppendLine("TRUNCATE TABLE TCNMAddressTmp_L");

				      // Same pattern for image rows.
				      loCmd.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMImgObjTmp'))");
				      loCmd.AppendLine("   BEGIN");
				      loCmd.AppendLine("	    SELECT TOP 0 * INTO TCNMImgObjTmp FROM TCNMImgObj with(nolock)");
				      loCmd.AppendLine("   END");
				      loCmd.AppendLine("ELSE");
				      loCmd.AppendLine("   BEGIN");
				      loCmd.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMImgObjTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMImgObj' ),0)");
				      loCmd.AppendLine("       BEGIN");
				      loCmd.AppendLine("   	    DROP TABLE TCNMImgObjTmp");
				      loCmd.AppendLine("   	    SELECT TOP 0 * INTO TCNMImgObjTmp FROM TCNMImgObj with(nolock)");
				      loCmd.AppendLine("       END");
				      loCmd.AppendLine("   END");
				      loCmd.AppendLine("TRUNCATE TABLE TCNMImgObjTmp");

				      // All four staging blocks are sent as one batch, outside the bulk-copy
				      // transaction that starts below, so the truncation is not undone by a later
				      // rollback.
				      new cDatabase().C_SETxDataQuery(loCmd.ToString(), cVB.nVB_CmdTimeout);

				      // Mapping runs before the transaction starts. If the mapper catches an
				      // error, it returns an empty list and the bulk copy then writes zero rows.
				      List<cmlTCNMMerchantTmp> paoList = C_PRCaListMerchant(poMerchant.roItem.raTCNMMerchant);
				      // All four bulk copies below share this one transaction on the shared
				      // connection. A failed WriteToServer rolls back every staging insert made so
				      // far in this call.
				      poXthTran = cVB.oVB_ConnDB.BeginTransaction();
				      // The adapter presents the model list as a data reader; its ColumnNames
				      // drive the column mappings.
				      cDataReaderAdapter<cmlTCNMMerchantTmp> dataReader = new cDataReaderAdapter<cmlTCNMMerchantTmp>(paoList);

				      #region TCNMMerchantTmp
				      //Create bulk insert
				      using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, poXthTran))
				      {
					      // Each source column is mapped to the destination column with the same
					      // name. A model property with no matching staging column makes
					      // WriteToServer fail, and staging columns that are not mapped receive
					      // their defaults or NULL.
					      foreach (String lsField in dataReader.ColumnNames)
					      {
						      bulkCopy.ColumnMappings.Add(lsField, lsField);
					      }

					      // Rows are sent in batches of 100, so for example 250 rows go as 100,
					      // 100 and 50. Under the external transaction, the batches are not
					      // committed one by one.
					      bulkCopy.BatchSize = 100;
					      bulkCopy.DestinationTableName = "dbo.TCNMMerchantTmp";
					      try
					      {
						      // On failure the transaction is rolled back, the error is logged
						      // with the target table name and false is returned; the finally
						      // block still disposes the transaction.
						      bulkCopy.WriteToServer(dataReader);
					      }
					      catch (Exception ex)
					      {
						      poXthTran.Rollback(); //ถ้า Error ให้ Tran กลับมาเหมือนเดิม
						      new cLog().C_WRTxLog("cSyncData", "C_DWNbMerchant/TCNMMerchantTmp : " + ex.Message, true);
						      return false;
					      }
				      }
				      #endregion

				      //Create bulk insert
				      cDataReaderAdapter<cmlTCNMMerchantTmp_L> dataReaderLng = new cDataReaderAdapter<cmlTCNMMerchantTmp_L>(C_PRCaListMerchantLng(poMerchant.roItem.raTCNMMerchant_L));

				      #region TCNMMerchantTmp_L
				      // Language rows go to their staging table in the same transaction and with
				      // the same name-based mapping.
				      using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, poXthTran))
				      {
					      foreach (String lsField in dataReaderLng.ColumnNames)
					      {
						      bulkCopy.ColumnMappings.Add(lsField, lsField);
					      }

					      bulkCopy.BatchSize = 100;
					      bulkCopy.DestinationTableName = "dbo.TCNMMerchantTmp_L";
					      try
					      {
						      bulkCopy.WriteToServer(dataReaderLng);
					      }
					      catch (Exception ex)
					      {
						      poXthTran.Rollback(); //ถ้า Error ให้ Tran กลับมาเหมือนเดิม
						      new cLog().C_WRTxLog("cSyncData", "C_DWNbMerchant/TCNMMerchantTmp_L : " + ex.Message, true);
						      return false;
					      }
				      }
				      #endregion

				      //Create bulk insert
				      cDataReaderAdapter<cmlTCNMAddressTmp_L> dataReaderAddr = new cDataReaderAdapter<cmlTCNMAddressTmp_L>(C_PRCaListAddressLng(poMerchant.roItem.raAddrLng));

				      #region TCNMAddressTmp_L
				      // Address language rows are bulk copied the same way.
				      using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, poXthTran))
				      {
					      foreach (String lsField in dataReaderAddr.ColumnNames)
					      {
						      bulkCopy.ColumnMappings.Add(lsField, lsField);
					      }

					      bulkCopy.BatchSize = 100;
					      bulkCopy.DestinationTableName = "dbo.TCNMAddressTmp_L";
					      try
					      {
						      bulkCopy.WriteToServer(dataReaderAddr);
					      }
					      catch (Exception ex)
					      {
						      poXthTran.Rollback(); //ถ้า Error ให้ Tran กลับมาเหมือนเดิม
						      new cLog().C_WRTxLog("cSyncData", "C_DWNbMerchant/TCNMAddressTmp_L : " + ex.Message, true);
						      return false;
					      }
				      }
				      #endregion

				      //Create bulk insert
				      cDataReaderAdapter<cmlTCNMImgObjTmp> dataReaderImg = new cDataReaderAdapter<cmlTCNMImgObjTmp>(C_PRCaListImageObject(poMerchant.roItem.raImage));

				      #region TCNMImgObjTmp
				      // Image rows are bulk copied the same way, as the last step before the
				      // commit.
				      using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, poXthTran))
				      {
					      foreach (String lsField in dataReaderImg.ColumnNames)
					      {
						      bulkCopy.ColumnMappings.Add(lsField, lsField);
					      }

					      bulkCopy.BatchSize = 100;
					      bulkCopy.DestinationTableName = "dbo.TCNMImgObjTmp";
					      try
					      {
						      bulkCopy.WriteToServer(dataReaderImg);
					      }
					      catch (Exception ex)
					      {
						      poXthTran.Rollback(); //ถ้า Error ให้ Tran กลับมาเหมือนเดิม
						      new cLog().C_WRTxLog("cSyncData", "C_DWNbMerchant/TCNMImgObjTmp : " + ex.Message, true);
						      return false;
					      }
				      }
				      #endregion

				      // Committing makes the staged rows durable before the separate merge batch
				      // below reads them.
				      poXthTran.Commit();

				      #region Delete Exsit Data & Insert From Temp
				      //Get Max Date Download
				      loCmd = new StringBuilder();
				      // The newest FDLastUpdOn among the staged merchants is written to the shared
				      // cVB.dVB_MaxDateDwn. No ISNULL fallback is applied here, so an empty
				      // staging table makes the query return NULL.
				      loCmd.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMMerchantTmp WITH(NOLOCK) ");
				      cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loCmd.ToString());

				      loCmd.Clear();

				      // Inside the server-side TRY, every delete and insert commits together. On
				      // any error, the CATCH block rolls back and THROW re-raises, so the failure
				      // reaches C_SETbDataQuery.
				      loCmd.AppendLine("BEGIN TRY");
				      loCmd.AppendLine("   BEGIN TRANSACTION");
				      //------------------------------Merchant------------------------------//
				      loCmd.AppendLine("   DELETE MER ");
				      loCmd.AppendLine("   FROM TCNMMerchant MER WITH(ROWLOCK)");
				      loCmd.AppendLine("   INNER JOIN TCNMMerchantTmp MERT WITH(NOLOCK) ON MER.FTMerCode = MERT.FTMerCode");

				      loCmd.AppendLine();

				      // SELECT * relies on the staging table having the live table's column order,
				      // which the SELECT TOP 0 * INTO creation gives.
				      loCmd.AppendLine("   INSERT INTO TCNMMerchant");
				      loCmd.AppendLine("   SELECT * FROM TCNMMerchantTmp WITH(NOLOCK) ");

				      loCmd.AppendLine();

				      // Language rows are replaced per merchant code and FNLngID pair, so other
				      // languages of the same merchant that are not staged stay.
				      loCmd.AppendLine("   DELETE MCL ");
				      loCmd.AppendLine("   FROM TCNMMerchant_L MCL WITH(ROWLOCK)");
				      loCmd.AppendLine("   INNER JOIN TCNMMerchantTmp_L MCLT WITH(NOLOCK) ON MCL.FTMerCode = MCLT.FTMerCode");
				      loCmd.AppendLine("   AND MCL.FNLngID = MCLT.FNLngID");

				      loCmd.AppendLine();

				      loCmd.AppendLine("   INSERT INTO TCNMMerchant_L");
				      loCmd.AppendLine("   SELECT * FROM TCNMMerchantTmp_L WITH(NOLOCK) ");

				      loCmd.AppendLine();

				      //------------------------------Address-------------------------------//
				      loCmd.AppendLine("DELETE ADDR ");
				      loCmd.AppendLine("FROM TCNMAddress_L ADDR WITH(ROWLOCK)");
				      loCmd.AppendLine("INNER JOIN TCNMAddressTmp_L ADDRT WITH(NOLOCK) ON ADDR.FTAddGrpType = ADDRT.FTAddGrpType");
				      loCmd.AppendLine("   AND ADDR.FTAddRefCode = ADDRT.FTAddRefCode");
				      loCmd.AppendLine("   AND ADDR.FTAddRefNo = ADDRT.FTAddRefNo");
				      loCmd.AppendLine("   AND ADDR.FNLngID = ADDRT.FNLngID");

				      loCmd.AppendLine();

				      // The insert names its columns explicitly on both sides. Any TCNMAddress_L
				      // column not listed here receives its default.
				      loCmd.AppendLine("INSERT INTO TCNMAddress_L");
				      loCmd.AppendLine("(FNLngID,FTAddGrpType,FTAddRefCode,FTAddRefNo,FTAddName,FTAddTaxNo,FTAddRmk,FTAddCountry,FTAddVersion,");
				      loCmd.AppendLine("FTAddV1No,FTAddV1Soi,FTAddV1Village,FTAddV1Road,FTAddV1SubDist,FTAddV1DstCode,FTAddV1PvnCode,FTAddV1PostCode,FTAddV2Desc1,");
				      loCmd.AppendLine("FTAddV2Desc2,FTAddWebsite,FTAddLongitude,FTAddLatitude,FDLastUpdOn,FTLastUpdBy,FDCreateOn,FTCreateBy)");
				      loCmd.AppendLine("SELECT FNLngID,FTAddGrpType,FTAddRefCode,FTAddRefNo,FTAddName,FTAddTaxNo,FTAddRmk,FTAddCountry,FTAddVersion,");
				      loCmd.AppendLine("FTAddV1No,FTAddV1Soi,FTAddV1Village,FTAddV1Road,FTAddV1SubDist,FTAddV1DstCode,FTAddV1PvnCode,FTAddV1PostCode,FTAddV2Desc1,");
				      loCmd.AppendLine("FTAddV2Desc2,FTAddWebsite,FTAddLongitude,FTAddLatitude,FDLastUpdOn,FTLastUpdBy,FDCreateOn,FTCreateBy");
				      loCmd.AppendLine("FROM TCNMAddressTmp_L WITH(NOLOCK)");
				      loCmd.AppendLine();

				      //------------------------------Image-------------------------------//
				      loCmd.AppendLine("DELETE IMG ");
				      loCmd.AppendLine("FROM TCNMImgObj IMG WITH(ROWLOCK)");
				      loCmd.AppendLine("INNER JOIN TCNMImgObjTmp IMGT WITH(NOLOCK) ON IMG.FTImgRefID = IMGT.FTImgRefID");
				      loCmd.AppendLine("AND IMG.FTImgTable = IMGT.FTImgTable ");

				      loCmd.AppendLine();

				      // Image rows are re-inserted from staging with an explicit column list, the
				      // same way as the address rows.
				      loCmd.AppendLine("INSERT INTO TCNMImgObj");
				      loCmd.AppendLine("(FTImgRefID,FNImgSeq,FTImgTable,FTImgKey,FTImgObj,FDLastUpdOn,FTLastUpdBy,FDCreateOn,FTCreateBy)");
				      loCmd.AppendLine("SELECT FTImgRefID,FNImgSeq,FTImgTable,FTImgKey,FTImgObj,FDLastUpdOn,FTLastUpdBy,FDCreateOn,FTCreateBy");
				      loCmd.AppendLine("FROM TCNMImgObjTmp WITH(NOLOCK)");

				      loCmd.AppendLine();

				      loCmd.AppendLine("   COMMIT TRANSACTION");
				      loCmd.AppendLine("END TRY");
				      loCmd.AppendLine("BEGIN CATCH");
				      loCmd.AppendLine("   IF(@@TRANCOUNT > 0)");
				      loCmd.AppendLine("       ROLLBACK TRAN;");
				      loCmd.AppendLine("   THROW;");
				      loCmd.AppendLine("END CATCH");

				      // The method's result is whatever C_SETbDataQuery reports for the merge
				      // batch.
				      return new cDatabase().C_SETbDataQuery(loCmd.ToString(), cVB.nVB_CmdTimeout);

				      #endregion
			    }
			    catch (Exception ex)
			    {
				      // This catch covers exceptions from the DDL, the mapping, the commit, the
				      // max-date query and the merge; it logs the message and returns false.
				      new cLog().C_WRTxLog("cSyncData", "C_DWNbMerchant : " + ex.Message, true);
				      return false;
			    }
			    finally
			    {
				      // The transaction is disposed on every path, whether it was committed,
				      // rolled back or neither.
				      if (poXthTran != null) poXthTran.Dispose();
				      // This only clears the local parameter reference; the caller's object is not
				      // affected.
				      poMerchant = null;
			    }
		  }

		  #region "Convert Model To DataTable Data"

		  /// <summary>
		  /// Each response item is projected field by field into a staging row, with rt/rd response
		  /// properties assigned to FT/FD columns. If the input is null, Select throws, the error
		  /// is logged, and the initial empty list is returned.
		  /// </summary>
		  private List<cmlTCNMMerchantTmp> C_PRCaListMerchant(List<cmlTCNMMerchant> paoMerchant)
		  {
			    List<cmlTCNMMerchantTmp> poResult = new List<cmlTCNMMerchantTmp>();
			    try
			    {
				      poResult = paoMerchant.Select(oItem => new cmlTCNMMerchantTmp
				      {
					        FTMerCode = oItem.rtMerCode,
					        FTMerEmail = oItem.rtMerEmail,
					        FTMerTel = oItem.rtMerTel,
					        FTMerFax = oItem.rtMerFax,
					        FTMerMo = oItem.rtMerMo,
					        FTMerStaActive = oItem.rtMerStaActive,
					        FDLastUpdOn = oItem.rdLastUpdOn,
					        FTLastUpdBy = oItem.rtLastUpdBy,
					        FDCreateOn = oItem.rdCreateOn,
					        FTCreateBy = oItem.rtCreateBy,
					        FTMerRefCode = oItem.rtMerRefCode,
					        FTPplCode = oItem.rtPplCode,
				      }).ToList();
			    }
			    catch (Exception ex)
			    {
				      new cLog().C_WRTxLog("cSyncData", "C_PRCaListMerchant : " + ex.Message, true);
			    }
			    finally
			    {
				      paoMerchant = null;
			    }
			    return poResult;
		  }

		  /// <summary>
		  /// Language rows are projected the same way; any caught exception leaves the empty list
		  /// as the result.
		  /// </summary>
		  private List<cmlTCNMMerchantTmp_L> C_PRCaListMerchantLng(List<cmlTCNMMerchant_L> paoMerchantLng)
		  {
			    List<cmlTCNMMerchantTmp_L> paoResult = new List<cmlTCNMMerchantTmp_L>();
			    try
			    {
				      paoResult = paoMerchantLng.Select(oItem => new cmlTCNMMerchantTmp_L
				      {
					        FTMerCode = oItem.rtMerCode,
					        FNLngID = oItem.rnLngID,
					        FTMerName = oItem.rtMerName,
					        FTMerRmk = oItem.rtMerRmk,
				      }).ToList();
			    }
			    catch (Exception ex)
			    {
				      new cLog().C_WRTxLog("cSyncData", "C_PRCaListMerchantLng : " + ex.Message, true);
			    }
			    finally
			    {
				      paoMerchantLng = null;
			    }
			    return paoResult;
		  }

		  #endregion

		  #endregion

		  #region "CostAvg"

		  //Create Temp To Database
		  private Boolean C_DWNbCostAvg(cmlResListOfcmlTCNMPdtCostAvg poCostAvg)
		  {
			    // Single-table version of the merchant flow: stage the average cost rows, bulk
			    // copy them in a transaction, then merge them in one server transaction.
			    SqlTransaction poXthTran = null;
			    try
			    {
				      //drop create table if change structures
				      StringBuilder loCmd = new StringBuilder();

				      // The staging table is created or rebuilt when its column count differs from
				      // TCNMPdtCostAvg, then truncated, using the same pattern as the merchant
				      // tables.
				      loCmd.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPdtCostAvgTmp'))");
				      loCmd.AppendLine("   BEGIN");
				      loCmd.AppendLine("	    SELECT TOP 0 * INTO TCNMPdtCostAvgTmp FROM TCNMPdtCostAvg with(nolock)");
				      loCmd.AppendLine("   END");
				      loCmd.AppendLine("ELSE");
				      loCmd.AppendLine("   BEGIN");
				      loCmd.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtCostAvgTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPdtCostAvg' ),0)");
				      loCmd.AppendLine("       BEGIN");
				      loCmd.AppendLine("   	    DROP TABLE TCNMPdtCostAvgTmp");
				      loCmd.AppendLine("   	    SELECT TOP 0 * INTO TCNMPdtCostAvgTmp FROM TCNMPdtCostAvg with(nolock)");
				      loCmd.AppendLine("       END");
				      loCmd.AppendLine("   END");
				      loCmd.AppendLine("TRUNCATE TABLE TCNMPdtCostAvgTmp");

				      // Runs outside the bulk-copy transaction, so the truncate stands even if the
				      // copy later fails.
				      new cDatabase().C_SETxDataQuery(loCmd.ToString(), cVB.nVB_CmdTimeout);

				      // raItems is read straight from the response. A null poCostAvg lands in the
				      // outer catch, while a null list yields an empty list from the mapper.
				      List<cmlTCNMPdtCostAvgTmp> paoList = C_PRCaListCostAvg(poCostAvg.raItems);
				      // The transaction covers only the single bulk copy below.
				      poXthTran = cVB.oVB_ConnDB.BeginTransaction();
				      cDataReaderAdapter<cmlTCNMPdtCostAvgTmp> dataReader = new cDataReaderAdapter<cmlTCNMPdtCostAvgTmp>(paoList);

				      #region TCNMPdtCostAvgTmp
				      //Create bulk insert
				      using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, poXthTran))
				      {
					      // Columns are mapped by identical name, as in the merchant copies.
					      foreach (String lsField in dataReader.ColumnNames)
					      {
						      bulkCopy.ColumnMappings.Add(lsField, lsField);
					      }

					      bulkCopy.BatchSize = 100;
					      bulkCopy.DestinationTableName = "dbo.TCNMPdtCostAvgTmp";
					      try
					      {
						      // On failure the copy is rolled back, the error is logged and false
						      // is returned.
						      bulkCopy.WriteToServer(dataReader);
					      }
					      catch (Exception ex)
					      {
						      poXthTran.Rollback(); //ถ้า Error ให้ Tran กลับมาเหมือนเดิม
						      new cLog().C_WRTxLog("cSyncData", "C_DWNbCostAvg/TCNMPdtCostAvgTmp : " + ex.Message, true);
						      return false;
					      }
				      }
				      #endregion

				      // Commit before the merge batch reads the staged rows.
				      poXthTran.Commit();
				      #region Delete Exsit Data & Insert From Temp
				      //Get Max Date Download
				      loCmd = new StringBuilder();
				      // Stores the newest staged FDLastUpdOn in the shared cVB.dVB_MaxDateDwn. As
				      // with merchants, an empty staging table gives NULL from the query.
				      loCmd.AppendLine("SELECT MAX(FDLastUpdOn) AS FDLastUpdOn FROM TCNMPdtCostAvgTmp WITH(NOLOCK) ");
				      cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loCmd.ToString());

				      loCmd.Clear();

				      // The server-side TRY/CATCH with THROW makes the delete and insert
				      // all-or-nothing and passes any error back to the caller.
				      loCmd.AppendLine("BEGIN TRY");
				      loCmd.AppendLine("   BEGIN TRANSACTION");
				      //------------------------------TCNMPdtCostAvg------------------------------//
				      loCmd.AppendLine("   DELETE COA ");
				      loCmd.AppendLine("   FROM TCNMPdtCostAvg COA WITH(ROWLOCK)");
				      loCmd.AppendLine("   INNER JOIN TCNMPdtCostAvgTmp COAT WITH(NOLOCK) ON COA.FTPdtCode = COAT.FTPdtCode");

				      loCmd.AppendLine();

				      // SELECT * depends on the staging table matching the live column order,
				      // which the SELECT INTO creation gives.
				      loCmd.AppendLine("   INSERT INTO TCNMPdtCostAvg");
				      loCmd.AppendLine("   SELECT * FROM TCNMPdtCostAvgTmp WITH(NOLOCK) ");

				      loCmd.AppendLine();

				      loCmd.AppendLine("   COMMIT TRANSACTION");
				      loCmd.AppendLine("END TRY");
				      loCmd.AppendLine("BEGIN CATCH");
				      loCmd.AppendLine("   IF(@@TRANCOUNT > 0)");
				      loCmd.AppendLine("       ROLLBACK TRAN;");
				      loCmd.AppendLine("   THROW;");
				      loCmd.AppendLine("END CATCH");

				      // The merge result becomes the method's result.
				      return new cDatabase().C_SETbDataQuery(loCmd.ToString(), cVB.nVB_CmdTimeout);

				      #endregion
			    }
			    catch (Exception ex)
			    {
				      // Logs any exception from the DDL, the mapping, the commit or the merge, and
				      // returns false.
				      new cLog().C_WRTxLog("cSyncData", "C_DWNbCostAvg : " + ex.Message, true);
				      return false;
			    }
			    finally
			    {
				      // Disposes the transaction on every path once it was started.
				      if (poXthTran != null) poXthTran.Dispose();
				      poCostAvg = null;
			    }
		  }

		  #region "Convert Model To DataTable Data"

		  /// <summary>
		  /// Projects cost records into staging rows. A null or empty rtAgnCode becomes an empty
		  /// string, so the agency column is never given NULL from this mapping.
		  /// </summary>
		  private List<cmlTCNMPdtCostAvgTmp> C_PRCaListCostAvg(List<cmlTCNMPdtCostAvg> paoCostAvg)
		  {
			    List<cmlTCNMPdtCostAvgTmp> poResult = new List<cmlTCNMPdtCostAvgTmp>();
			    try
			    {
				      poResult = paoCostAvg.Select(oItem => new cmlTCNMPdtCostAvgTmp
				      {
					        FTPdtCode = oItem.rtPdtCode,
					        FCPdtCostEx = oItem.rcPdtCostEx,
					        FCPdtCostIn = oItem.rcPdtCostIn,
					        FCPdtQtyBal = oItem.rcPdtQtyBal,
					        FCPdtCostAmt = oItem.rcPdtCostAmt,
					        FCPdtCostLast = oItem.rcPdtCostLast,
					        FDLastUpdOn = oItem.rdLastUpdOn,
					        FTAgnCode = String.IsNullOrEmpty(oItem.rtAgnCode) ? "" : oItem.rtAgnCode,
					        FCPdtCostStd = oItem.rcPdtCostStd,
				      }).ToList();
			    }
			    catch (Exception ex)
			    {
				      new cLog().C_WRTxLog("cSyncData", "C_PRCaListCostAvg : " + ex.Message, true);
			    }
			    finally
			    {
				      paoCostAvg = null;
			    }
			    return poResult;
		  }
		  #endregion

		  #endregion

		  #region "PosAds"

		  //Create Temp To Database
		  private Boolean C_DWNbPosAds(cmlResListOfcmlTCNMPosAds poPosAds)
		  {
			    // Same staging and merge flow for the POS advertisement rows.
			    SqlTransaction poXthTran = null;
			    try
			    {
				      //drop create table if change structures
				      StringBuilder loCmd = new StringBuilder();

				      // The staging table is created or rebuilt against TCNMPosAds by column
				      // count, then truncated, as in the other methods.
				      loCmd.AppendLine("IF NOT EXISTS(SELECT name FROM sys.tables WHERE OBJECT_ID = object_id('TCNMPosAdsTmp'))");
				      loCmd.AppendLine("   BEGIN");
				      loCmd.AppendLine("	    SELECT TOP 0 * INTO TCNMPosAdsTmp FROM TCNMPosAds with(nolock)");
				      loCmd.AppendLine("   END");
				      loCmd.AppendLine("ELSE");
				      loCmd.AppendLine("   BEGIN");
				      loCmd.AppendLine("       IF ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPosAdsTmp' ),0) <> ISNULL((SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'TCNMPosAds' ),0)");
				      loCmd.AppendLine("       BEGIN");
				      loCmd.AppendLine("   	    DROP TABLE TCNMPosAdsTmp");
				      loCmd.AppendLine("   	    SELECT TOP 0 * INTO TCNMPosAdsTmp FROM TCNMPosAds with(nolock)");
				      loCmd.AppendLine("       END");
				      loCmd.AppendLine("   END");
				      loCmd.AppendLine("TRUNCATE TABLE TCNMPosAdsTmp");

				      // Runs as its own command before the bulk-copy transaction starts.
				      new cDatabase().C_SETxDataQuery(loCmd.ToString(), cVB.nVB_CmdTimeout);

				      // Mapping failures inside C_PRCaListPosAds, which is not in this file, are
				      // handled by that method; its result feeds the adapter.
				      List<cmlTCNMPosAdsTmp> paoList = C_PRCaListPosAds(poPosAds.raItems);
				      // The transaction covers only the single bulk copy.
				      poXthTran = cVB.oVB_ConnDB.BeginTransaction();
				      cDataReaderAdapter<cmlTCNMPosAdsTmp> dataReader = new cDataReaderAdapter<cmlTCNMPosAdsTmp>(paoList);

				      #region TCNMPosAdsTmp
				      //Create bulk insert
				      using (SqlBulkCopy bulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, poXthTran))
				      {
					      // Columns are mapped by identical name from the adapter's column list.
					      foreach (String lsField in dataReader.ColumnNames)
					      {
						      bulkCopy.ColumnMappings.Add(lsField, lsField);
					      }

					      bulkCopy.BatchSize = 100;
					      bulkCopy.DestinationTableName = "dbo.TCNMPosAdsTmp";
					      try
					      {
						      // On failure the copy is rolled back, the error is logged and false
						      // is returned.
						      bulkCopy.WriteToServer(dataReader);
					      }
					      catch (Exception ex)
					      {
						      poXthTran.Rollback(); //ถ้า Error ให้ Tran กลับมาเหมือนเดิม
						      new cLog().C_WRTxLog("cSyncData", "C_DWNbPosAds/TCNMPosAdsTmp : " + ex.Message, true);
						      return false;
					      }
				      }
				      #endregion

				      // Commit so the merge batch reads the staged rows.
				      poXthTran.Commit();
				      #region Delete Exsit Data & Insert From Temp
				      //Get Max Date Download
				      loCmd = new StringBuilder();
				      // Unlike the other methods, ISNULL falls back to the server's current time,
				      // so an empty staging table still yields a date for cVB.dVB_MaxDateDwn.
				      loCmd.AppendLine("SELECT ISNULL(MAX(FDLastUpdOn),GETDATE()) AS FDLastUpdOn FROM TCNMPosAdsTmp WITH(NOLOCK) ");
				      cVB.dVB_MaxDateDwn = new cDatabase().C_GEToDataQuery<DateTime>(loCmd.ToString());

				      loCmd.Clear();

				      // All deletes and inserts run in one server transaction, and THROW re-raises
				      // any error to the caller after the rollback.
				      loCmd.AppendLine("BEGIN TRY");
				      loCmd.AppendLine("   BEGIN TRANSACTION");
				      //------------------------------Position ADs------------------------------//
				      loCmd.AppendLine("   DELETE PAD ");
				      loCmd.AppendLine("   FROM TCNMPosAds PAD WITH(ROWLOCK)");
				      loCmd.AppendLine("   INNER JOIN TCNMPosAdsTmp PADT WITH(NOLOCK) ON PAD.FTBchCode = PADT.FTBchCode");
				      loCmd.AppendLine("   AND PAD.FTShpCode = PADT.FTShpCode AND PAD.FTPosCode = PADT.FTPosCode");
				      loCmd.AppendLine("   AND PAD.FNPsdSeq = PADT.FNPsdSeq");

				      loCmd.AppendLine();

				      // SELECT * relies on the staging table having the live column order, as
				      // created by SELECT INTO.
				      loCmd.AppendLine("   INSERT INTO TCNMPosAds");
				      loCmd.AppendLine("   SELECT * FROM TCNMPosAdsTmp WITH(NOLOCK) ");

				      loCmd.AppendLine();

				      loCmd.AppendLine("   COMMIT TRANSACTION");
				      loCmd.AppendLine("END TRY");
				      loCmd.AppendLine("BEGIN CATCH");
				      loCmd.AppendLine("   IF(@@TRANCOUNT > 0)");
				      loCmd.AppendLine("       ROLLBACK TRAN;");
				      loCmd.AppendLine("   THROW;");
				      loCmd.AppendLine("END CATCH");

				      // The merge result becomes the method's result.
				      return new cDatabase().C_SETbDataQuery(loCmd.ToString(), cVB.nVB_CmdTimeout);

				      #endregion
			    }
			    catch (Exception ex)
			    {
				      // Logs any exception from the DDL, the mapping, the commit or the merge, and
				      // returns false.
				      new cLog().C_WRTxLog("cSyncData", "C_DWNbPosAds : " + ex.Message, true);
				      return false;
			    }
			    finally
			    {
				      // Disposes the transaction on every path once it was started.
				      if (poXthTran != null) poXthTran.Dispose();
				      poPosAds = null;
			    }
		  }

		  #endregion
	 }
}
