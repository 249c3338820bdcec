/*
 * Keeps withholding-tax documents (the TPSTWhTax* tables) and the quotation (TARTSq*) rows they
 * are built from, with Tmp copies of each table as a staging area. A new document starts with
 * C_PRCxClearGenNewDoc, which prepares the Tmp tables and fills tC_DocNo with the branch's next
 * running number. C_GETtQuotaion downloads a quotation and loads its Tmp rows into the five public
 * lists. C_DATbInsertWht bulk-copies a prepared document into the Tmp tables and then copies it
 * into the real ones. C_PRCbMoveDataWhTaxTable copies one document in either direction between the
 * real and the Tmp set. Most methods catch their own exceptions, log them through cLog and report
 * failure as false, "", -1 or an empty list.
 */
using TeldeVan.Models.Database;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text;

namespace TeldeVan.Class
{
    /// <summary>
    /// Instance state ties the steps of one document together. The constructor fills the table-name
    /// fields and the lists, C_PRCxClearGenNewDoc sets tC_DocNo and dC_DocDate, and C_GETtQuotaion
    /// refills the lists. The two static methods use none of this state.
    /// </summary>
    public class cWhTax
    {

        /// <summary>
        /// Names of the Tmp tables that hold the quotation header, header customer, header
        /// discount, line and line discount rows. C_PRCbSetClearTmp passes each one with its base
        /// table name to cDatabase.C_PRCxCreateDatabaseTmp. The C_GETaTARTSq* queries name the same
        /// tables literally, so changing a value here does not redirect those queries.
        /// </summary>
        public string tC_Ref_TblSqHD;
        public string tC_Ref_TblSqHDCst;
        public string tC_Ref_TblSqHDDis;
        public string tC_Ref_TblSqDT;
        public string tC_Ref_TblSqDTDis;

        /// <summary>
        /// Number of the current document. C_PRCxClearGenNewDoc sets it, and C_PRCxIncreasePrnCount
        /// uses it to pick the header row, so it must be set by that method or by the caller before
        /// printing is counted.
        /// </summary>
        public string tC_DocNo;
        public string tC_VatInOrEx;
        /// <summary>
        /// Local time, including the time of day, taken when C_PRCxClearGenNewDoc runs; the
        /// document number itself is formatted against today's date only.
        /// </summary>
        public DateTime dC_DocDate;

        /// <summary>
        /// Rows of the last quotation loaded by C_GETtQuotaion, one list per Tmp table. Each list
        /// holds only rows whose FTXshDocNo equals the number returned by the download.
        /// </summary>
        public List<TeldeVan.Models.DatabaseTmp.cmlTARTSqHDTmp> atC_SqHD;
        public List<TeldeVan.Models.DatabaseTmp.cmlTARTSqHDCstTmp> atC_SqHDCst;
        public List<TeldeVan.Models.DatabaseTmp.cmlTARTSqHDDisTmp> atC_SqHDDis;
        public List<TeldeVan.Models.DatabaseTmp.cmlTARTSqDTTmp> atC_SqDT;
        public List<TeldeVan.Models.DatabaseTmp.cmlTARTSqDTDisTmp> atC_SqDTDis;

        /// <summary>
        /// Starts with the fixed Tmp table names and empty lists, so code that reads the lists
        /// before any quotation is loaded gets an empty collection rather than null.
        /// </summary>
        public cWhTax()
        {
            tC_Ref_TblSqHD = "TARTSqHDTmp";
            tC_Ref_TblSqHDCst = "TARTSqHDCstTmp";
            tC_Ref_TblSqHDDis = "TARTSqHDDisTmp";
            tC_Ref_TblSqDT = "TARTSqDTTmp";
            tC_Ref_TblSqDTDis = "TARTSqDTDisTmp";

            atC_SqHD = new List<TeldeVan.Models.DatabaseTmp.cmlTARTSqHDTmp>();
            atC_SqHDCst = new List<TeldeVan.Models.DatabaseTmp.cmlTARTSqHDCstTmp>();
            atC_SqHDDis = new List<TeldeVan.Models.DatabaseTmp.cmlTARTSqHDDisTmp>();
            atC_SqDT = new List<TeldeVan.Models.DatabaseTmp.cmlTARTSqDTTmp>();
            atC_SqDTDis = new List<TeldeVan.Models.DatabaseTmp.cmlTARTSqDTDisTmp>();
        }

