/*
 * Builds, stores and posts full tax invoices and their credit notes for one POS. Receipts are
 * first copied into the per-POS ABB tables by C_PRCbSaleDoc2ABBTemp. C_PRCbSummaryABBtoTax then
 * merges them into one document in the per-POS working tables, C_PRCbLoadTaxTemp reads that
 * document into the public fields, and C_PRCbMoveDataTaxTable copies it between table families.
 * Table names are built from a family and a part name, and column lists come from the properties
 * of the model classes, so adding a property to a model adds a column to every copy and insert.
 * Approval, marking of receipts and reissue work on the posted tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using Dapper;
using TeldeVan.Models.Database;

namespace TeldeVan.Class
{
    /// <summary>
    /// Full tax invoice (document type 4) and its credit note (type 5) made from short receipts
    /// (ABB). A document is built in the working tables of this POS (TSTaxHD&lt;POS&gt;,
    /// TSTaxDT&lt;POS&gt; ...), from the receipts copied into TSABBHD&lt;POS&gt; ..., then moved to
    /// TPSTTax* when it is saved / approved. Table families are named by their header table:
    /// "TSTaxHD" (working), "TPSTTaxHD" (posted), "TPSTTaxHDTmp" (copy downloaded from the back
    /// office).
    /// </summary>
    public partial class cTax
    {
        #region "Attributes"

        /// <summary>Type of the document on screen: 4 full tax, 5 credit note of a full tax.</summary>
        public int nC_DocType = 4;

        /// <summary>Type picked on the full tax screen: 0 full tax, 1 credit note.</summary>
        public static int nC_DocTypeSelected = 0;

        /// <summary>Number of the document on screen.</summary>
        public string tC_TaxDocNo = "";

        /// <summary>Date of the document on screen.</summary>
        public DateTime dC_DocDate = DateTime.Now;

        /// <summary>
        /// Header of the document in memory. It is set by C_PRCbLoadTaxTemp and is null after a new
        /// document is started or when the working tables hold none. C_PRCbApproveTaxHD takes the
        /// grand total text from it when it is set.
        /// </summary>
        public cmlTPSTTaxHD oC_TaxHD;
        /// <summary>
        /// Customer and address rows of the loaded document. C_PRCbSaveTaxAddress also replaces
        /// oC_TaxHDAddr with the address it writes.
        /// </summary>
        public cmlTPSTTaxHDCst oC_TaxHDCst;
        public cmlTPSTTaxHDAddress oC_TaxHDAddr;
        /// <summary>
        /// The shown code never leaves these lists null: starting a new document or a load that
        /// finds no header resets them to empty lists. After a load, aoC_TaxHDDocRef holds only
        /// references with key ABB.
        /// </summary>
        public List<cmlTPSTTaxHDDocRef> aoC_TaxHDDocRef = new List<cmlTPSTTaxHDDocRef>();
        public List<cmlTPSTTaxHDDis> aoC_TaxHDDis = new List<cmlTPSTTaxHDDis>();
        public List<cmlTPSTTaxDT> aoC_TaxDT = new List<cmlTPSTTaxDT>();
        public List<cmlTPSTTaxDTDis> aoC_TaxDTDis = new List<cmlTPSTTaxDTDis>();
        public List<cmlTPSTTaxRC> aoC_TaxRC = new List<cmlTPSTTaxRC>();

        /// <summary>
        /// Tables of the receipt being referenced (set by C_GEToSalDoc*: the POS bill tables
        /// TSHD&lt;POS&gt;, the posted TPSTSal*, or the back-office copy TPSTSal*Tmp).
        /// </summary>
        public static string tC_Src_TblSalHD = "TPSTSalHD", tC_Src_TblSalHDDis = "TPSTSalHDDis", tC_Src_TblSalHDCst = "TPSTSalHDCst",
            tC_Src_TblSalDT = "TPSTSalDT", tC_Src_TblSalDTDis = "TPSTSalDTDis", tC_Src_TblSalDTSet = "TPSTSalDTSet",
            tC_Src_TblSalDTSN = "TPSTSalDTSN", tC_Src_TblSalPD = "TPSTSalPD", tC_Src_TblSalRC = "TPSTSalRC",
            tC_Src_TblSalRD = "TPSTSalRD", tC_Src_TblSalHDDocRef = "TPSTSalHDDocRef";

        /// <summary>Parts of a tax document and the model holding the columns of each.</summary>
        private static readonly KeyValuePair<string, Type>[] aoC_TaxPart = new[]
        {
            new KeyValuePair<string, Type>("HD", typeof(cmlTPSTTaxHD)),
            new KeyValuePair<string, Type>("HDCst", typeof(cmlTPSTTaxHDCst)),
            new KeyValuePair<string, Type>("HDDis", typeof(cmlTPSTTaxHDDis)),
            new KeyValuePair<string, Type>("HDDocRef", typeof(cmlTPSTTaxHDDocRef)),
            new KeyValuePair<string, Type>("HDAddress", typeof(cmlTPSTTaxHDAddress)),
            new KeyValuePair<string, Type>("DT", typeof(cmlTPSTTaxDT)),
            new KeyValuePair<string, Type>("DTDis", typeof(cmlTPSTTaxDTDis)),
            new KeyValuePair<string, Type>("RC", typeof(cmlTPSTTaxRC)),
        };

        /// <summary>Parts of a receipt copied into the ABB tables.</summary>
        private static readonly string[] atC_SalPart = { "HD", "HDCst", "HDDis", "DT", "DTDis", "RC" };

        #endregion

        #region "Table names"

        /// <summary>
        /// Table of one part of a family: ("TSTaxHD", "DT") gives TSTaxDT&lt;POS&gt;, ("TPSTTaxHD",
        /// "DT") TPSTTaxDT, ("TPSTTaxHDTmp", "DT") or ("", "DT") TPSTTaxDTTmp.
        /// </summary>
        public static string C_GETtTaxTable(string ptFamily, string ptPart)
        {
            // Example with POS code P1: ("TSTaxHD", "RC") gives TSTaxRCP1. An empty family is
            // treated as the downloaded copy, so C_DATxInsertHDDocRef can write to the Tmp tables
            // with "". Any other family throws, and every shown caller turns that into a logged
            // false or empty result.
            switch (ptFamily)
            {
                case "TSTaxHD": return "TSTax" + ptPart + cVB.tVB_PosCode;
                case "":
                case "TPSTTaxHDTmp": return "TPSTTax" + ptPart + "Tmp";
                case "TPSTTaxHD": return "TPSTTax" + ptPart;
                default: throw new ArgumentException("Tax table family " + ptFamily);
            }
        }

        /// <summary>ABB table of one part of a receipt: "DT" gives TSABBDT&lt;POS&gt;.</summary>
        private static string C_GETtABBTable(string ptPart)
        {
            // The POS code is appended with no separator, the same way as for the working tax
            // tables, so each POS has its own set of ABB tables.
            return "TSABB" + ptPart + cVB.tVB_PosCode;
        }

        /// <summary>Receipt source table of one part (tC_Src_TblSal*).</summary>
        private static string C_GETtSrcTable(string ptPart)
        {
            // Any part other than the six listed falls through to the document reference table.
            // The shown caller passes only the parts of atC_SalPart.
            switch (ptPart)
            {
                case "HD": return tC_Src_TblSalHD;
                case "HDCst": return tC_Src_TblSalHDCst;
                case "HDDis": return tC_Src_TblSalHDDis;
                case "DT": return tC_Src_TblSalDT;
                case "DTDis": return tC_Src_TblSalDTDis;
                case "RC": return tC_Src_TblSalRC;
                default: return tC_Src_TblSalHDDocRef;
            }
        }

        /// <summary>Columns of a part: the properties of its model (plus FTXshStaLog for the header).</summary>
        private static List<string> C_GETaTaxColumn(string ptPart)
        {
            // First throws for a part that is not in aoC_TaxPart. Distinct keeps a single entry
            // when a model exposes a property name twice, for example a property that hides an
            // inherited one.
            Type oType = aoC_TaxPart.First(oPart => oPart.Key == ptPart).Value;
            List<string> atCol = oType.GetProperties().Select(oProp => oProp.Name).Distinct().ToList();
            // FTXshStaLog is added for the header so that moves and reissues copy it between
            // families. C_INSxRow keeps a column only when the row object has a property of that
            // name, so an insert from a model without it leaves the column out.
            if (ptPart == "HD") atCol.Add("FTXshStaLog");
            return atCol;
        }

        /// <summary>
        /// Make sure the working tables of this POS exist (copies of TPSTTax* and TPSTSal*), so a
        /// new POS code works without a setup step.
        /// </summary>
        private static void C_PRCxPrepareWorkTable()
        {
            // Working tax tables take the structure of TPSTTax<part>, and ABB tables that of
            // TPSTSal<part>. Most entries that touch these tables call this first, so a missing
            // table is created before a DELETE or INSERT would fail on it.
            cDatabase oDatabase = new cDatabase();
            foreach (KeyValuePair<string, Type> oPart in aoC_TaxPart)
            {
                C_PRCxCreateIfMissing(oDatabase, "TPSTTax" + oPart.Key, C_GETtTaxTable("TSTaxHD", oPart.Key));
            }
            foreach (string tPart in atC_SalPart)
            {
                C_PRCxCreateIfMissing(oDatabase, "TPSTSal" + tPart, C_GETtABBTable(tPart));
            }
        }

        /// <summary>Create ptTable as an empty copy of ptFrom when it does not exist.</summary>
        private static void C_PRCxCreateIfMissing(cDatabase poDatabase, string ptFrom, string ptTable)
        {
            // OBJECT_ID with type U is null when no user table has that name. SELECT TOP 0 * INTO
            // then makes a table with the source's columns and no rows, without its keys or
            // indexes. An existing table is left as it is, even if its columns differ from the
            // source.
            poDatabase.C_SETnDataQueryPrm("IF OBJECT_ID(@ptTable, 'U') IS NULL SELECT TOP 0 * INTO " + ptTable + " FROM " + ptFrom, new { ptTable }, cVB.nVB_CmdTimeout);
        }

        #endregion

        #region "New document"

        /// <summary>
        /// Start a new document of type pnDocType (4 full tax, 5 credit note): the working tables
        /// of this POS are emptied, a number is made and the document in memory is cleared.
        /// </summary>
        public void C_PRCxClearGenNewDoc(int pnDocType)
        {
            try
            {
                nC_DocType = pnDocType;
                // nC_DocTypeSelected is static and shared by every cTax: type 5 sets it to 1, and
                // any other type sets it to 0.
                nC_DocTypeSelected = pnDocType == 5 ? 1 : 0;
                // Tables are created before they are emptied, because a DELETE on a missing table
                // would throw and stop the reset before a number is made.
                C_PRCxPrepareWorkTable();
                C_PRCbSetClearTaxTmp("TSTaxHD");
                C_PRCxClearABB();

                // The fields in memory are reset to match the emptied tables: headers to null and
                // lists to new empty lists.
                oC_TaxHD = null;
                oC_TaxHDCst = null;
                oC_TaxHDAddr = null;
                aoC_TaxHDDocRef = new List<cmlTPSTTaxHDDocRef>();
                aoC_TaxHDDis = new List<cmlTPSTTaxHDDis>();
                aoC_TaxDT = new List<cmlTPSTTaxDT>();
                aoC_TaxDTDis = new List<cmlTPSTTaxDTDis>();
                aoC_TaxRC = new List<cmlTPSTTaxRC>();
                // The shared reference number is cleared so that a new credit note does not pick
                // up an earlier full tax invoice in C_PRCbSummaryABBtoTax.
                cVB.tVB_RefDocNo = "";

                dC_DocDate = DateTime.Now;
                tC_TaxDocNo = C_GENtDocNo(pnDocType);
            }
            catch (Exception oEx)
            {
                // An exception skips the remaining steps, so the date and number may still belong
                // to the previous document.
                new cLog().C_WRTxLog("cTax", "C_PRCxClearGenNewDoc : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Next number of a document type: "FT" (full tax) or "FC" (credit note) + branch + yyMM +
        /// "-" + a 5-digit running number, one after the highest number of TPSTTaxHD with that
        /// prefix. Empty when it can not be read.
        /// </summary>
        public string C_GENtDocNo(int pnDocType)
        {
            try
            {
                // yyMM is formatted with the invariant culture so the year digits come from the
                // Gregorian calendar whatever the machine's culture is, including a Thai culture
                // whose default calendar is Buddhist. Type 5 uses FC and every other type uses FT.
                string tPrefix = (pnDocType == 5 ? "FC" : "FT") + cVB.tVB_BchCode + DateTime.Now.ToString("yyMM", System.Globalization.CultureInfo.InvariantCulture) + "-";
                // Only posted headers in TPSTTaxHD are searched. MAX compares strings, and because
                // the suffix is zero-padded to five digits the string order matches the numeric
                // order, so ...-00042 sorts after ...-00009.
                string tLast = new cDatabase().C_GEToDataQueryPrm<string>(
                    "SELECT MAX(FTXshDocNo) FROM TPSTTaxHD WHERE FTXshDocNo LIKE @ptPrefix", new { ptPrefix = tPrefix + "%" }, cVB.nVB_CmdTimeout);
                int nLast = 0;
                // When no posted number has this prefix, MAX gives null and nLast stays 0, so the
                // first number ends in 00001. A suffix that does not parse also leaves 0. Example:
                // the last number ...-00042 gives 42, and the new number ends in 00043.
                if (!string.IsNullOrEmpty(tLast) && tLast.Length > tPrefix.Length)
                {
                    int.TryParse(tLast.Substring(tPrefix.Length), out nLast);
                }
                return tPrefix + (nLast + 1).ToString("00000");
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cTax", "C_GENtDocNo : " + oEx.Message, true);
            }
            // Any exception gives an empty string.
            return "";
        }

        /// <summary>Empty every table of a family ("TSTaxHD": the working tables of this POS).</summary>
        public bool C_PRCbSetClearTaxTmp(string ptFamily)
        {
            try
            {
                StringBuilder oSql = new StringBuilder();
                // One DELETE per part of aoC_TaxPart goes into a single batch, so a family needs
                // all eight tables or the whole batch fails.
                foreach (KeyValuePair<string, Type> oPart in aoC_TaxPart)
                {
                    oSql.AppendLine("DELETE FROM " + C_GETtTaxTable(ptFamily, oPart.Key));
                }
                // A non-negative result from C_SETnDataQueryPrm is taken as success.
                return new cDatabase().C_SETnDataQueryPrm(oSql.ToString(), null, cVB.nVB_CmdTimeout) >= 0;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cTax", "C_PRCbSetClearTaxTmp : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>Empty the ABB tables of this POS.</summary>
        private void C_PRCxClearABB()
        {
            // There is no catch and no result check here: a failure goes to the caller, and
            // C_PRCxClearGenNewDoc logs it.
            StringBuilder oSql = new StringBuilder();
            foreach (string tPart in atC_SalPart)
            {
                oSql.AppendLine("DELETE FROM " + C_GETtABBTable(tPart));
            }
            new cDatabase().C_SETnDataQueryPrm(oSql.ToString(), null, cVB.nVB_CmdTimeout);
        }

        #endregion

        #region "Receipts (ABB)"

        /// <summary>
        /// Copy one receipt from the tables found by C_GEToSalDoc (tC_Src_TblSal*) into the ABB
        /// tables of this POS; a copy already there is replaced.
        /// </summary>
        public bool C_PRCbSaleDoc2ABBTemp(string ptDocNo)
        {
            try
            {
                // The ABB tables are created first because the batch below deletes from them.
                C_PRCxPrepareWorkTable();
                cDatabase oDatabase = new cDatabase();
                foreach (string tPart in atC_SalPart)
                {
                    string tSrc = C_GETtSrcTable(tPart);
                    // The column list comes from the sale model of the part and is written on both
                    // sides, so the ABB and source tables need those columns but not in the same
                    // order.
                    List<string> atCol = C_GETaSalColumn(tPart);
                    string tCol = string.Join(",", atCol);
                    // One batch runs per part: the earlier copy of this receipt is removed, then
                    // rows are copied only if the source table exists, since tC_Src_TblSal* may
                    // name a table this database lacks. A missing source leaves that part empty
                    // without an error. Rows are matched by number only, not by branch.
                    oDatabase.C_SETnDataQueryPrm(
                        "DELETE FROM " + C_GETtABBTable(tPart) + " WHERE FTXshDocNo = @ptDocNo " +
                        "IF OBJECT_ID('" + tSrc + "', 'U') IS NOT NULL INSERT INTO " + C_GETtABBTable(tPart) + " (" + tCol + ") SELECT " + tCol + " FROM " + tSrc + " WHERE FTXshDocNo = @ptDocNo",
                        new { ptDocNo }, cVB.nVB_CmdTimeout);
                }
                // Success means the header row arrived; other parts may have no rows, for example
                // a receipt without discounts.
                return oDatabase.C_GEToDataQueryPrm<int>("SELECT COUNT(*) FROM " + C_GETtABBTable("HD") + " WHERE FTXshDocNo = @ptDocNo", new { ptDocNo }, cVB.nVB_CmdTimeout) > 0;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cTax", "C_PRCbSaleDoc2ABBTemp : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>Columns of a receipt part copied into the ABB tables.</summary>
        private static List<string> C_GETaSalColumn(string ptPart)
        {
            // Any part other than the five named uses the payment model.
            Type oType;
            switch (ptPart)
            {
                case "HD": oType = typeof(cmlTPSTSalHD); break;
                case "HDCst": oType = typeof(cmlTPSTSalHDCst); break;
                case "HDDis": oType = typeof(cmlTPSTSalHDDis); break;
                case "DT": oType = typeof(cmlTPSTSalDT); break;
                case "DTDis": oType = typeof(cmlTPSTSalDTDis); break;
                default: oType = typeof(cmlTPSTSalRC); break;
            }
            return oType.GetProperties().Select(oProp => oProp.Name).Distinct().ToList();
        }

        /// <summary>Take a receipt out of the ABB tables of this POS.</summary>
        public bool C_PRCbDeleteABBforTax(string ptBchCode, string ptDocNo)
        {
            try
            {
                StringBuilder oSql = new StringBuilder();
                foreach (string tPart in atC_SalPart)
                {
                    // Rows are matched by branch and number, unlike the copy above, which matches
                    // by number only. The working tax tables stay as they are until
                    // C_PRCbSummaryABBtoTax rebuilds them.
                    oSql.AppendLine("DELETE FROM " + C_GETtABBTable(tPart) + " WHERE FTBchCode = @ptBchCode AND FTXshDocNo = @ptDocNo");
                }
                return new cDatabase().C_SETnDataQueryPrm(oSql.ToString(), new { ptBchCode, ptDocNo }, cVB.nVB_CmdTimeout) >= 0;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cTax", "C_PRCbDeleteABBforTax : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// Build the document in the working tables from every receipt of the ABB tables: the
        /// header sums their amounts, the lines, discounts and payments are renumbered one after
        /// the other, the customer is the first receipt's, and each receipt becomes a reference
        /// (type 1, key ABB). A customer or address already entered for the document is kept.
        /// </summary>
        public bool C_PRCbSummaryABBtoTax()
        {
            try
            {
                cDatabase oDatabase = new cDatabase();
                // Headers are read oldest first, so aoSalHD[0] is the earliest receipt and
                // supplies the shop, VAT mode, rate, customer and reference fields of the new
                // header.
                List<cmlTPSTSalHD> aoSalHD = oDatabase.C_GETaDataQueryPrm<cmlTPSTSalHD>("SELECT * FROM " + C_GETtABBTable("HD") + " ORDER BY FDXshDocDate, FTXshDocNo", null, cVB.nVB_CmdTimeout);
                List<cmlTPSTSalHDCst> aoSalCst = oDatabase.C_GETaDataQueryPrm<cmlTPSTSalHDCst>("SELECT * FROM " + C_GETtABBTable("HDCst"), null, cVB.nVB_CmdTimeout);
                List<cmlTPSTSalHDDis> aoSalHDDis = oDatabase.C_GETaDataQueryPrm<cmlTPSTSalHDDis>("SELECT * FROM " + C_GETtABBTable("HDDis"), null, cVB.nVB_CmdTimeout);
                // Lines and payments are sorted by receipt and then by sequence, so the
                // renumbering below keeps each receipt's own order.
                List<cmlTPSTSalDT> aoSalDT = oDatabase.C_GETaDataQueryPrm<cmlTPSTSalDT>("SELECT * FROM " + C_GETtABBTable("DT") + " ORDER BY FTXshDocNo, FNXsdSeqNo", null, cVB.nVB_CmdTimeout);
                List<cmlTPSTSalDTDis> aoSalDTDis = oDatabase.C_GETaDataQueryPrm<cmlTPSTSalDTDis>("SELECT * FROM " + C_GETtABBTable("DTDis"), null, cVB.nVB_CmdTimeout);
                List<cmlTPSTSalRC> aoSalRC = oDatabase.C_GETaDataQueryPrm<cmlTPSTSalRC>("SELECT * FROM " + C_GETtABBTable("RC") + " ORDER BY FTXshDocNo, FNXrcSeqNo", null, cVB.nVB_CmdTimeout);

                // The address and customer of the document are kept across the rebuild.
                List<cmlTPSTTaxHDAddress> aoAddr = oDatabase.C_GETaDataQueryPrm<cmlTPSTTaxHDAddress>("SELECT * FROM " + C_GETtTaxTable("TSTaxHD", "HDAddress") + " WHERE FTXshDocNo = @ptDocNo", new { ptDocNo = tC_TaxDocNo }, cVB.nVB_CmdTimeout);
                // Clearing deletes the address as well, which is why it was read just before; it
                // is written back at the end.
                C_PRCbSetClearTaxTmp("TSTaxHD");
                // With no receipts left, the working tables stay empty and true is returned before
                // the saved address is written back.
                if (aoSalHD.Count == 0) return true;

                // oAdd treats null as zero and never returns null, e.g. null + 12.50 = 12.50, so
                // the sums can start from the header's unset totals.
                Func<decimal?, decimal?, decimal?> oAdd = (pcA, pcB) => (pcA ?? 0) + (pcB ?? 0);
                cmlTPSTSalHD oFirst = aoSalHD[0];
                // FTXshRefExt and its date name only the first receipt; every receipt is recorded
                // in HDDocRef below. The number, type and date come from tC_TaxDocNo, nC_DocType
                // and dC_DocDate, so they reflect the last new document or load.
                cmlTPSTTaxHD oHD = new cmlTPSTTaxHD
                {
                    FTAgnCode = cVB.tVB_AgnCode, FTBchCode = cVB.tVB_BchCode, FTShpCode = oFirst.FTShpCode,
                    FTXshDocNo = tC_TaxDocNo, FNXshDocType = nC_DocType, FDXshDocDate = dC_DocDate,
                    FTXshCshOrCrd = oFirst.FTXshCshOrCrd, FTXshVATInOrEx = oFirst.FTXshVATInOrEx, FTDptCode = oFirst.FTDptCode,
                    FTWahCode = oFirst.FTWahCode, FTPosCode = cVB.tVB_PosCode, FTShfCode = cVB.tVB_ShfCode, FTUsrCode = cVB.tVB_UsrCode,
                    FTSpnCode = oFirst.FTSpnCode, FTCstCode = oFirst.FTCstCode, FTXshRefInt = oFirst.FTXshRefInt,
                    FDXshRefIntDate = oFirst.FDXshRefIntDate, FTXshRefExt = oFirst.FTXshDocNo, FDXshRefExtDate = oFirst.FDXshDocDate,
                    FTRteCode = oFirst.FTRteCode, FCXshRteFac = oFirst.FCXshRteFac, FNXshDocPrint = 0, FNXshStaDocAct = 1,
                    FTXshStaRefund = oFirst.FTXshStaRefund, FTXshStaPaid = oFirst.FTXshStaPaid,
                    FDLastUpdOn = DateTime.Now, FTLastUpdBy = cVB.tVB_UsrCode, FDCreateOn = DateTime.Now, FTCreateBy = cVB.tVB_UsrCode
                };
                // Every amount is summed over all receipts, e.g. grand totals of 100.00 and 50.25
                // give 150.25. Paid and left amounts are summed the same way.
                foreach (cmlTPSTSalHD oSal in aoSalHD)
                {
                    oHD.FCXshTotal = oAdd(oHD.FCXshTotal, oSal.FCXshTotal);
                    oHD.FCXshTotalNV = oAdd(oHD.FCXshTotalNV, oSal.FCXshTotalNV);
                    oHD.FCXshTotalNoDis = oAdd(oHD.FCXshTotalNoDis, oSal.FCXshTotalNoDis);
                    oHD.FCXshTotalB4DisChgV = oAdd(oHD.FCXshTotalB4DisChgV, oSal.FCXshTotalB4DisChgV);
                    oHD.FCXshTotalB4DisChgNV = oAdd(oHD.FCXshTotalB4DisChgNV, oSal.FCXshTotalB4DisChgNV);
                    oHD.FCXshDis = oAdd(oHD.FCXshDis, oSal.FCXshDis);
                    oHD.FCXshChg = oAdd(oHD.FCXshChg, oSal.FCXshChg);
                    oHD.FCXshTotalAfDisChgV = oAdd(oHD.FCXshTotalAfDisChgV, oSal.FCXshTotalAfDisChgV);
                    oHD.FCXshTotalAfDisChgNV = oAdd(oHD.FCXshTotalAfDisChgNV, oSal.FCXshTotalAfDisChgNV);
                    oHD.FCXshRefAEAmt = oAdd(oHD.FCXshRefAEAmt, oSal.FCXshRefAEAmt);
                    oHD.FCXshAmtV = oAdd(oHD.FCXshAmtV, oSal.FCXshAmtV);
                    oHD.FCXshAmtNV = oAdd(oHD.FCXshAmtNV, oSal.FCXshAmtNV);
                    oHD.FCXshVat = oAdd(oHD.FCXshVat, oSal.FCXshVat);
                    oHD.FCXshVatable = oAdd(oHD.FCXshVatable, oSal.FCXshVatable);
                    oHD.FCXshWpTax = oAdd(oHD.FCXshWpTax, oSal.FCXshWpTax);
                    oHD.FCXshGrand = oAdd(oHD.FCXshGrand, oSal.FCXshGrand);
                    oHD.FCXshRnd = oAdd(oHD.FCXshRnd, oSal.FCXshRnd);
                    oHD.FCXshPaid = oAdd(oHD.FCXshPaid, oSal.FCXshPaid);
                    oHD.FCXshLeft = oAdd(oHD.FCXshLeft, oSal.FCXshLeft);
                }
                // The text form of the grand total is built from the summed value after it is
                // passed through SP_SETtDecShwSve with the display decimals nVB_DecShow.
                oHD.FTXshGndText = cSale.C_GETtGndTextTH(new cSP().SP_SETtDecShwSve(1, oHD.FCXshGrand ?? 0, cVB.nVB_DecShow));
                C_INSxRow(oDatabase, "HD", oHD);

                // The first receipt's customer row is preferred, then any customer row. With none,
                // the row carries only the agency, branch and document keys.
                cmlTPSTSalHDCst oSalCst = aoSalCst.FirstOrDefault(oCst => oCst.FTXshDocNo == oFirst.FTXshDocNo) ?? aoSalCst.FirstOrDefault();
                cmlTPSTTaxHDCst oCst = new cmlTPSTTaxHDCst { FTAgnCode = cVB.tVB_AgnCode, FTBchCode = cVB.tVB_BchCode, FTXshDocNo = tC_TaxDocNo };
                if (oSalCst != null)
                {
                    oCst.FTXshCardID = oSalCst.FTXshCardID; oCst.FTXshCardNo = oSalCst.FTXshCardNo; oCst.FNXshCrTerm = oSalCst.FNXshCrTerm;
                    oCst.FDXshDueDate = oSalCst.FDXshDueDate; oCst.FDXshBillDue = oSalCst.FDXshBillDue; oCst.FTXshCtrName = oSalCst.FTXshCtrName;
                    oCst.FNXshAddrShip = oSalCst.FNXshAddrShip; oCst.FTXshAddrTax = oSalCst.FTXshAddrTax; oCst.FTXshCstTel = oSalCst.FTXshCstTel;
                    oCst.FTXshCstName = oSalCst.FTXshCstName; oCst.FTXshCstEmail = oSalCst.FTXshCstEmail;
                }
                C_INSxRow(oDatabase, "HDCst", oCst);

                // Header discounts of all receipts are copied as they are, without renumbering,
                // under the one document number.
                foreach (cmlTPSTSalHDDis oDis in aoSalHDDis)
                {
                    C_INSxRow(oDatabase, "HDDis", new cmlTPSTTaxHDDis
                    {
                        FTAgnCode = cVB.tVB_AgnCode, FTBchCode = cVB.tVB_BchCode, FTXshDocNo = tC_TaxDocNo, FDXhdDateIns = oDis.FDXhdDateIns,
                        FTXhdDisChgTxt = oDis.FTXhdDisChgTxt, FTXhdDisChgType = oDis.FTXhdDisChgType, FCXhdTotalAfDisChg = oDis.FCXhdTotalAfDisChg,
                        FCXhdDisChg = oDis.FCXhdDisChg, FCXhdAmt = oDis.FCXhdAmt
                    });
                }

                // Lines of all receipts are numbered 1, 2, 3 ... in receipt order; their discounts
                // follow the new numbers.
                int nSeq = 0;
                // The loop runs over headers, so lines whose receipt has no header row in the ABB
                // tables are not copied.
                foreach (cmlTPSTSalHD oSal in aoSalHD)
                {
                    foreach (cmlTPSTSalDT oDT in aoSalDT.Where(oItem => oItem.FTXshDocNo == oSal.FTXshDocNo))
                    {
                        nSeq++;
                        cmlTPSTTaxDT oTaxDT = new cmlTPSTTaxDT
                        {
                            FTAgnCode = cVB.tVB_AgnCode, FTBchCode = cVB.tVB_BchCode, FTXshDocNo = tC_TaxDocNo, FNXsdSeqNo = nSeq,
                            FTPdtCode = oDT.FTPdtCode, FTXsdPdtName = oDT.FTXsdPdtName, FTPunCode = oDT.FTPunCode, FTPunName = oDT.FTPunName,
                            FCXsdFactor = oDT.FCXsdFactor, FTXsdBarCode = oDT.FTXsdBarCode, FTSrnCode = oDT.FTSrnCode, FTPplCode = oDT.FTPplCode,
                            FTXsdVatType = oDT.FTXsdVatType, FTVatCode = oDT.FTVatCode, FCXsdVatRate = oDT.FCXsdVatRate, FTXsdSaleType = oDT.FTXsdSaleType,
                            FCXsdSalePrice = oDT.FCXsdSalePrice, FCXsdQty = oDT.FCXsdQty, FCXsdQtyAll = oDT.FCXsdQtyAll, FCXsdSetPrice = oDT.FCXsdSetPrice,
                            FCXsdAmtB4DisChg = oDT.FCXsdAmtB4DisChg, FTXsdDisChgTxt = oDT.FTXsdDisChgTxt, FCXsdDis = oDT.FCXsdDis, FCXsdChg = oDT.FCXsdChg,
                            FCXsdNet = oDT.FCXsdNet, FCXsdNetAfHD = oDT.FCXsdNetAfHD, FCXsdVat = oDT.FCXsdVat, FCXsdVatable = oDT.FCXsdVatable,
                            FCXsdWhtAmt = oDT.FCXsdWhtAmt, FTXsdWhtCode = oDT.FTXsdWhtCode, FCXsdWhtRate = oDT.FCXsdWhtRate, FCXsdCostIn = oDT.FCXsdCostIn,
                            FCXsdCostEx = oDT.FCXsdCostEx, FTXsdStaPdt = oDT.FTXsdStaPdt, FCXsdQtyLef = oDT.FCXsdQtyLef, FCXsdQtyRfn = oDT.FCXsdQtyRfn,
                            FTXsdStaPrcStk = oDT.FTXsdStaPrcStk, FTXsdStaAlwDis = oDT.FTXsdStaAlwDis, FNXsdPdtLevel = oDT.FNXsdPdtLevel,
                            FTXsdPdtParent = oDT.FTXsdPdtParent, FCXsdQtySet = oDT.FCXsdQtySet, FTPdtStaSet = oDT.FTPdtStaSet, FTXsdRmk = oDT.FTXsdRmk,
                            FDLastUpdOn = DateTime.Now, FTLastUpdBy = cVB.tVB_UsrCode, FDCreateOn = DateTime.Now, FTCreateBy = cVB.tVB_UsrCode
                        };
                        C_INSxRow(oDatabase, "DT", oTaxDT);
                        foreach (cmlTPSTSalDTDis oDis in aoSalDTDis.Where(oItem => oItem.FTXshDocNo == oSal.FTXshDocNo && oItem.FNXsdSeqNo == oDT.FNXsdSeqNo))
                        {
                            C_INSxRow(oDatabase, "DTDis", new cmlTPSTTaxDTDis
                            {
                                FTAgnCode = cVB.tVB_AgnCode, FTBchCode = cVB.tVB_BchCode, FTXshDocNo = tC_TaxDocNo, FNXsdSeqNo = nSeq, FTXsdSeqNo = nSeq,
                                FDXddDateIns = oDis.FDXddDateIns, FNXddStaDis = oDis.FNXddStaDis, FTXddDisChgTxt = oDis.FTXddDisChgTxt,
                                FTXddDisChgType = oDis.FTXddDisChgType, FCXddNet = oDis.FCXddNet, FCXddValue = oDis.FCXddValue
                            });
                        }
                    }
                }

                // Payments are renumbered 1, 2 ... in the order read, by receipt number and then
                // sequence. Unlike lines they are not filtered by header, so every ABB payment row
                // is copied.
                int nRcSeq = 0;
                foreach (cmlTPSTSalRC oRC in aoSalRC)
                {
                    nRcSeq++;
                    C_INSxRow(oDatabase, "RC", new cmlTPSTTaxRC
                    {
                        FTAgnCode = cVB.tVB_AgnCode, FTBchCode = cVB.tVB_BchCode, FTXshDocNo = tC_TaxDocNo, FNXrcSeqNo = nRcSeq,
                        FTRcvCode = oRC.FTRcvCode, FTRcvName = oRC.FTRcvName, FTXrcRefNo1 = oRC.FTXrcRefNo1, FTXrcRefNo2 = oRC.FTXrcRefNo2,
                        FDXrcRefDate = oRC.FDXrcRefDate, FTXrcRefDesc = oRC.FTXrcRefDesc, FTBnkCode = oRC.FTBnkCode, FTRteCode = oRC.FTRteCode,
                        FCXrcRteFac = oRC.FCXrcRteFac, FCXrcFrmLeftAmt = oRC.FCXrcFrmLeftAmt, FCXrcUsrPayAmt = oRC.FCXrcUsrPayAmt, FCXrcDep = oRC.FCXrcDep,
                        FCXrcNet = oRC.FCXrcNet, FCXrcChg = oRC.FCXrcChg, FTXrcRmk = oRC.FTXrcRmk, FTPhwCode = oRC.FTPhwCode,
                        FTXrcRetDocRef = oRC.FTXrcRetDocRef, FTXrcStaPayOffline = oRC.FTXrcStaPayOffline,
                        FDLastUpdOn = DateTime.Now, FTLastUpdBy = cVB.tVB_UsrCode, FDCreateOn = DateTime.Now, FTCreateBy = cVB.tVB_UsrCode
                    });
                }

                // Each receipt becomes a reference with type "1" and key ABB. C_PRCbLoadTaxTemp,
                // C_PRCbUpdateTaxDoc2ABB and C_PRCbChangeDocNo select references by this key.
                foreach (cmlTPSTSalHD oSal in aoSalHD)
                {
                    C_INSxRow(oDatabase, "HDDocRef", new cmlTPSTTaxHDDocRef
                    {
                        FTAgnCode = cVB.tVB_AgnCode, FTBchCode = cVB.tVB_BchCode, FTXshDocNo = tC_TaxDocNo,
                        FTXshRefDocNo = oSal.FTXshDocNo, FTXshRefType = "1", FTXshRefKey = "ABB", FDXshRefDocDate = oSal.FDXshDocDate
                    });
                }
                // A credit note also refers to the full tax invoice of the original receipt.
                if (nC_DocType == 5 && !string.IsNullOrEmpty(cVB.tVB_RefDocNo))
                {
                    // This row is dated with the current time, not with the date of the referenced
                    // invoice.
                    C_INSxRow(oDatabase, "HDDocRef", new cmlTPSTTaxHDDocRef
                    {
                        FTAgnCode = cVB.tVB_AgnCode, FTBchCode = cVB.tVB_BchCode, FTXshDocNo = tC_TaxDocNo,
                        FTXshRefDocNo = cVB.tVB_RefDocNo, FTXshRefType = "1", FTXshRefKey = "FULLTAX", FDXshRefDocDate = DateTime.Now
                    });
                }
                // The address rows were read with the current document number, so they go back
                // under the same number.
                foreach (cmlTPSTTaxHDAddress oAddr in aoAddr)
                {
                    C_INSxRow(oDatabase, "HDAddress", oAddr);
                }
                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cTax", "C_PRCbSummaryABBtoTax : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>Insert one row of a part into the working table of this POS, values as parameters.</summary>
        private static void C_INSxRow(cDatabase poDatabase, string ptPart, object poRow, string ptFamily = "TSTaxHD")
        {
            // The columns are the part's list narrowed to properties of the row object, so a
            // column without a matching property is left out of the insert. Each value is sent as
            // a named Dapper parameter, so null values need no special handling.
            PropertyInfo[] aoProp = poRow.GetType().GetProperties();
            List<string> atCol = C_GETaTaxColumn(ptPart).Where(tCol => aoProp.Any(oProp => oProp.Name == tCol)).ToList();
            DynamicParameters oPrm = new DynamicParameters();
            foreach (string tCol in atCol)
            {
                oPrm.Add(tCol, aoProp.First(oProp => oProp.Name == tCol).GetValue(poRow));
            }
            string tSql = "INSERT INTO " + C_GETtTaxTable(ptFamily, ptPart) + " (" + string.Join(",", atCol) + ") VALUES (" + string.Join(",", atCol.Select(tCol => "@" + tCol)) + ")";
            // A negative result becomes an exception, so a caller such as C_PRCbSummaryABBtoTax
            // stops at the first failed insert; rows inserted before it remain.
            if (poDatabase.C_SETnDataQueryPrm(tSql, oPrm, cVB.nVB_CmdTimeout) < 0)
            {
                throw new Exception("Insert " + C_GETtTaxTable(ptFamily, ptPart) + " fail");
            }
        }

        #endregion

        #region "Load / move"

        /// <summary>
        /// Load the document of the working tables of this POS into memory (header, customer,
        /// address, references, lines, discounts, payments); its number and type become the
        /// document on screen.
        /// </summary>
        public bool C_PRCbLoadTaxTemp()
        {
            try
            {
                cDatabase oDatabase = new cDatabase();
                C_PRCxPrepareWorkTable();
                // If the working table holds more than one header, the most recently created one
                // is loaded.
                oC_TaxHD = oDatabase.C_GETaDataQueryPrm<cmlTPSTTaxHD>("SELECT * FROM " + C_GETtTaxTable("TSTaxHD", "HD") + " ORDER BY FDCreateOn DESC", null, cVB.nVB_CmdTimeout).FirstOrDefault();
                // With no header, every part in memory is cleared and false is returned;
                // tC_TaxDocNo, the type and the date keep their previous values.
                if (oC_TaxHD == null)
                {
                    oC_TaxHDCst = null;
                    oC_TaxHDAddr = null;
                    aoC_TaxHDDocRef = new List<cmlTPSTTaxHDDocRef>();
                    aoC_TaxHDDis = new List<cmlTPSTTaxHDDis>();
                    aoC_TaxDT = new List<cmlTPSTTaxDT>();
                    aoC_TaxDTDis = new List<cmlTPSTTaxDTDis>();
                    aoC_TaxRC = new List<cmlTPSTTaxRC>();
                    return false;
                }
                tC_TaxDocNo = oC_TaxHD.FTXshDocNo;
                // A null type or date in the row keeps the value already in memory.
                nC_DocType = oC_TaxHD.FNXshDocType ?? nC_DocType;
                dC_DocDate = oC_TaxHD.FDXshDocDate ?? dC_DocDate;
                var oPrm = new { ptDocNo = tC_TaxDocNo };
                oC_TaxHDCst = oDatabase.C_GETaDataQueryPrm<cmlTPSTTaxHDCst>("SELECT * FROM " + C_GETtTaxTable("TSTaxHD", "HDCst") + " WHERE FTXshDocNo = @ptDocNo", oPrm, cVB.nVB_CmdTimeout).FirstOrDefault();
                oC_TaxHDAddr = oDatabase.C_GETaDataQueryPrm<cmlTPSTTaxHDAddress>("SELECT * FROM " + C_GETtTaxTable("TSTaxHD", "HDAddress") + " WHERE FTXshDocNo = @ptDocNo", oPrm, cVB.nVB_CmdTimeout).FirstOrDefault();
                // Only references with key ABB are loaded, so a credit note's FULLTAX reference is
                // not in aoC_TaxHDDocRef.
                aoC_TaxHDDocRef = oDatabase.C_GETaDataQueryPrm<cmlTPSTTaxHDDocRef>("SELECT * FROM " + C_GETtTaxTable("TSTaxHD", "HDDocRef") + " WHERE FTXshDocNo = @ptDocNo AND FTXshRefKey = 'ABB' ORDER BY FTXshRefDocNo", oPrm, cVB.nVB_CmdTimeout);
                aoC_TaxHDDis = oDatabase.C_GETaDataQueryPrm<cmlTPSTTaxHDDis>("SELECT * FROM " + C_GETtTaxTable("TSTaxHD", "HDDis") + " WHERE FTXshDocNo = @ptDocNo", oPrm, cVB.nVB_CmdTimeout);
                aoC_TaxDT = oDatabase.C_GETaDataQueryPrm<cmlTPSTTaxDT>("SELECT * FROM " + C_GETtTaxTable("TSTaxHD", "DT") + " WHERE FTXshDocNo = @ptDocNo ORDER BY FNXsdSeqNo", oPrm, cVB.nVB_CmdTimeout);
                aoC_TaxDTDis = oDatabase.C_GETaDataQueryPrm<cmlTPSTTaxDTDis>("SELECT * FROM " + C_GETtTaxTable("TSTaxHD", "DTDis") + " WHERE FTXshDocNo = @ptDocNo", oPrm, cVB.nVB_CmdTimeout);
                aoC_TaxRC = oDatabase.C_GETaDataQueryPrm<cmlTPSTTaxRC>("SELECT * FROM " + C_GETtTaxTable("TSTaxHD", "RC") + " WHERE FTXshDocNo = @ptDocNo ORDER BY FNXrcSeqNo", oPrm, cVB.nVB_CmdTimeout);
                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cTax", "C_PRCbLoadTaxTemp : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// Copy one document with all its parts from one table family to another ("TSTaxHD",
        /// "TPSTTaxHD", "TPSTTaxHDTmp"); rows of that document already in the target are
        /// replaced. The source keeps its rows.
        /// </summary>
        public static bool C_PRCbMoveDataTaxTable(string ptFrom, string ptTo, string ptDocNo)
        {
            try
            {
                // An empty number returns false before any table is touched.
                if (string.IsNullOrEmpty(ptDocNo)) return false;
                C_PRCxPrepareWorkTable();
                StringBuilder oSql = new StringBuilder();
                foreach (KeyValuePair<string, Type> oPart in aoC_TaxPart)
                {
                    // Columns come from the models, plus FTXshStaLog for the header, so every
                    // family must have them. Deleting before inserting means a repeated move
                    // replaces the rows instead of duplicating them.
                    string tCol = string.Join(",", C_GETaTaxColumn(oPart.Key));
                    oSql.AppendLine("DELETE FROM " + C_GETtTaxTable(ptTo, oPart.Key) + " WHERE FTXshDocNo = @ptDocNo");
                    oSql.AppendLine("INSERT INTO " + C_GETtTaxTable(ptTo, oPart.Key) + " (" + tCol + ") SELECT " + tCol + " FROM " + C_GETtTaxTable(ptFrom, oPart.Key) + " WHERE FTXshDocNo = @ptDocNo");
                }
                cDatabase oDatabase = new cDatabase();
                // All sixteen statements run as one batch, and a negative result gives false.
                if (oDatabase.C_SETnDataQueryPrm(oSql.ToString(), new { ptDocNo }, cVB.nVB_CmdTimeout) < 0) return false;
                // Success means the header exists in the target afterwards. Example: ("TSTaxHD",
                // "TPSTTaxHD", number) copies the working document into the posted tables.
                return oDatabase.C_GEToDataQueryPrm<int>("SELECT COUNT(*) FROM " + C_GETtTaxTable(ptTo, "HD") + " WHERE FTXshDocNo = @ptDocNo", new { ptDocNo }, cVB.nVB_CmdTimeout) > 0;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cTax", "C_PRCbMoveDataTaxTable : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>Insert a reference row into the HDDocRef table of a family.</summary>
        public static bool C_DATxInsertHDDocRef(cmlTPSTTaxHDDocRef poRef, string ptFamily)
        {
            try
            {
                // A missing date and agency are filled in on the passed object itself, so the
                // caller sees these defaults afterwards. ptFamily "" writes to the Tmp tables.
                if (poRef.FDXshRefDocDate == null) poRef.FDXshRefDocDate = DateTime.Now;
                if (poRef.FTAgnCode == null) poRef.FTAgnCode = cVB.tVB_AgnCode;
                C_INSxRow(new cDatabase(), "HDDocRef", poRef, ptFamily);
                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cTax", "C_DATxInsertHDDocRef : " + oEx.Message, true);
            }
            return false;
        }

        #endregion

        #region "Address / approve / cancel"

        /// <summary>
        /// Tax addresses of the master TCNMTaxAddress_L whose tax number or customer code is
        /// ptCode, the latest first (pnMode 1: of the current language or none given).
        /// </summary>
        public List<cmlTCNMTaxAddress> C_GETaTaxAddress(string ptCode, int pnMode)
        {
            try
            {
                // With pnMode 1, rows without a language are kept along with those of the current
                // language; any other mode ignores language. An exception gives an empty list.
                return new cDatabase().C_GETaDataQueryPrm<cmlTCNMTaxAddress>(
                    "SELECT * FROM TCNMTaxAddress_L WHERE (FTAddTaxNo = @ptCode OR FTCstCode = @ptCode)" +
                    (pnMode == 1 ? " AND (FNLngID IS NULL OR FNLngID = @pnLng)" : "") + " ORDER BY FDLastUpdOn DESC",
                    new { ptCode, pnLng = cVB.nVB_Language }, cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cTax", "C_GETaTaxAddress : " + oEx.Message, true);
            }
            return new List<cmlTCNMTaxAddress>();
        }

        /// <summary>
        /// Save the buyer's tax address: into the master TCNMTaxAddress_L (one row per tax number
        /// and language, replaced) and as the address of the document in the working tables,
        /// whose header and customer rows take the customer and tax number.
        /// </summary>
        public bool C_PRCbSaveTaxAddress(cmlTCNMTaxAddress poAddr)
        {
            try
            {
                cDatabase oDatabase = new cDatabase();
                // The defaults are filled before the DELETE because it matches on FNLngID; in SQL
                // a null language would match no row, and the old row would stay beside the new
                // one.
                poAddr.FTAgnCode = poAddr.FTAgnCode ?? cVB.tVB_AgnCode;
                poAddr.FDLastUpdOn = DateTime.Now;
                poAddr.FDCreateOn = poAddr.FDCreateOn ?? DateTime.Now;
                poAddr.FNLngID = poAddr.FNLngID ?? cVB.nVB_Language;
                // Deleting and then inserting replaces the row for this tax number and language.
                // The insert uses every property of cmlTCNMTaxAddress as a column.
                oDatabase.C_SETnDataQueryPrm("DELETE FROM TCNMTaxAddress_L WHERE FTAddTaxNo = @FTAddTaxNo AND FNLngID = @FNLngID", poAddr, cVB.nVB_CmdTimeout);
                List<string> atCol = typeof(cmlTCNMTaxAddress).GetProperties().Select(oProp => oProp.Name).ToList();
                if (oDatabase.C_SETnDataQueryPrm("INSERT INTO TCNMTaxAddress_L (" + string.Join(",", atCol) + ") VALUES (" + string.Join(",", atCol.Select(tCol => "@" + tCol)) + ")", poAddr, cVB.nVB_CmdTimeout) < 0)
                {
                    // When the master insert fails, the document's address is left unchanged.
                    return false;
                }

                cmlTPSTTaxHDAddress oAddr = new cmlTPSTTaxHDAddress
                {
                    FTAgnCode = cVB.tVB_AgnCode, FTBchCode = cVB.tVB_BchCode, FTXshDocNo = tC_TaxDocNo,
                    FTAddTaxNo = poAddr.FTAddTaxNo, FTAddName = poAddr.FTAddName, FTAddRmk = poAddr.FTAddRmk, FTAddCountry = poAddr.FTAddCountry,
                    FTAreCode = poAddr.FTAreCode, FTZneCode = poAddr.FTZneCode, FTAddVersion = poAddr.FTAddVersion, FTAddV1No = poAddr.FTAddV1No,
                    FTAddV1Soi = poAddr.FTAddV1Soi, FTAddV1Village = poAddr.FTAddV1Village, FTAddV1Road = poAddr.FTAddV1Road,
                    FTAddV1SubDist = poAddr.FTAddV1SubDist, FTAddV1DstCode = poAddr.FTAddV1DstCode, FTAddV1PvnCode = poAddr.FTAddV1PvnCode,
                    FTAddV1PostCode = poAddr.FTAddV1PostCode, FTAddV2Desc1 = poAddr.FTAddV2Desc1, FTAddV2Desc2 = poAddr.FTAddV2Desc2,
                    FTAddWebsite = poAddr.FTAddWebsite, FTAddLongitude = poAddr.FTAddLongitude, FTAddLatitude = poAddr.FTAddLatitude,
                    FTAddStaBusiness = poAddr.FTAddStaBusiness, FTAddStaHQ = poAddr.FTAddStaHQ, FTAddStaBchCode = poAddr.FTAddStaBchCode,
                    FTAddTel = poAddr.FTAddTel, FTAddFax = poAddr.FTAddFax, FTAddRefNo = poAddr.FTAddRefNo, FTAddPostCode = poAddr.FTAddPostCode,
                    FTAddEmail = poAddr.FTAddEmail, FDLastUpdOn = DateTime.Now, FTLastUpdBy = poAddr.FTLastUpdBy, FDCreateOn = DateTime.Now, FTCreateBy = poAddr.FTCreateBy
                };
                // The document address is replaced rather than added, so the document keeps a
                // single address row.
                oDatabase.C_SETnDataQueryPrm("DELETE FROM " + C_GETtTaxTable("TSTaxHD", "HDAddress") + " WHERE FTXshDocNo = @ptDocNo", new { ptDocNo = tC_TaxDocNo }, cVB.nVB_CmdTimeout);
                C_INSxRow(oDatabase, "HDAddress", oAddr);
                // The header takes FTCstCode as given, even when it is null. In the customer row
                // the tax number fills both FTXshAddrTax and FTXshCardID. The name comes from
                // cVB.tVB_CstName only when that is not empty; otherwise the stored name stays.
                // The results of these statements are not checked.
                oDatabase.C_SETnDataQueryPrm(
                    "UPDATE " + C_GETtTaxTable("TSTaxHD", "HD") + " SET FTCstCode = @ptCstCode WHERE FTXshDocNo = @ptDocNo " +
                    "UPDATE " + C_GETtTaxTable("TSTaxHD", "HDCst") + " SET FTXshAddrTax = @ptTaxNo, FTXshCardID = @ptTaxNo, FTXshCstName = ISNULL(NULLIF(@ptCstName,''), FTXshCstName), FTXshCstTel = @ptTel WHERE FTXshDocNo = @ptDocNo",
                    new { ptCstCode = poAddr.FTCstCode, ptDocNo = tC_TaxDocNo, ptTaxNo = poAddr.FTAddTaxNo, ptCstName = cVB.tVB_CstName, ptTel = poAddr.FTAddTel }, cVB.nVB_CmdTimeout);
                // Only the address in memory is refreshed; oC_TaxHD and oC_TaxHDCst keep the
                // values from the last load.
                oC_TaxHDAddr = oAddr;
                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cTax", "C_PRCbSaveTaxAddress : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// Approve a posted document: status and approval "1", approver, customer and remark
        /// set, the pending-save flag cleared.
        /// </summary>
        public bool C_PRCbApproveTaxHD(string ptDocNo, string ptCstCode, string ptRmk, string ptRsnCode)
        {
            try
            {
                cDatabase oDatabase = new cDatabase();
                // An empty customer code keeps the stored one, and an empty reason becomes NULL.
                // The grand total text comes from oC_TaxHD when it is loaded; otherwise the stored
                // text stays. The row is matched by number and the current branch.
                oDatabase.C_SETnDataQueryPrm(
                    "UPDATE TPSTTaxHD SET FTXshStaDoc = '1', FTXshStaApv = '1', FTXshStaLog = NULL, FTXshApvCode = @ptUsrCode" +
                    ", FTCstCode = ISNULL(NULLIF(@ptCstCode,''), FTCstCode), FTXshRmk = @ptRmk, FTRsnCode = NULLIF(@ptRsnCode,'')" +
                    ", FTXshGndText = ISNULL(@ptGndText, FTXshGndText), FDLastUpdOn = GETDATE(), FTLastUpdBy = @ptUsrCode" +
                    " WHERE FTXshDocNo = @ptDocNo AND FTBchCode = @ptBchCode",
                    new { ptUsrCode = cVB.tVB_UsrCode, ptCstCode, ptRmk, ptRsnCode, ptGndText = oC_TaxHD?.FTXshGndText, ptDocNo, ptBchCode = cVB.tVB_BchCode }, cVB.nVB_CmdTimeout);
                // The result is read back instead of taken from the update: true whenever the row
                // now shows approval "1", and false when this branch has no row with that number.
                return oDatabase.C_GEToDataQueryPrm<string>("SELECT FTXshStaApv FROM TPSTTaxHD WHERE FTXshDocNo = @ptDocNo AND FTBchCode = @ptBchCode", new { ptDocNo, ptBchCode = cVB.tVB_BchCode }, cVB.nVB_CmdTimeout) == "1";
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cTax", "C_PRCbApproveTaxHD : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// Mark every receipt referenced by the document (key ABB) as having this full tax
        /// invoice (FTXshDocVatFull), in the posted sales and in the table the receipt came from.
        /// </summary>
        public bool C_PRCbUpdateTaxDoc2ABB(string ptDocNo)
        {
            try
            {
                StringBuilder oSql = new StringBuilder();
                // The receipt list comes from the posted references in TPSTTaxHDDocRef, so the
                // document must be in the posted tables before this is called; references still in
                // the working tables are not seen.
                string tSub = "(SELECT FTXshRefDocNo FROM TPSTTaxHDDocRef WHERE FTXshDocNo = @ptDocNo AND FTXshRefKey = 'ABB')";
                oSql.AppendLine("UPDATE TPSTSalHD SET FTXshDocVatFull = @ptDocNo WHERE FTXshDocNo IN " + tSub);
                // When the receipt came from another table, such as the POS bill tables or the
                // downloaded copy, that table is marked too, guarded by an existence check.
                if (tC_Src_TblSalHD != "TPSTSalHD")
                {
                    oSql.AppendLine("IF OBJECT_ID('" + tC_Src_TblSalHD + "', 'U') IS NOT NULL UPDATE " + tC_Src_TblSalHD + " SET FTXshDocVatFull = @ptDocNo WHERE FTXshDocNo IN " + tSub);
                }
                return new cDatabase().C_SETnDataQueryPrm(oSql.ToString(), new { ptDocNo }, cVB.nVB_CmdTimeout) >= 0;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cTax", "C_PRCbUpdateTaxDoc2ABB : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// Reissue of a cancelled document: the posted document ptOldDocNo is copied into the
        /// working tables under the number ptNewDocNo, dated now, status "4", approved, with the
        /// reason and remark given (its references to receipts are kept).
        /// </summary>
        public bool C_PRCbChangeDocNo(string ptOldDocNo, string ptNewDocNo, string ptRsnCode, string ptRmk)
        {
            try
            {
                // The working tables are emptied first, so the reissued copy is the only document
                // in them.
                C_PRCxPrepareWorkTable();
                C_PRCbSetClearTaxTmp("TSTaxHD");
                StringBuilder oSql = new StringBuilder();
                foreach (KeyValuePair<string, Type> oPart in aoC_TaxPart)
                {
                    List<string> atCol = C_GETaTaxColumn(oPart.Key);
                    // Every column is copied as it is except FTXshDocNo, which is replaced by the
                    // new number passed as a parameter.
                    string tSel = string.Join(",", atCol.Select(tCol => tCol == "FTXshDocNo" ? "@ptNewDocNo" : tCol));
                    // For references, only rows with key ABB are copied, so other references of
                    // the old document are not carried over.
                    string tWhere = " WHERE FTXshDocNo = @ptOldDocNo" + (oPart.Key == "HDDocRef" ? " AND FTXshRefKey = 'ABB'" : "");
                    // Replace applies only to the literal " FROM TPSTTaxHD" and swaps in the
                    // posted table of the part, e.g. TPSTTaxDT for DT; for the header part it
                    // stays TPSTTaxHD.
                    oSql.AppendLine("INSERT INTO " + C_GETtTaxTable("TSTaxHD", oPart.Key) + " (" + string.Join(",", atCol) + ") SELECT " + tSel + " FROM TPSTTaxHD".Replace("TPSTTaxHD", C_GETtTaxTable("TPSTTaxHD", oPart.Key)) + tWhere);
                }
                // This UPDATE has no WHERE and changes every header row in the working table;
                // after the clear and copy, that is only the reissued document.
                oSql.AppendLine("UPDATE " + C_GETtTaxTable("TSTaxHD", "HD") + " SET FTXshStaDoc = '4', FTXshStaApv = '1', FTXshStaLog = NULL, FTRsnCode = @ptRsnCode, FTXshRmk = @ptRmk" +
                    ", FDXshDocDate = GETDATE(), FNXshDocPrint = 0, FTXshApvCode = @ptUsrCode, FTUsrCode = @ptUsrCode, FTPosCode = @ptPosCode, FTShfCode = @ptShfCode" +
                    ", FDCreateOn = GETDATE(), FTCreateBy = @ptUsrCode, FDLastUpdOn = GETDATE(), FTLastUpdBy = @ptUsrCode");
                cDatabase oDatabase = new cDatabase();
                // The batch result is not checked; success is judged by the header count below.
                oDatabase.C_SETnDataQueryPrm(oSql.ToString(), new { ptOldDocNo, ptNewDocNo, ptRsnCode, ptRmk, ptUsrCode = cVB.tVB_UsrCode, ptPosCode = cVB.tVB_PosCode, ptShfCode = cVB.tVB_ShfCode }, cVB.nVB_CmdTimeout);
                // The number in memory is set before the check, so it holds ptNewDocNo even when
                // false is returned. The other fields keep their values until C_PRCbLoadTaxTemp
                // runs.
                tC_TaxDocNo = ptNewDocNo;
                return oDatabase.C_GEToDataQueryPrm<int>("SELECT COUNT(*) FROM " + C_GETtTaxTable("TSTaxHD", "HD") + " WHERE FTXshDocNo = @ptNewDocNo", new { ptNewDocNo }, cVB.nVB_CmdTimeout) > 0;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cTax", "C_PRCbChangeDocNo : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// The receipt that a return bill (credit note ABB) was made from, searched by its number
        /// (FTXshRefInt of the return): FTXshDocNo, FTXshDocVatFull (its full tax invoice).
        /// </summary>
        public static DataTable C_GEToSalDocFrmCNABB(string ptRefInt)
        {
            try
            {
                // Posted sales are searched first, and the downloaded copy TPSTSalHDTmp only when
                // that finds nothing. NOLOCK reads without waiting for other transactions' locks,
                // and ISNULL gives "" when the receipt has no full tax invoice.
                DataTable oTbl = new cDatabase().C_GEToDataTablePrm(
                    "SELECT FTXshDocNo, ISNULL(FTXshDocVatFull,'') AS FTXshDocVatFull FROM TPSTSalHD WITH(NOLOCK) WHERE FTXshDocNo = @ptRefInt", new { ptRefInt }, cVB.nVB_CmdTimeout);
                if (oTbl != null && oTbl.Rows.Count > 0) return oTbl;
                // The second result is returned as it is, even when it has no rows.
                return new cDatabase().C_GEToDataTablePrm(
                    "SELECT FTXshDocNo, ISNULL(FTXshDocVatFull,'') AS FTXshDocVatFull FROM TPSTSalHDTmp WITH(NOLOCK) WHERE FTXshDocNo = @ptRefInt", new { ptRefInt }, cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cTax", "C_GEToSalDocFrmCNABB : " + oEx.Message, true);
            }
            // An exception gives an empty DataTable with no columns.
            return new DataTable();
        }

        #endregion
    }
}