        /// <summary>
        /// Prepares a fresh document in this order: Tmp tables first, then a new number and date,
        /// then empty lists. The result of C_PRCbSetClearTmp is not checked, so numbering goes
        /// ahead even when the Tmp step reported false. A failed number arrives as "" because
        /// C_GENtWhTaxDocNo handles its own errors, and tC_DocNo is then left empty.
        /// </summary>
        public void C_PRCxClearGenNewDoc()
        {
            try
            {
                //Clear Tmp Data
                this.C_PRCbSetClearTmp();

                //Set Doc
                string tDocNo = this.C_GENtWhTaxDocNo();
                this.tC_DocNo = tDocNo;
                this.dC_DocDate = DateTime.Now;

                // The lists are replaced rather than cleared. A caller that still holds a
                // reference to an old list therefore keeps the previous quotation's rows, while
                // this object starts empty.
                atC_SqHD = new List<TeldeVan.Models.DatabaseTmp.cmlTARTSqHDTmp>();
                atC_SqHDCst = new List<TeldeVan.Models.DatabaseTmp.cmlTARTSqHDCstTmp>();
                atC_SqHDDis = new List<TeldeVan.Models.DatabaseTmp.cmlTARTSqHDDisTmp>();
                atC_SqDT = new List<TeldeVan.Models.DatabaseTmp.cmlTARTSqDTTmp>();
                atC_SqDTDis = new List<TeldeVan.Models.DatabaseTmp.cmlTARTSqDTDisTmp>();
            }
            catch (Exception oEx)
            {
                // Errors are only logged and the method returns normally, so callers cannot tell a
                // failed reset from a successful one.
                new cLog().C_WRTxLog("cWhTax", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Calls cDatabase.C_PRCxCreateDatabaseTmp once for each base table paired with its Tmp
        /// name: the five quotation tables through the name fields and the four withholding-tax
        /// tables by literal name. It returns true only when none of the nine calls throws. The
        /// first exception skips the remaining calls and gives false.
        /// </summary>
        public bool C_PRCbSetClearTmp()
        {
            try
            {
                cDatabase oDatabase = new cDatabase();
                new cDatabase().C_PRCxCreateDatabaseTmp("TARTSqHD", tC_Ref_TblSqHD);
                new cDatabase().C_PRCxCreateDatabaseTmp("TARTSqHDCst", tC_Ref_TblSqHDCst);
                new cDatabase().C_PRCxCreateDatabaseTmp("TARTSqHDDis", tC_Ref_TblSqHDDis);
                new cDatabase().C_PRCxCreateDatabaseTmp("TARTSqDT", tC_Ref_TblSqDT);
                new cDatabase().C_PRCxCreateDatabaseTmp("TARTSqDTDis", tC_Ref_TblSqDTDis);
                // These withholding-tax Tmp names must match the tables that C_DATbInsertWht
                // writes to and that C_PRCbMoveDataWhTaxTable reads from.
                new cDatabase().C_PRCxCreateDatabaseTmp("TPSTWhTaxHD", "TPSTWhTaxHDTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TPSTWhTaxHDCst", "TPSTWhTaxHDCstTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TPSTWhTaxDT", "TPSTWhTaxDTTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TPSTWhTaxHDDocRef", "TPSTWhTaxHDDocRefTmp");
                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cWhTax", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// Builds the next document number for the branch. The number is a prefix (document format
        /// left part plus POS code) followed by a running number one above the highest already
        /// stored in TPSTWhTaxHD with that prefix and length. Example: prefix "AB" and POS "01"
        /// give tSplit "AB01". With running length 5 and a stored maximum of "AB0100042",
        /// RIGHT(...,5) is "00042", read as 42, and the result is "AB0100043". Any error returns
        /// "".
        /// </summary>
        public string C_GENtWhTaxDocNo()
        {
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql;
            int nItem = 0, nItemAll = 0;
            int nFmtType = 0;
            try
            {

                // The return value is not used. The code reads cSale.nC_DocRuningLength and
                // cSale.tC_DocFmtLeft right after this call, so the call must come first. nFmtType
                // is 0 on every path through this method.
                cSale.C_GETtFormatDoc("TPSTWhTaxHD", nFmtType, DateTime.Now.Date, cVB.tVB_PosCode, cVB.tVB_ShpCode);
                // Zero mask as wide as the running number, for example "00000" for a length of 5.
                // It is later used as a custom numeric format, so the number is left-padded with
                // zeros to that width.
                string tFmt = new string('0', cSale.nC_DocRuningLength);

                string tTable = "TPSTWhTaxHD";
                string tField = "FTXshDocNo";
                string tSplit = "";
                // The prefix holds only the format part and the POS code. The branch is filtered
                // separately in the WHERE clause, so each branch and prefix pair keeps its own
                // running sequence.
                tSplit = cSale.tC_DocFmtLeft + cVB.tVB_PosCode;

                #region Get Max HD //FTXshDocNo

                #region Command

                oSql = new StringBuilder();
                // ISNULL turns the no-row case into 0. With no matching document, RIGHT('0',5) is
                // '0' and is read as 0, so the first number of a sequence ends in 00001.
                oSql.AppendLine("SELECT RIGHT(ISNULL(MAX(" + tField + "),0)," + cSale.nC_DocRuningLength.ToString() + ") AS FTMax");
                oSql.AppendLine("FROM " + tTable + " WITH(NOLOCK)");
                // A number counts only when it starts with the exact prefix and is exactly prefix
                // length plus running length characters long. Numbers from another POS, or from a
                // different running width, therefore do not push this sequence up.
                oSql.AppendLine("WHERE SUBSTRING(" + tField + ",1," + tSplit.Length.ToString() + ") = '" + tSplit + "' AND FTBchCode = '" + cVB.tVB_BchCode + "' ");
                oSql.AppendLine("AND LEN(" + tField + ") = " + (tSplit.Length + cSale.nC_DocRuningLength).ToString());
                nItem = oDatabase.C_GEToDataQuery<int>(oSql.ToString());

                #endregion Command

                #region Command

                oSql = new StringBuilder();
                oSql.AppendLine("SELECT RIGHT(ISNULL(MAX(" + tField + "),0)," + cSale.nC_DocRuningLength.ToString() + ") AS FTMax");
                oSql.AppendLine("FROM " + tTable + " WITH(NOLOCK)");
                oSql.AppendLine("WHERE SUBSTRING(" + tField + ",1," + tSplit.Length.ToString() + ") = '" + tSplit + "' AND FTBchCode = '" + cVB.tVB_BchCode + "' ");
                oSql.AppendLine("AND LEN(" + tField + ") = " + (tSplit.Length + cSale.nC_DocRuningLength).ToString());
                nItemAll = oDatabase.C_GEToDataQuery<int>(oSql.ToString());

                #endregion Command

                // The larger of the two results is kept before one is added.
                if (nItemAll > nItem)
                {
                    nItem = nItemAll;
                }

                #endregion Get Max HD

                // The custom format pads but never truncates. If the running number is already at
                // the mask's maximum, for example 99999 with five digits, the next value 100000
                // prints with six digits.
                return tSplit + string.Format(("{0:" + tFmt + "}"), (nItem + 1));
            }
            catch (Exception oEx)
            {
                // Logs under the literal method name and returns "". C_PRCxClearGenNewDoc stores
                // that value as the document number without checking it.
                new cLog().C_WRTxLog("cWhTax", "C_GENtWhTaxDocNo : " + oEx.Message, true);
            }
            return "";
        }

        /// <summary>
        /// Stages a complete withholding-tax document and publishes it in two phases. First, the
        /// four model lists of poWhTax are bulk-copied into the Tmp tables inside one client
        /// transaction on cVB.oVB_ConnDB, and any failed write rolls back all of them and returns
        /// false. After that commit, one T-SQL batch copies the Tmp rows into TPSTWhTaxHD,
        /// TPSTWhTaxHDCst, TPSTWhTaxDT and TPSTWhTaxHDDocRef under its own server transaction. True
        /// is returned only when both phases succeed.
        /// </summary>
        public bool C_DATbInsertWht(TeldeVan.Models.Database.cmlTPSTWhTax poWhTax)
        {
            cDatabase oDatabase = new cDatabase();
            string tSQL = "";

            try
            {
                // The same Tmp preparation as C_PRCbSetClearTmp performs for the four
                // withholding-tax tables, run again here right before the rows are staged.
                new cDatabase().C_PRCxCreateDatabaseTmp("TPSTWhTaxHD", "TPSTWhTaxHDTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TPSTWhTaxHDCst", "TPSTWhTaxHDCstTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TPSTWhTaxDT", "TPSTWhTaxDTTmp");
                new cDatabase().C_PRCxCreateDatabaseTmp("TPSTWhTaxHDDocRef", "TPSTWhTaxHDDocRefTmp");

                // BeginTransaction needs the shared connection to be open already. Each
                // SqlBulkCopy below receives oTnx, so the four writes commit or roll back
                // together.
                SqlTransaction oTnx = cVB.oVB_ConnDB.BeginTransaction();
                // The adapter exposes the model list as a data reader. Its ColumnNames are mapped
                // one to one by name, so every name it reports must exist as a column in the Tmp
                // table, or WriteToServer throws.
                cDataReaderAdapter<cmlTPSTWhTaxHD> oTWTHD = new cDataReaderAdapter<cmlTPSTWhTaxHD>(poWhTax.aoTPSTWhTaxHD);

                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTnx))
                {
                    foreach (string tC_ColName in oTWTHD.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(tC_ColName, tC_ColName);
                    }
                    // Because an external transaction is supplied, the batches of 100 rows do not
                    // commit on their own; they all wait for oTnx.
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TPSTWhTaxHDTmp";
                    try
                    {
                        oBulkCopy.WriteToServer(oTWTHD);
                    }
                    catch (Exception oEx)
                    {
                        // Rolling back here also undoes the Tmp rows written by the earlier bulk
                        // copies in this method. The method then returns before the copy script,
                        // so the real tables are untouched.
                        oTnx.Rollback();
                        new cLog().C_WRTxLog("cWhTax", "C_DATbInsertWht/TPSTWhTaxHDTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                // The customer rows follow the header under the same transaction and the same
                // name-based mapping rule.
                cDataReaderAdapter<cmlTPSTWhTaxHDCst> oTWTHDCst = new cDataReaderAdapter<cmlTPSTWhTaxHDCst>(poWhTax.aoTPSTWhTaxHDCst);
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTnx))
                {
                    foreach (string tC_ColName in oTWTHDCst.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(tC_ColName, tC_ColName);
                    }
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TPSTWhTaxHDCstTmp";
                    try
                    {
                        oBulkCopy.WriteToServer(oTWTHDCst);
                    }
                    catch (Exception oEx)
                    {
                        oTnx.Rollback();
                        new cLog().C_WRTxLog("cWhTax", "C_DATbInsertWht/TPSTWhTaxHDCstTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                cDataReaderAdapter<cmlTPSTWhTaxDT> oTWTDT = new cDataReaderAdapter<cmlTPSTWhTaxDT>(poWhTax.aoTPSTWhTaxDT);
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTnx))
                {
                    foreach (string tC_ColName in oTWTDT.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(tC_ColName, tC_ColName);
                    }
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TPSTWhTaxDTTmp";
                    try
                    {
                        oBulkCopy.WriteToServer(oTWTDT);
                    }
                    catch (Exception oEx)
                    {
                        oTnx.Rollback();
                        new cLog().C_WRTxLog("cWhTax", "C_DATbInsertWht/TPSTWhTaxDTTmp : " + oEx.Message, true);
                        return false;
                    }
                }

                cDataReaderAdapter<cmlTPSTWhTaxHDDocRef> oTWHDDocRef = new cDataReaderAdapter<cmlTPSTWhTaxHDDocRef>(poWhTax.aoTPSTWhTaxHDDocRef);
                using (SqlBulkCopy oBulkCopy = new SqlBulkCopy(cVB.oVB_ConnDB, SqlBulkCopyOptions.Default, oTnx))
                {
                    foreach (string tC_ColName in oTWHDDocRef.ColumnNames)
                    {
                        oBulkCopy.ColumnMappings.Add(tC_ColName, tC_ColName);
                    }
                    oBulkCopy.BatchSize = 100;
                    oBulkCopy.DestinationTableName = "dbo.TPSTWhTaxHDDocRefTmp";
                    try
                    {
                        oBulkCopy.WriteToServer(oTWHDDocRef);
                    }
                    catch (Exception oEx)
                    {
                        oTnx.Rollback();
                        new cLog().C_WRTxLog("cWhTax", "C_DATbInsertWht/TPSTWhTaxHDDocRefTmp : " + oEx.Message, true);
                        return false;
                    }
                }
                // Committing here makes the staged rows permanent in the Tmp tables before the
                // copy script runs. If the script then fails, the Tmp rows remain, and the real
                // tables receive none of them because of the server-side transaction.
                oTnx.Commit();

                #region Sql Command

                // The INSERT...SELECT statements carry no WHERE clause. Every row present in each
                // Tmp table at this point is copied, so those tables must hold only the rows meant
                // for this document.
                StringBuilder oSql = new StringBuilder();
                oSql.Clear();
                // The script's own TRY block and transaction make the four INSERTs all-or-nothing
                // on the server side.
                oSql.AppendLine("BEGIN TRY ");
                oSql.AppendLine("BEGIN TRANSACTION ");
                oSql.AppendLine();

                // Column lists are named explicitly on both sides, so the copy does not depend on
                // column order. Any real-table column left out gets its default or NULL.
                oSql.AppendLine("INSERT TPSTWhTaxHD (FTBchCode, FTXshDocNo, FDXshDocDate, FTXshCshOrCrd, FTXshVATInOrEx ");
                oSql.AppendLine(", FTPosCode, FTShfCode, FTUsrCode, FTXshApvCode, FTCstCode ");
                oSql.AppendLine(", FTXshRefExt, FDXshRefExtDate, FTXshRefInt, FDXshRefIntDate, FNXshDocPrint ");
                oSql.AppendLine(", FTRteCode, FCXshTotal, FCXshVat, FCXshVatable, FTXshGndText ");
                oSql.AppendLine(", FTXshRmk, FTXshStaDoc, FTXshStaApv, FNXshStaDocAct, FNXshStaRef ");
                oSql.AppendLine(", FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine(", FCXshWpTax, FCXshGrand) ");
                oSql.AppendLine("SELECT FTBchCode, FTXshDocNo, FDXshDocDate, FTXshCshOrCrd, FTXshVATInOrEx ");
                oSql.AppendLine(", FTPosCode, FTShfCode, FTUsrCode, FTXshApvCode, FTCstCode ");
                oSql.AppendLine(", FTXshRefExt, FDXshRefExtDate, FTXshRefInt, FDXshRefIntDate, FNXshDocPrint ");
                oSql.AppendLine(", FTRteCode, FCXshTotal, FCXshVat, FCXshVatable, FTXshGndText ");
                oSql.AppendLine(", FTXshRmk, FTXshStaDoc, FTXshStaApv, FNXshStaDocAct, FNXshStaRef ");
                oSql.AppendLine(", FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine(", FCXshWpTax, FCXshGrand ");
                oSql.AppendLine("FROM TPSTWhTaxHDTmp  WITH(NOLOCK) ");

                oSql.AppendLine("INSERT TPSTWhTaxHDCst (FTBchCode, FTXshDocNo, FTXshCardID, FTXshCstTel, FTXshCstName ");
                oSql.AppendLine(", FTXshCardNo, FNXshCrTerm, FDXshDueDate, FDXshBillDue, FTXshCtrName ");
                oSql.AppendLine(", FDXshTnfDate, FTXshRefTnfID, FTXshAddrShip, FTXshAddrTax) ");
                oSql.AppendLine("SELECT FTBchCode, FTXshDocNo, FTXshCardID, FTXshCstTel, FTXshCstName ");
                oSql.AppendLine(", FTXshCardNo, FNXshCrTerm, FDXshDueDate, FDXshBillDue, FTXshCtrName ");
                oSql.AppendLine(", FDXshTnfDate, FTXshRefTnfID, FTXshAddrShip, FTXshAddrTax ");
                oSql.AppendLine("FROM TPSTWhTaxHDCstTmp  WITH(NOLOCK) ");

                oSql.AppendLine("INSERT TPSTWhTaxDT(");
                oSql.AppendLine("FTBchCode, FTXshDocNo, FNXsdSeqNo, FTPdtCode, FTXsdPdtName");
                oSql.AppendLine(", FTXsdWhType, FCXsdNet, FTXsdWhtCode, FCXsdWhtRate, FCXsdWhtAmt");
                oSql.AppendLine(", FTXsdRmk, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy");
                oSql.AppendLine(", FTXsdBarCode, FTPunCode, FTPunName, FCXsdFactor, FCXsdQty");
                oSql.AppendLine(", FCXsdQtyAll, FTXsdVatType, FTVatCode, FCXsdVatRate");
                oSql.AppendLine(", FTXsdSaleType, FCXsdSetPrice, FCXsdVat, FCXsdVatable");
                oSql.AppendLine(")");
                oSql.AppendLine("SELECT FTBchCode, FTXshDocNo, FNXsdSeqNo, FTPdtCode, FTXsdPdtName");
                oSql.AppendLine(", FTXsdWhType, FCXsdNet, FTXsdWhtCode, FCXsdWhtRate, FCXsdWhtAmt");
                oSql.AppendLine(", FTXsdRmk, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy");
                oSql.AppendLine(", FTXsdBarCode, FTPunCode, FTPunName, FCXsdFactor, FCXsdQty");
                oSql.AppendLine(", FCXsdQtyAll, FTXsdVatType, FTVatCode, FCXsdVatRate");
                oSql.AppendLine(", FTXsdSaleType, FCXsdSetPrice, FCXsdVat, FCXsdVatable");
                oSql.AppendLine("FROM TPSTWhTaxDTTmp  WITH(NOLOCK)");

                oSql.AppendLine("INSERT TPSTWhTaxHDDocRef (FTBchCode, FTXshDocNo, FTXshRefDocNo, FTXshRefType, FTXshRefKey ");
                oSql.AppendLine(", FDXshRefDocDate) ");
                oSql.AppendLine("SELECT FTBchCode, FTXshDocNo, FTXshRefDocNo, FTXshRefType, FTXshRefKey ");
                oSql.AppendLine(", FDXshRefDocDate ");
                oSql.AppendLine("FROM TPSTWhTaxHDDocRefTmp  WITH(NOLOCK) ");

                oSql.AppendLine();

                // An empty string is the success marker. On an error, the CATCH block selects the
                // message instead, rolls back if a transaction is still open, and rethrows.
                oSql.AppendLine("   SELECT '' ");
                oSql.AppendLine("COMMIT TRANSACTION ");
                oSql.AppendLine("END TRY ");
                oSql.AppendLine("BEGIN CATCH ");
                oSql.AppendLine("   SELECT ERROR_MESSAGE() ");
                oSql.AppendLine("   IF(@@TRANCOUNT > 0) ");
                oSql.AppendLine("       ROLLBACK TRAN; ");
                oSql.AppendLine("   THROW; ");
                oSql.AppendLine("END CATCH ");

                #endregion

                // This runs through oDatabase, outside oTnx, which was committed above. A
                // non-empty result is treated as the server's error message and thrown, so the
                // outer catch logs it and returns false.
                tSQL = oDatabase.C_GEToDataQuery<string>(oSql.ToString());
                if (!string.IsNullOrEmpty(tSQL))
                {
                    throw new Exception(tSQL);
                }

                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cWhTax", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// Web Service
        /// </summary>
        /// <param name="ptDocNo"></param>
        /// <returns></returns>
        public string C_GETtQuotaion(string ptDocNo)
        {
            #region Get Tmp Sq
            // Downloads quotation ptDocNo for the current agency and branch through cSyncDoc. When
            // the download answers with non-empty text, that text is used as the document number
            // to load the five lists from the Tmp quotation tables. When the answer is empty, the
            // lists keep their previous contents.
            try
            {
                // An empty number returns "" before any download, which is the same value a
                // failure returns, so callers cannot tell the two apart.
                if (string.IsNullOrEmpty(ptDocNo))
                {
                    return "";
                }
                TeldeVan.Models.Webservice.Required.Quotation.cmlReqQuotation oReq = new TeldeVan.Models.Webservice.Required.Quotation.cmlReqQuotation();
                oReq.ptAgnCode = cVB.tVB_AgnCode;
                oReq.ptBchCode = cVB.tVB_BchCode;
                oReq.ptDocNo = ptDocNo;
                oReq.ptStaNoRefWhTax = "1";

                string tMsgDoc = new cSyncDoc().C_DWNtQuotaion(oReq);
                if (!string.IsNullOrEmpty(tMsgDoc)) //เช็คว่ามี Ref ของ Doc เดิม ใน Table Hd
                {
                    // Each loader catches its own errors and returns an empty list, so a failure
                    // on one table does not stop the others from loading.
                    atC_SqHD = C_GETaTARTSqHD(tMsgDoc);
                    atC_SqHDCst = C_GETaTARTSqHDCst(tMsgDoc);
                    atC_SqHDDis = C_GETaTARTSqHDDis(tMsgDoc);
                    atC_SqDT = C_GETaTARTSqDT(tMsgDoc);
                    atC_SqDTDis = C_GETaTARTSqDTDis(tMsgDoc);
                }

                // Callers get back the download's answer, which is the number the lists were
                // loaded with, not ptDocNo itself.
                return tMsgDoc;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cWhTax", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return "";
            #endregion
        }

        /// <summary>
        /// Doc SQ
        /// </summary>
        /// <param name="ptDocNo"></param>
        public List<TeldeVan.Models.DatabaseTmp.cmlTARTSqHDTmp> C_GETaTARTSqHD(string ptDocNo)
        {
            // Reads the header rows of the Tmp quotation table for ptDocNo. SELECT DISTINCT
            // returns identical staged rows only once. A failure gives an empty list, which looks
            // the same as a document with no rows.
            try
            {
                cDatabase oDatabase = new cDatabase();
                StringBuilder oSql = new StringBuilder();
                List<TeldeVan.Models.DatabaseTmp.cmlTARTSqHDTmp> aoList = new List<TeldeVan.Models.DatabaseTmp.cmlTARTSqHDTmp>();
                oSql.Clear();

                oSql.AppendLine("SELECT DISTINCT FTBchCode, FTXshDocNo, FTShpCode, FNXshDocType ");
                oSql.AppendLine(", FDXshDocDate, FTXshCshOrCrd, FTXshVATInOrEx, FTDptCode ");
                oSql.AppendLine(", FTWahCode, FTPosCode, FTShfCode, FNSdtSeqNo ");
                oSql.AppendLine(", FTUsrCode, FTSpnCode, FTXshApvCode, FTCstCode ");
                oSql.AppendLine(", FTXshDocVatFull, FTXshRefExt, FDXshRefExtDate, FTXshRefInt ");
                oSql.AppendLine(", FDXshRefIntDate, FTXshRefAE, FNXshDocPrint, FTRteCode ");
                oSql.AppendLine(", FCXshRteFac, FCXshTotal, FCXshTotalNV, FCXshTotalNoDis ");
                oSql.AppendLine(", FCXshTotalB4DisChgV, FCXshTotalB4DisChgNV, FTXshDisChgTxt, FCXshDis ");
                oSql.AppendLine(", FCXshChg, FCXshTotalAfDisChgV, FCXshTotalAfDisChgNV, FCXshRefAEAmt ");
                oSql.AppendLine(", FCXshAmtV, FCXshAmtNV, FCXshVat, FCXshVatable ");
                oSql.AppendLine(", FTXshWpCode, FCXshWpTax, FCXshGrand, FCXshRnd ");
                oSql.AppendLine(", FTXshGndText, FCXshPaid, FCXshLeft, FTXshRmk ");
                oSql.AppendLine(", FTXshStaRefund, FTXshStaDoc, FTXshStaApv, FTXshStaPrcDoc ");
                oSql.AppendLine(", FTXshStaPaid, FNXshStaDocAct, FNXshStaRef, FDLastUpdOn ");
                oSql.AppendLine(", FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine("FROM TARTSqHDTmp  WITH(NOLOCK) ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + ptDocNo.SP_COVtSQLString() + "' ");

                aoList = oDatabase.C_GETaDataQuery<TeldeVan.Models.DatabaseTmp.cmlTARTSqHDTmp>(oSql.ToString(),cVB.nVB_CmdTimeout);

                return aoList;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cWhTax", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            // The fallback is a new list, so callers can iterate the result without a null check.
            return new List<TeldeVan.Models.DatabaseTmp.cmlTARTSqHDTmp>();
        }

        public List<TeldeVan.Models.DatabaseTmp.cmlTARTSqHDCstTmp> C_GETaTARTSqHDCst(string ptDocNo)
        {
            // Same pattern as the header loader, for the quotation's customer rows in
            // TARTSqHDCstTmp: distinct rows for ptDocNo, or an empty list on failure.
            try
            {
                cDatabase oDatabase = new cDatabase();
                StringBuilder oSql = new StringBuilder();

                List<TeldeVan.Models.DatabaseTmp.cmlTARTSqHDCstTmp> aoList = new List<TeldeVan.Models.DatabaseTmp.cmlTARTSqHDCstTmp>();

                oSql.Clear();
                oSql.AppendLine("SELECT DISTINCT FTBchCode, FTXshDocNo, FTXshCardID ");
                oSql.AppendLine(", FTCstCode, FNXshCrTerm, FDXshDueDate, FDXshBillDue, FTXshCtrName ");
                oSql.AppendLine(", FDXshTnfDate, FTXshRefTnfID, FNXshAddrShip, FTXshAddrTax ");
                oSql.AppendLine("FROM TARTSqHDCstTmp  WITH(NOLOCK) ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + ptDocNo.SP_COVtSQLString() + "' ");

                aoList = oDatabase.C_GETaDataQuery<TeldeVan.Models.DatabaseTmp.cmlTARTSqHDCstTmp>(oSql.ToString(), cVB.nVB_CmdTimeout);

                return aoList;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cWhTax", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return new List<TeldeVan.Models.DatabaseTmp.cmlTARTSqHDCstTmp>();
        }

        public List<TeldeVan.Models.DatabaseTmp.cmlTARTSqHDDisTmp> C_GETaTARTSqHDDis(string ptDocNo)
        {
            // Same pattern for the header discount and charge rows of the quotation in
            // TARTSqHDDisTmp.
            try
            {
                cDatabase oDatabase = new cDatabase();
                StringBuilder oSql = new StringBuilder();

                List<TeldeVan.Models.DatabaseTmp.cmlTARTSqHDDisTmp> aoList = new List<TeldeVan.Models.DatabaseTmp.cmlTARTSqHDDisTmp>();

                oSql.Clear();
                oSql.AppendLine("SELECT DISTINCT FTBchCode, FTXshDocNo, FDXhdDateIns, FTXhdDisChgTxt ");
                oSql.AppendLine(", FTXhdDisChgType, FCXhdTotalAfDisChg, FCXhdDisChg, FCXhdAmt ");
                oSql.AppendLine("FROM TARTSqHDDisTmp  WITH(NOLOCK) ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + ptDocNo.SP_COVtSQLString() + "' ");

                aoList = oDatabase.C_GETaDataQuery<TeldeVan.Models.DatabaseTmp.cmlTARTSqHDDisTmp>(oSql.ToString(), cVB.nVB_CmdTimeout);

                return aoList;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cWhTax", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return new List<TeldeVan.Models.DatabaseTmp.cmlTARTSqHDDisTmp>();
        }

        public List<TeldeVan.Models.DatabaseTmp.cmlTARTSqDTTmp> C_GETaTARTSqDT(string ptDocNo, List<int> panSeqNo = null)
        {
            // Reads quotation lines of ptDocNo, optionally limited to given sequence numbers. With
            // panSeqNo null or empty, every line of the document is returned.
            try
            {
                cDatabase oDatabase = new cDatabase();
                StringBuilder oSql = new StringBuilder();

                List<TeldeVan.Models.DatabaseTmp.cmlTARTSqDTTmp> aoList = new List<TeldeVan.Models.DatabaseTmp.cmlTARTSqDTTmp>();

                oSql.Clear();
                oSql.AppendLine("SELECT DISTINCT FTBchCode, FTXshDocNo, FNXsdSeqNo, FTPdtCode, FTXsdPdtName ");
                oSql.AppendLine(", FTPunCode, FTPunName, FCXsdFactor, FTXsdBarCode, FTSrnCode ");
                oSql.AppendLine(", FTXsdVatType, FTVatCode, FCXsdVatRate, FTXsdSaleType, FCXsdSalePrice ");
                oSql.AppendLine(", FCXsdQty, FCXsdQtyAll, FCXsdSetPrice, FCXsdAmtB4DisChg, FTXsdDisChgTxt ");
                oSql.AppendLine(", FCXsdDis, FCXsdChg, FCXsdNet, FCXsdNetAfHD, FCXsdVat ");
                oSql.AppendLine(", FCXsdVatable, FCXsdWhtAmt, FTXsdWhtCode, FCXsdWhtRate, FCXsdCostIn ");
                oSql.AppendLine(", FCXsdCostEx, FTXsdStaPdt, FCXsdQtyLef, FCXsdQtyRfn, FTXsdStaPrcStk ");
                oSql.AppendLine(", FTXsdStaAlwDis, FNXsdPdtLevel, FTXsdPdtParent, FCXsdQtySet, FTPdtStaSet ");
                oSql.AppendLine(", FTXsdRmk, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine("FROM TARTSqDTTmp  WITH(NOLOCK) ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + ptDocNo.SP_COVtSQLString() + "' ");
                if (panSeqNo != null && panSeqNo.Count > 0)
                {
                    // The integers are joined directly, without quotes. For example, [1, 3] adds
                    // AND FNXsdSeqNo IN (1,3).
                    oSql.AppendLine("AND FNXsdSeqNo IN (" + string.Join(",", panSeqNo) + ") ");
                }
                
                aoList = oDatabase.C_GETaDataQuery<TeldeVan.Models.DatabaseTmp.cmlTARTSqDTTmp>(oSql.ToString(), cVB.nVB_CmdTimeout);

                return aoList;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cWhTax", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return new List<TeldeVan.Models.DatabaseTmp.cmlTARTSqDTTmp>();
        }

        public List<TeldeVan.Models.DatabaseTmp.cmlTARTSqDTDisTmp> C_GETaTARTSqDTDis(string ptDocNo)
        {
            // Same pattern for the per-line discount and charge rows in TARTSqDTDisTmp, with no
            // sequence filter.
            try
            {
                cDatabase oDatabase = new cDatabase();
                StringBuilder oSql = new StringBuilder();

                List<TeldeVan.Models.DatabaseTmp.cmlTARTSqDTDisTmp> aoList = new List<TeldeVan.Models.DatabaseTmp.cmlTARTSqDTDisTmp>();

                oSql.Clear();
                oSql.AppendLine("SELECT DISTINCT FTBchCode, FTXshDocNo, FNXsdSeqNo, FDXddDateIns, FNXddStaDis ");
                oSql.AppendLine(", FTXddDisChgTxt, FTXddDisChgType, FCXddNet, FCXddValue ");
                oSql.AppendLine("FROM TARTSqDTDisTmp  WITH(NOLOCK) ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + ptDocNo.SP_COVtSQLString() + "' ");

                aoList = oDatabase.C_GETaDataQuery<TeldeVan.Models.DatabaseTmp.cmlTARTSqDTDisTmp>(oSql.ToString(), cVB.nVB_CmdTimeout);

                return aoList;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cWhTax", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return new List<TeldeVan.Models.DatabaseTmp.cmlTARTSqDTDisTmp>();
        }

        /// <summary>
        /// Sets FTXshStaDoc to '3' on the header with this branch and number, but only while it is
        /// '1', so a repeated call changes nothing. True is returned whenever the statement runs
        /// without error, even if no row matched, so true does not prove the document existed or
        /// was changed.
        /// </summary>
        public bool W_PRCbCancelWhTax(string ptBchCode, string ptDocNo)
        {
            try
            {

                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                oSql.Clear();
                oSql.AppendLine("UPDATE TPSTWhTaxHD ");
                oSql.AppendLine("SET FTXshStaDoc = '3' ");
                oSql.AppendLine("WHERE FTBchCode='" + ptBchCode.SP_COVtSQLString() + "' AND FTXshDocNo = '" + ptDocNo.SP_COVtSQLString() + "' AND FTXshStaDoc = '1' ");
                

                oDatabase.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cWhTax", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// Saves one tax address in three tables in a single batch and returns its sequence number.
        /// TCNMTaxAddress_L and TPSTWhTaxAddress_L are each updated when a row with the same tax
        /// number and language exists, and inserted otherwise. TPSTTaxHDAddress gets a row for
        /// ptTaxDocNo on the current branch only if that document has none yet. A return of -1
        /// means an exception was caught.
        /// </summary>
        public int C_SAVnWhTaxAddress(string ptTaxDocNo, TeldeVan.Models.Database.cmlTPSTWhTaxAddress_L poTaxAddr)
        {
            try
            {
                cDatabase oDatabase = new cDatabase();
                StringBuilder oSql = new StringBuilder();

                #region สร้าง Command UPDATE/INSERT ลงตาราง Master

                oSql.Clear();
                // Rows are keyed by tax number plus the current language cVB.nVB_Language, inlined
                // as a number, so saving under another language creates a separate row.
                oSql.AppendLine($"IF EXISTS(SELECT FTAddTaxNo FROM TCNMTaxAddress_L WITH(NOLOCK) WHERE FTAddTaxNo = '{poTaxAddr.FTAddTaxNo.SP_COVtSQLString()}' AND FNLngID = {cVB.nVB_Language} )");
                oSql.AppendLine("BEGIN");
                oSql.AppendLine("	UPDATE TCNMTaxAddress_L WITH(ROWLOCK)");
                oSql.AppendLine("	SET FTAddStaBusiness = '" + poTaxAddr.FTAddStaBusiness.SP_COVtSQLString() + "' ");
                // cVB.nVB_AddressTypeCst picks the address layout. A value of 1 writes the
                // structured V1 fields with FTAddVersion '1'; any other value writes the two
                // free-text V2 lines with version '2'. On update, the fields of the layout not
                // chosen keep their stored values.
                if (cVB.nVB_AddressTypeCst == 1)
                {
                    oSql.AppendLine("	,FTAddVersion = '1' ");
                    oSql.AppendLine("	,FTAddV1No = '" + poTaxAddr.FTAddV1No.SP_COVtSQLString() + "' ");
                    oSql.AppendLine("	,FTAddV1Soi = '" + poTaxAddr.FTAddV1Soi.SP_COVtSQLString() + "' ");
                    oSql.AppendLine("	,FTAddV1Village = '" + poTaxAddr.FTAddV1Village.SP_COVtSQLString() + "' ");
                    oSql.AppendLine("	,FTAddV1Road = '" + poTaxAddr.FTAddV1Road.SP_COVtSQLString() + "' ");
                    oSql.AppendLine("	,FTAddV1SubDist = '" + poTaxAddr.FTAddV1SubDist.SP_COVtSQLString() + "' ");
                    oSql.AppendLine("	,FTAddV1DstCode = '" + poTaxAddr.FTAddV1DstCode.SP_COVtSQLString() + "' ");
                    oSql.AppendLine("	,FTAddV1PvnCode = '" + poTaxAddr.FTAddV1PvnCode.SP_COVtSQLString() + "' ");
                    oSql.AppendLine("	,FTAddV1PostCode = '" + poTaxAddr.FTAddV1PostCode.SP_COVtSQLString() + "' ");
                }
                else
                {
                    oSql.AppendLine("	,FTAddVersion = '2' ");
                    oSql.AppendLine("	,FTAddV2Desc1 = '" + poTaxAddr.FTAddV2Desc1.SP_COVtSQLString() + "' ");
                    oSql.AppendLine("	,FTAddV2Desc2 = '" + poTaxAddr.FTAddV2Desc2.SP_COVtSQLString() + "' ");
                }
                oSql.AppendLine("	,FTAddStaHQ = '" + poTaxAddr.FTAddStaHQ.SP_COVtSQLString("2") + "' ");
                oSql.AppendLine("	,FTAddStaBchCode = '" + poTaxAddr.FTAddStaBchCode.SP_COVtSQLString(cVB.tVB_BchCode) + "' ");
                oSql.AppendLine("	,FDLastUpdOn = GETDATE()");
                oSql.AppendLine("	,FTLastUpdBy = '" + poTaxAddr.FTLastUpdBy.SP_COVtSQLString() + "'");
                oSql.AppendLine("  ,FTAddName = '" + poTaxAddr.FTAddName.SP_COVtSQLString() + "'");
                oSql.AppendLine("  ,FTAddTel = '" + poTaxAddr.FTAddTel.SP_COVtSQLString() + "'");
                oSql.AppendLine("  ,FTAddFax = '" + poTaxAddr.FTAddFax.SP_COVtSQLString() + "'");
                // The WHERE clause repeats the key of the EXISTS test, so the update touches
                // exactly the rows that made the IF true.
                oSql.AppendLine($"	WHERE FTAddTaxNo = '{poTaxAddr.FTAddTaxNo.SP_COVtSQLString()}' AND FNLngID = {cVB.nVB_Language} ");
                oSql.AppendLine("END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("BEGIN");
                // The insert branch writes the fields of both layouts regardless of the setting,
                // with the country fixed to 'TH' and FTAddVersion taken from
                // cVB.nVB_AddressTypeCst.
                oSql.AppendLine("	INSERT INTO TCNMTaxAddress_L ");
                oSql.AppendLine("  ( FTAddTaxNo, FNLngID, FTCstCode, FTAddName ");
                oSql.AppendLine("  , FTAddRmk, FTAddCountry, FTAreCode, FTZneCode, FTAddVersion ");
                oSql.AppendLine("  , FTAddV1No, FTAddV1Soi, FTAddV1Village, FTAddV1Road, FTAddV1SubDist ");
                oSql.AppendLine("  , FTAddV1DstCode, FTAddV1PvnCode, FTAddV1PostCode, FTAddV2Desc1, FTAddV2Desc2 ");
                oSql.AppendLine("  , FTAddWebsite, FTAddLongitude, FTAddLatitude, FTAddStaBusiness, FTAddStaHQ ");
                oSql.AppendLine("  , FTAddStaBchCode, FTAddTel, FTAddFax, FTAddRefNo, FDLastUpdOn ");
                oSql.AppendLine("  , FTLastUpdBy, FDCreateOn, FTCreateBy, FTVatStaOffline ) ");
                oSql.AppendLine("	VALUES");
                oSql.AppendLine($"	( '{poTaxAddr.FTAddTaxNo.SP_COVtSQLString()}', {cVB.nVB_Language}, '{poTaxAddr.FTCstCode.SP_COVtSQLString()}', '{poTaxAddr.FTAddName.SP_COVtSQLString()}' ");
                oSql.AppendLine($"	, '{poTaxAddr.FTAddRmk.SP_COVtSQLString()}', 'TH', '{poTaxAddr.FTAreCode.SP_COVtSQLString()}', '{poTaxAddr.FTZneCode.SP_COVtSQLString()}', '{cVB.nVB_AddressTypeCst}' ");
                oSql.AppendLine("	, '" + poTaxAddr.FTAddV1No.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddV1Soi.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddV1Village.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddV1Road.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddV1SubDist.SP_COVtSQLString() + "' ");
                oSql.AppendLine("	, '" + poTaxAddr.FTAddV1DstCode.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddV1PvnCode.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddV1PostCode.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddV2Desc1.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddV2Desc2.SP_COVtSQLString() + "' ");
                oSql.AppendLine("	, '" + poTaxAddr.FTAddWebsite.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddLongitude.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddLatitude.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddStaBusiness.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddStaHQ.SP_COVtSQLString() + "' ");
                oSql.AppendLine("	, '" + poTaxAddr.FTAddStaBchCode.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddTel.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddFax.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddRefNo.SP_COVtSQLString() + "', GETDATE() ");
                oSql.AppendLine("	, '" + poTaxAddr.FTLastUpdBy.SP_COVtSQLString() + "', GETDATE(), '" + poTaxAddr.FTCreateBy.SP_COVtSQLString() + "', '" + poTaxAddr.FTVatStaOffline.SP_COVtSQLString() + "' ) ");
                oSql.AppendLine("END");

                // The same update-or-insert on TPSTWhTaxAddress_L, the table whose FNAddSeqNo is
                // returned at the end.
                oSql.AppendLine($"IF EXISTS(SELECT FTAddTaxNo FROM TPSTWhTaxAddress_L WITH(NOLOCK) WHERE FTAddTaxNo = '{poTaxAddr.FTAddTaxNo.SP_COVtSQLString()}' AND FNLngID = {cVB.nVB_Language} )");
                oSql.AppendLine("BEGIN");
                oSql.AppendLine("	UPDATE TPSTWhTaxAddress_L WITH(ROWLOCK)");
                oSql.AppendLine("	SET FTAddStaBusiness = '" + poTaxAddr.FTAddStaBusiness.SP_COVtSQLString() + "' ");
                if (cVB.nVB_AddressTypeCst == 1)
                {
                    oSql.AppendLine("	,FTAddVersion = '1' ");
                    oSql.AppendLine("	,FTAddV1No = '" + poTaxAddr.FTAddV1No.SP_COVtSQLString() + "' ");
                    oSql.AppendLine("	,FTAddV1Soi = '" + poTaxAddr.FTAddV1Soi.SP_COVtSQLString() + "' ");
                    oSql.AppendLine("	,FTAddV1Village = '" + poTaxAddr.FTAddV1Village.SP_COVtSQLString() + "' ");
                    oSql.AppendLine("	,FTAddV1Road = '" + poTaxAddr.FTAddV1Road.SP_COVtSQLString() + "' ");
                    oSql.AppendLine("	,FTAddV1SubDist = '" + poTaxAddr.FTAddV1SubDist.SP_COVtSQLString() + "' ");
                    oSql.AppendLine("	,FTAddV1DstCode = '" + poTaxAddr.FTAddV1DstCode.SP_COVtSQLString() + "' ");
                    oSql.AppendLine("	,FTAddV1PvnCode = '" + poTaxAddr.FTAddV1PvnCode.SP_COVtSQLString() + "' ");
                    oSql.AppendLine("	,FTAddV1PostCode = '" + poTaxAddr.FTAddV1PostCode.SP_COVtSQLString() + "' ");
                }
                else
                {
                    oSql.AppendLine("	,FTAddVersion = '2' ");
                    oSql.AppendLine("	,FTAddV2Desc1 = '" + poTaxAddr.FTAddV2Desc1.SP_COVtSQLString() + "' ");
                    oSql.AppendLine("	,FTAddV2Desc2 = '" + poTaxAddr.FTAddV2Desc2.SP_COVtSQLString() + "' ");
                }
                oSql.AppendLine("	,FTAddStaHQ = '" + poTaxAddr.FTAddStaHQ.SP_COVtSQLString("2") + "' ");
                oSql.AppendLine("	,FTAddStaBchCode = '" + poTaxAddr.FTAddStaBchCode.SP_COVtSQLString(cVB.tVB_BchCode) + "' ");
                oSql.AppendLine("	,FDLastUpdOn = GETDATE()");
                oSql.AppendLine("	,FTLastUpdBy = '" + poTaxAddr.FTLastUpdBy.SP_COVtSQLString() + "'");
                oSql.AppendLine("  ,FTAddName = '" + poTaxAddr.FTAddName.SP_COVtSQLString() + "'");
                oSql.AppendLine("  ,FTAddTel = '" + poTaxAddr.FTAddTel.SP_COVtSQLString() + "'");
                oSql.AppendLine("  ,FTAddFax = '" + poTaxAddr.FTAddFax.SP_COVtSQLString() + "'");
                oSql.AppendLine($"	WHERE FTAddTaxNo = '{poTaxAddr.FTAddTaxNo.SP_COVtSQLString()}' AND FNLngID = {cVB.nVB_Language} ");
                oSql.AppendLine("END");
                oSql.AppendLine("ELSE");
                oSql.AppendLine("BEGIN");
                oSql.AppendLine("	INSERT INTO TPSTWhTaxAddress_L ");
                oSql.AppendLine("  ( FTAddTaxNo, FNLngID, FTCstCode, FTAddName ");
                oSql.AppendLine("  , FTAddRmk, FTAddCountry, FTAreCode, FTZneCode, FTAddVersion ");
                oSql.AppendLine("  , FTAddV1No, FTAddV1Soi, FTAddV1Village, FTAddV1Road, FTAddV1SubDist ");
                oSql.AppendLine("  , FTAddV1DstCode, FTAddV1PvnCode, FTAddV1PostCode, FTAddV2Desc1, FTAddV2Desc2 ");
                oSql.AppendLine("  , FTAddWebsite, FTAddLongitude, FTAddLatitude, FTAddStaBusiness, FTAddStaHQ ");
                oSql.AppendLine("  , FTAddStaBchCode, FTAddTel, FTAddFax, FTAddRefNo, FDLastUpdOn ");
                oSql.AppendLine("  , FTLastUpdBy, FDCreateOn, FTCreateBy ) ");
                oSql.AppendLine("	VALUES");
                oSql.AppendLine($"	( '{poTaxAddr.FTAddTaxNo.SP_COVtSQLString()}', {cVB.nVB_Language}, '{poTaxAddr.FTCstCode.SP_COVtSQLString()}', '{poTaxAddr.FTAddName.SP_COVtSQLString()}' ");
                oSql.AppendLine("	, '" + poTaxAddr.FTAddRmk.SP_COVtSQLString() + "', 'TH', '" + poTaxAddr.FTAreCode.SP_COVtSQLString() + "', '" + poTaxAddr.FTZneCode.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddVersion.SP_COVtSQLString() + "' ");
                oSql.AppendLine("	, '" + poTaxAddr.FTAddV1No.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddV1Soi.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddV1Village.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddV1Road.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddV1SubDist.SP_COVtSQLString() + "' ");
                oSql.AppendLine("	, '" + poTaxAddr.FTAddV1DstCode.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddV1PvnCode.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddV1PostCode.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddV2Desc1.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddV2Desc2.SP_COVtSQLString() + "' ");
                oSql.AppendLine("	, '" + poTaxAddr.FTAddWebsite.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddLongitude.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddLatitude.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddStaBusiness.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddStaHQ.SP_COVtSQLString() + "' ");
                oSql.AppendLine("	, '" + poTaxAddr.FTAddStaBchCode.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddTel.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddFax.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddRefNo.SP_COVtSQLString() + "', GETDATE() ");
                oSql.AppendLine("	, '" + poTaxAddr.FTLastUpdBy.SP_COVtSQLString() + "', GETDATE(), '" + poTaxAddr.FTCreateBy.SP_COVtSQLString() + "' ) ");
                oSql.AppendLine("END");



                // The per-document copy is written only once. If TPSTTaxHDAddress already has a
                // row for this branch and document, later calls leave it unchanged even when the
                // address differs.
                oSql.AppendLine("IF NOT EXISTS(SELECT FTAddTaxNo FROM TPSTTaxHDAddress WITH(NOLOCK) WHERE FTBchCode = '" + cVB.tVB_BchCode.SP_COVtSQLString() + "' AND FTXshDocNo = '" + ptTaxDocNo.SP_COVtSQLString() + "' )");
                oSql.AppendLine("BEGIN");
                oSql.AppendLine("    INSERT INTO TPSTTaxHDAddress  ");
                oSql.AppendLine("     (FTBchCode, FTXshDocNo, FTAddTaxNo, FTAddName, FTAddRmk ");
                oSql.AppendLine("    , FTAddCountry, FTAreCode, FTZneCode, FTAddVersion, FTAddV1No ");
                oSql.AppendLine("    , FTAddV1Soi, FTAddV1Village, FTAddV1Road, FTAddV1SubDist, FTAddV1DstCode ");
                oSql.AppendLine("    , FTAddV1PvnCode, FTAddV1PostCode, FTAddV2Desc1, FTAddV2Desc2, FTAddWebsite ");
                oSql.AppendLine("    , FTAddLongitude, FTAddLatitude, FTAddStaBusiness, FTAddStaHQ, FTAddStaBchCode ");
                oSql.AppendLine("    , FTAddTel, FTAddFax, FTAddRefNo, FDLastUpdOn, FTLastUpdBy ");
                oSql.AppendLine("    , FDCreateOn, FTCreateBy) ");
                oSql.AppendLine("    	VALUES");
                oSql.AppendLine("    	( '" + cVB.tVB_BchCode.SP_COVtSQLString() + "', '" + ptTaxDocNo.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddTaxNo.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddName.SP_COVtSQLString() + "' ");
                oSql.AppendLine("    	, '" + poTaxAddr.FTAddRmk.SP_COVtSQLString() + "', 'TH', '" + poTaxAddr.FTAreCode.SP_COVtSQLString() + "', '" + poTaxAddr.FTZneCode.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddVersion.SP_COVtSQLString() + "' ");
                oSql.AppendLine("    	, '" + poTaxAddr.FTAddV1No.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddV1Soi.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddV1Village.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddV1Road.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddV1SubDist.SP_COVtSQLString() + "' ");
                oSql.AppendLine("    	, '" + poTaxAddr.FTAddV1DstCode.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddV1PvnCode.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddV1PostCode.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddV2Desc1.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddV2Desc2.SP_COVtSQLString() + "' ");
                oSql.AppendLine("    	, '" + poTaxAddr.FTAddWebsite.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddLongitude.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddLatitude.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddStaBusiness.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddStaHQ.SP_COVtSQLString() + "' ");
                oSql.AppendLine("    	, '" + poTaxAddr.FTAddStaBchCode.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddTel.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddFax.SP_COVtSQLString() + "', '" + poTaxAddr.FTAddRefNo.SP_COVtSQLString() + "', GETDATE() ");
                oSql.AppendLine("    	, '" + poTaxAddr.FTLastUpdBy.SP_COVtSQLString() + "', GETDATE(), '" + poTaxAddr.FTCreateBy.SP_COVtSQLString() + "') ");
                oSql.AppendLine("END");
                #endregion

                oDatabase.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
                oSql.Clear();
                oSql.AppendLine("SELECT FNAddSeqNo ");
                oSql.AppendLine("FROM TPSTWhTaxAddress_L WITH(NOLOCK) ");
                oSql.AppendLine("WHERE FTAddTaxNo = '" + poTaxAddr.FTAddTaxNo.SP_COVtSQLString() + "' ");
                oSql.AppendLine($"  AND FNLngID = {cVB.nVB_Language} ");
                // The read uses the same tax number and language key as the update-or-insert, so
                // it finds the row that was just updated or inserted.
                return oDatabase.C_GEToDataQuery<int>(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cWhTax", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return -1;
        }

        /// <summary>
        /// Copies one document between the real withholding-tax tables and their Tmp copies, in
        /// either direction. Both table arguments must be TPSTWhTaxHD or TPSTWhTaxHDTmp and must
        /// differ; otherwise false is returned without touching the database. The destination's
        /// rows for ptDocNo are deleted and then refilled from the source in one server
        /// transaction, so the destination ends up matching the source for that number. If the
        /// source has no rows, the destination only loses its rows.
        /// </summary>
        public static bool C_PRCbMoveDataWhTaxTable(string ptTblHDSrc, string ptTblHDDest, string ptDocNo)
        {
            try
            {
                //Connection
                cDatabase oDatabase = new cDatabase();
                StringBuilder oSql = new StringBuilder();

                // With equal names, the rows would be deleted and then copied from the now-empty
                // tables, so the same-table case is refused before any SQL is built.
                if (ptTblHDDest == ptTblHDSrc)
                {
                    return false;
                }

                #region กำหนด Source Table ที่ต้องการ Copy 

                string tSrcTblHD, tSrcTblHDCst, tSrcTblHDDocRef, tSrcTblDT;
                // Only the header table name is passed in. The customer, reference and line tables
                // are derived from it, so all four always come from the same set.
                switch (ptTblHDSrc)
                {
                    case "TPSTWhTaxHD":
                        tSrcTblHD = "TPSTWhTaxHD";
                        tSrcTblHDCst = "TPSTWhTaxHDCst";
                        tSrcTblHDDocRef = "TPSTWhTaxHDDocRef";
                        tSrcTblDT = "TPSTWhTaxDT";
                        break;
                    case "TPSTWhTaxHDTmp":
                        tSrcTblHD = "TPSTWhTaxHDTmp";
                        tSrcTblHDCst = "TPSTWhTaxHDCstTmp";
                        tSrcTblHDDocRef = "TPSTWhTaxHDDocRefTmp";
                        tSrcTblDT = "TPSTWhTaxDTTmp";
                        break;
                    default:
                        return false;
                }

                #endregion

                #region กำหนด Distanation Table ที่ต้องการ Copy 

                string tDestTblHD, tDestTblHDCst, tDestTblHDDocRef, tDestTblDT;
                switch (ptTblHDDest)
                {
                    case "TPSTWhTaxHD":
                        tDestTblHD = "TPSTWhTaxHD";
                        tDestTblHDCst = "TPSTWhTaxHDCst";
                        tDestTblHDDocRef = "TPSTWhTaxHDDocRef";
                        tDestTblDT = "TPSTWhTaxDT";
                        break;
                    case "TPSTWhTaxHDTmp":
                        tDestTblHD = "TPSTWhTaxHDTmp";
                        tDestTblHDCst = "TPSTWhTaxHDCstTmp";
                        tDestTblHDDocRef = "TPSTWhTaxHDDocRefTmp";
                        tDestTblDT = "TPSTWhTaxDTTmp";
                        break;
                    default:
                        return false;
                }

                #endregion

                // The number is escaped once and inlined in the copy statements, while the address
                // block below uses the @ptDocNo parameter instead.
                string tDocNo = ptDocNo.SP_COVtSQLString();

                oSql.Clear();

                oSql.AppendLine("BEGIN TRY");
                oSql.AppendLine("BEGIN TRANSACTION");

                // The deletes run in the order line, reference, customer, header, and the inserts
                // follow the same order. Each filters by document number alone, not by branch.
                oSql.AppendLine("DELETE " + tDestTblDT + " ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + tDocNo + "' ");
                oSql.AppendLine("DELETE " + tDestTblHDDocRef + " ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + tDocNo + "' ");
                oSql.AppendLine("DELETE " + tDestTblHDCst + " ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + tDocNo + "' ");
                oSql.AppendLine("DELETE " + tDestTblHD + " ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + tDocNo + "' ");

                oSql.AppendLine("INSERT " + tDestTblDT + " ");
                oSql.AppendLine("( ");
                oSql.AppendLine("	  FTBchCode, FTXshDocNo, FNXsdSeqNo, FTPdtCode, FTXsdPdtName ");
                oSql.AppendLine("	  , FTXsdWhType, FCXsdNet, FTXsdWhtCode, FCXsdWhtRate, FCXsdWhtAmt ");
                oSql.AppendLine("	  , FTXsdRmk, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine("	 ,FTXsdBarCode,FTPunCode,FTPunName,FCXsdFactor,FCXsdQty");
                oSql.AppendLine("	 , FCXsdQtyAll,FTXsdVatType,FTVatCode,FCXsdVatRate,FTXsdSaleType");
                oSql.AppendLine("	 , FCXsdSetPrice,FCXsdVat,FCXsdVatable");
                oSql.AppendLine(") ");
                oSql.AppendLine("SELECT FTBchCode, FTXshDocNo, FNXsdSeqNo, FTPdtCode, FTXsdPdtName ");
                oSql.AppendLine(", FTXsdWhType, FCXsdNet, FTXsdWhtCode, FCXsdWhtRate, FCXsdWhtAmt ");
                oSql.AppendLine(", FTXsdRmk, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine("	 ,FTXsdBarCode,FTPunCode,FTPunName,FCXsdFactor,FCXsdQty");
                oSql.AppendLine("	 , FCXsdQtyAll,FTXsdVatType,FTVatCode,FCXsdVatRate,FTXsdSaleType");
                oSql.AppendLine("	 , FCXsdSetPrice,FCXsdVat,FCXsdVatable");
                oSql.AppendLine("FROM " + tSrcTblDT + " WITH(NOLOCK) ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + tDocNo + "' ");

                oSql.AppendLine("INSERT " + tDestTblHDDocRef + " ");
                oSql.AppendLine("( ");
                oSql.AppendLine("	  FTBchCode, FTXshDocNo, FTXshRefDocNo, FTXshRefType, FTXshRefKey, FDXshRefDocDate ");
                oSql.AppendLine(") ");
                oSql.AppendLine("SELECT FTBchCode, FTXshDocNo, FTXshRefDocNo, FTXshRefType, FTXshRefKey, FDXshRefDocDate ");
                oSql.AppendLine("FROM " + tSrcTblHDDocRef + "  WITH(NOLOCK) ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + tDocNo + "' ");

                oSql.AppendLine("INSERT " + tDestTblHDCst + " ");
                oSql.AppendLine("( ");
                oSql.AppendLine("	  FTBchCode, FTXshDocNo, FTXshCardID, FTXshCstTel, FTXshCstName, FTXshCardNo ");
                oSql.AppendLine("	  , FNXshCrTerm, FDXshDueDate, FDXshBillDue, FTXshCtrName, FDXshTnfDate, FTXshRefTnfID ");
                oSql.AppendLine("	  , FTXshAddrShip, FTXshAddrTax ");
                oSql.AppendLine(") ");
                oSql.AppendLine("SELECT FTBchCode, FTXshDocNo, FTXshCardID, FTXshCstTel, FTXshCstName, FTXshCardNo ");
                oSql.AppendLine(", FNXshCrTerm, FDXshDueDate, FDXshBillDue, FTXshCtrName, FDXshTnfDate, FTXshRefTnfID ");
                oSql.AppendLine(", FTXshAddrShip, FTXshAddrTax ");
                oSql.AppendLine("FROM " + tSrcTblHDCst + " WITH(NOLOCK) ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + tDocNo + "' ");

                oSql.AppendLine("INSERT " + tDestTblHD + " ");
                oSql.AppendLine("( ");
                oSql.AppendLine("	  FTBchCode, FTXshDocNo, FDXshDocDate, FTXshCshOrCrd, FTXshVATInOrEx, FTPosCode ");
                oSql.AppendLine("	  , FTShfCode, FTUsrCode, FTXshApvCode, FTCstCode, FTXshRefExt, FDXshRefExtDate ");
                oSql.AppendLine("	  , FTXshRefInt, FDXshRefIntDate, FNXshDocPrint, FTRteCode, FCXshTotal, FCXshVat ");
                oSql.AppendLine("	  , FCXshVatable, FCXshWpTax, FCXshGrand, FTXshGndText, FTXshRmk, FTXshStaDoc, FTXshStaApv, FNXshStaDocAct ");
                oSql.AppendLine("	  , FNXshStaRef, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine(") ");
                oSql.AppendLine("SELECT FTBchCode, FTXshDocNo, FDXshDocDate, FTXshCshOrCrd, FTXshVATInOrEx, FTPosCode ");
                oSql.AppendLine(", FTShfCode, FTUsrCode, FTXshApvCode, FTCstCode, FTXshRefExt, FDXshRefExtDate ");
                oSql.AppendLine(", FTXshRefInt, FDXshRefIntDate, FNXshDocPrint, FTRteCode, FCXshTotal, FCXshVat ");
                oSql.AppendLine(", FCXshVatable, FCXshWpTax, FCXshGrand, FTXshGndText, FTXshRmk, FTXshStaDoc, FTXshStaApv, FNXshStaDocAct ");
                oSql.AppendLine(", FNXshStaRef, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ");
                oSql.AppendLine("FROM " + tSrcTblHD + " WITH(NOLOCK) ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + tDocNo + "' ");

                // From the download (TPSTWhTax*Tmp) the certificate's address comes along, as the
                // approval saves it (C_SAVnWhTaxAddress): into TPSTWhTaxAddress_L by tax number and
                // language, where the print reads it, and into TPSTTaxHDAddress of the document when
                // it has none, where the screen reads it when the customer master has no address of
                // the customer and tax number. A download of several certificates may repeat an
                // address: the latest row of a tax number and language is taken.
                if (ptTblHDSrc == "TPSTWhTaxHDTmp")
                {
                    // tAddCol lists the shared address columns once for the three statements
                    // below. In the TOP 1 select, "AD." is written before the first column and
                    // Replace inserts it after every ", ". For example, "FTAddName, FTAddRmk"
                    // becomes "AD.FTAddName, AD.FTAddRmk", so every column is read from the
                    // address alias.
                    string tAddCol = "FTAddName, FTAddRmk, FTAddCountry, FTAreCode, FTZneCode, FTAddVersion, FTAddV1No, FTAddV1Soi, FTAddV1Village, FTAddV1Road, FTAddV1SubDist " +
                        ", FTAddV1DstCode, FTAddV1PvnCode, FTAddV1PostCode, FTAddV2Desc1, FTAddV2Desc2, FTAddWebsite, FTAddLongitude, FTAddLatitude, FTAddStaBusiness, FTAddStaHQ " +
                        ", FTAddStaBchCode, FTAddTel, FTAddFax, FTAddRefNo, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy ";
                    // Rows are removed only for the tax number and language pairs that this
                    // document's downloaded addresses carry. The insert below then replaces those
                    // rows rather than adding duplicates, and other addresses in
                    // TPSTWhTaxAddress_L stay untouched.
                    oSql.AppendLine("DELETE FROM TPSTWhTaxAddress_L ");
                    oSql.AppendLine("WHERE EXISTS (SELECT 1 FROM TPSTWhTaxAddressTmp AD INNER JOIN TPSTWhTaxHDCstTmp HDC ON AD.FTAddTaxNo = HDC.FTXshAddrTax ");
                    oSql.AppendLine("	WHERE HDC.FTXshDocNo = @ptDocNo AND AD.FTAddTaxNo = TPSTWhTaxAddress_L.FTAddTaxNo AND AD.FNLngID = TPSTWhTaxAddress_L.FNLngID) ");
                    oSql.AppendLine("INSERT TPSTWhTaxAddress_L (FTAddTaxNo, FNLngID, FTCstCode, " + tAddCol + ") ");
                    oSql.AppendLine("SELECT FTAddTaxNo, FNLngID, FTCstCode, " + tAddCol);
                    // ROW_NUMBER restarts for each tax number and language, and FNRowNo = 1 keeps
                    // the row with the newest FDLastUpdOn. When the same address joins through
                    // several customer rows of the document, this partition also reduces those
                    // repeats to one row.
                    oSql.AppendLine("FROM (SELECT AD.*, ROW_NUMBER() OVER (PARTITION BY AD.FTAddTaxNo, AD.FNLngID ORDER BY AD.FDLastUpdOn DESC) AS FNRowNo ");
                    oSql.AppendLine("	FROM TPSTWhTaxAddressTmp AD INNER JOIN TPSTWhTaxHDCstTmp HDC ON AD.FTAddTaxNo = HDC.FTXshAddrTax WHERE HDC.FTXshDocNo = @ptDocNo) ADR ");
                    oSql.AppendLine("WHERE FNRowNo = 1 ");
                    // TOP 1 with this ORDER BY prefers a row in the current language
                    // (cVB.nVB_Language, passed as @pnLngID) and then the newest one. The NOT
                    // EXISTS check lets an address the document already has take precedence over
                    // the downloaded one.
                    oSql.AppendLine("INSERT TPSTTaxHDAddress (FTBchCode, FTXshDocNo, FTAddTaxNo, " + tAddCol + ") ");
                    oSql.AppendLine("SELECT TOP 1 HDC.FTBchCode, HDC.FTXshDocNo, AD.FTAddTaxNo, AD." + tAddCol.Replace(", ", ", AD."));
                    oSql.AppendLine("FROM TPSTWhTaxAddressTmp AD INNER JOIN TPSTWhTaxHDCstTmp HDC ON AD.FTAddTaxNo = HDC.FTXshAddrTax ");
                    oSql.AppendLine("WHERE HDC.FTXshDocNo = @ptDocNo AND NOT EXISTS (SELECT 1 FROM TPSTTaxHDAddress WHERE FTXshDocNo = @ptDocNo) ");
                    oSql.AppendLine("ORDER BY CASE WHEN AD.FNLngID = @pnLngID THEN 0 ELSE 1 END, AD.FDLastUpdOn DESC ");
                }

                // Success selects an empty string after the commit. The CATCH block rolls back and
                // selects the message without rethrowing, and the C# side turns a non-empty
                // message into an exception so it is logged and false is returned.
                oSql.AppendLine("     COMMIT TRANSACTION");
                oSql.AppendLine("     SELECT '' ");
                oSql.AppendLine("END TRY");
                oSql.AppendLine("BEGIN CATCH");
                oSql.AppendLine("     ROLLBACK TRAN;");
                oSql.AppendLine("     SELECT ERROR_MESSAGE() ");
                oSql.AppendLine("END CATCH");

                // The anonymous object supplies @ptDocNo and @pnLngID. When the source is the real
                // set, the script contains no parameters and these values are simply not
                // referenced.
                string tDataRtn = oDatabase.C_GEToDataQueryPrm<string>(oSql.ToString(), new { ptDocNo, pnLngID = cVB.nVB_Language });

                //Chk Error
                if (!string.IsNullOrEmpty(tDataRtn))
                {
                    throw new Exception(tDataRtn);
                }
                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cWhTax", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// Adds one to the print count of the header whose number is tC_DocNo, treating NULL as 0,
        /// so a first print stores 1. tC_DocNo must be set first. The filter has no branch, so
        /// every header with that number is counted up. Errors are only logged.
        /// </summary>
        public void C_PRCxIncreasePrnCount()
        {
            try
            {
                cDatabase oDatabase = new cDatabase();
                StringBuilder oSql = new StringBuilder();
                
                oSql.Clear();
                oSql.AppendLine("UPDATE TPSTWhTaxHD WITH(ROWLOCK) ");
                oSql.AppendLine("SET FNXshDocPrint = ISNULL(FNXshDocPrint,0)+1 ");
                oSql.AppendLine("WHERE FTXshDocNo = '" + this.tC_DocNo.SP_COVtSQLString() + "'");
                oDatabase.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cWhTax", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
        }

        #region Functionality

        /// <summary>
        /// Decides whether the selected quotation lines may go on a withholding-tax document. A
        /// line whose product in TCNMPdt does not have FTPdtStaAlwWHTax '1' (NULL counts as not
        /// allowed) triggers a prompt. Lines whose product is absent from TCNMPdt drop out of the
        /// inner join and never block. A null panPdtSeq throws inside the try and ends as false.
        /// </summary>
        public static bool C_CHKbAlwPdtWHTax(string ptDocNo, List<int> panPdtSeq)
        {
            try
            {
                cDatabase oDatabase = new cDatabase();
                StringBuilder oSql = new StringBuilder();
                DataTable odtTmp = new DataTable();
                
                oSql.Clear();
                oSql.AppendLine("SELECT DISTINCT SqDT.FTPdtCode ");
                oSql.AppendLine("FROM TARTSqDTTmp SqDT WITH(NOLOCK) ");
                oSql.AppendLine("INNER JOIN TCNMPdt PDT WITH(NOLOCK) ON ");
                oSql.AppendLine("	  SqDT.FTPdtCode = PDT.FTPdtCode ");
                oSql.AppendLine("WHERE SqDT.FTXshDocNo = '" + ptDocNo.SP_COVtSQLString() + "' ");
                oSql.AppendLine("	  AND ISNULL(PDT.FTPdtStaAlwWHTax,'') <> '1' ");
                // Sequence numbers are joined as plain integers, for example [2, 5] gives IN
                // (2,5).
                oSql.AppendLine("	  AND SqDT.FNXsdSeqNo IN (" + string.Join(",", panPdtSeq.Select(nSeq => nSeq.ToString()).ToArray()) + ") ");

                odtTmp = oDatabase.C_GEToDataQuery(oSql.ToString());
                // A null result is treated the same as an empty one, and either leads to true.
                if(odtTmp != null && odtTmp.Rows.Count > 0)
                {
                    // Only DialogResult.No stops here; any other answer from the prompt goes on to
                    // the permission check.
                    if(new cSP().SP_SHWoMsg(cVB.oVB_GBResource.GetString("tMsgPdtNotAlwWHTax"), 1, "") == System.Windows.Forms.DialogResult.No)
                    {
                        return false;
                    }

                    // Permission is checked only after the user chooses to go on, so a user
                    // without the WHTTAX permission still sees the prompt first and then gets
                    // false.
                    if (!new cFunctionKeyboard().C_CHKbAllowFunction("WHTTAX", "C_KBDxPdtAlwWHTax", ""))
                    {
                        return false;
                    }
                    
                    return true;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception oEx)
            {
                // Any exception, including one from the prompt or the permission check, is logged
                // and gives false, so the lines are treated as not allowed.
                new cLog().C_WRTxLog("cWhTax", MethodBase.GetCurrentMethod().Name + " : " + oEx.Message, true);
            }
            return false;
        }

        #endregion



    }
}
