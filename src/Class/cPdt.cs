/*
 * Looks up products and their approved price changes with parameterised queries through cDatabase,
 * using cVB's language and command timeout. Errors are logged and give an empty list or null
 * instead of throwing.
 */
using System;

namespace TeldeVan.Class
{
    /// <summary>
    /// Products of this branch
    /// </summary>
    public class cPdt
    {
        /// <summary>
        /// Products whose code (ptPdtGrpType "1") or barcode ("2"; empty: either) is ptValue,
        /// one per barcode, with name and unit in the current language and the VAT rate in force
        /// of their VAT code (the latest start not after today).
        /// </summary>
        public System.Collections.Generic.List<TeldeVan.Models.Other.cmlPdtDetail> C_GETaPdt(string ptValue, string ptPdtGrpType)
        {
            try
            {
                // Only the filter column is built as text, from fixed choices; the searched value
                // is always a parameter. For example, "2" searches barcodes only, and any value
                // other than "1" or "2" matches either code or barcode.
                string tWhere = ptPdtGrpType == "1" ? "P.FTPdtCode = @ptValue" : ptPdtGrpType == "2" ? "B.FTBarCode = @ptValue" : "(P.FTPdtCode = @ptValue OR B.FTBarCode = @ptValue)";
                // Returns one row per product and barcode, ordered by code then barcode. A product
                // with no barcode still gives one row, with empty barcode and unit, unit factor 1
                // and price 0. The VAT join keeps only the rate whose start date is the latest one
                // not after the server's current date; with no such rate, the VAT rate reads 0.
                return new cDatabase().C_GETaDataQueryPrm<TeldeVan.Models.Other.cmlPdtDetail>(
                    "SELECT P.FTPdtCode AS tPdtCode, ISNULL(L.FTPdtName,'') AS tPdtName, ISNULL(B.FTBarCode,'') AS tBarcode" +
                    ", ISNULL(B.FTPunCode,'') AS tPunCode, ISNULL(U.FTPunName,'') AS tUnitName, ISNULL(S.FCPdtUnitFact,1) AS cUnitFactor" +
                    ", ISNULL(S.FCPdtPriceRET,0) AS cPdtPrice, ISNULL(P.FTPdtStaVat,'1') AS tPdtStaVat, P.FTVatCode AS tVatCode" +
                    ", ISNULL(V.FCVatRate,0) AS cPdtVatRate, P.FTPgpChain AS tPgpChain, P.FTPdtStkControl AS tStkControl" +
                    ", ISNULL(L.FTPdtRmk,'') AS tRemark, P.FTPdtStaAlwDis AS tStaAlwDis, NULL AS tPdtStaSet, P.FTPdtSetOrSN AS tPdtSetOrSN" +
                    " FROM TCNMPdt P LEFT JOIN TCNMPdt_L L ON P.FTPdtCode = L.FTPdtCode AND L.FNLngID = @pnLng" +
                    " LEFT JOIN TCNMPdtBar B ON P.FTPdtCode = B.FTPdtCode" +
                    " LEFT JOIN TCNMPdtPackSize S ON B.FTPdtCode = S.FTPdtCode AND B.FTPunCode = S.FTPunCode" +
                    " LEFT JOIN TCNMPdtUnit_L U ON B.FTPunCode = U.FTPunCode AND U.FNLngID = @pnLng" +
                    " LEFT JOIN TCNMVatRate V ON P.FTVatCode = V.FTVatCode AND V.FDVatStart = (SELECT MAX(R.FDVatStart) FROM TCNMVatRate R WHERE R.FTVatCode = P.FTVatCode AND R.FDVatStart <= GETDATE())" +
                    " WHERE " + tWhere + " ORDER BY P.FTPdtCode, B.FTBarCode",
                    new { ptValue = ptValue ?? "", pnLng = cVB.nVB_Language }, cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cPdt", "C_GETaPdt : " + oEx.Message, true);
            }
            // Reached only when the query threw, since success returns inside the try.
            return new System.Collections.Generic.List<TeldeVan.Models.Other.cmlPdtDetail>();
        }

        /// <summary>
        /// Price change of a product unit, approved (TCNTPdtPriceOff.FTAprStaAdj = '1'), the
        /// latest first; null when there is none.
        /// </summary>
        public TeldeVan.Models.Other.cmlPdtPriceOff C_GEToPriceOff(string ptPdtCode, string ptPunCode)
        {
            try
            {
                // Rows are newest first by FDLastUpdOn, so the first row is the latest approved
                // change. cPriDiff is the price before minus the price after, for example 100 - 80
                // = 20.
                System.Collections.Generic.List<TeldeVan.Models.Other.cmlPdtPriceOff> aoOff = new cDatabase().C_GETaDataQueryPrm<TeldeVan.Models.Other.cmlPdtPriceOff>(
                    "SELECT FTSpePdtCode AS tPdtCode, FTUnitCode AS tPunCode, FCB4PriOff AS cB4PriOff, FCPriVal AS cPriVal, FCAfPriOff AS cAfPriOff" +
                    ", FCB4PriOff - FCAfPriOff AS cPriDiff, FTAprStaAdj AS tPriStaAdj, FTRemark AS tRemark" +
                    " FROM TCNTPdtPriceOff WHERE FTSpePdtCode = @ptPdtCode AND FTUnitCode = @ptPunCode AND FTAprStaAdj = '1' ORDER BY FDLastUpdOn DESC",
                    new { ptPdtCode = ptPdtCode ?? "", ptPunCode = ptPunCode ?? "" }, cVB.nVB_CmdTimeout);
                // A null or empty result gives null, the same as an error, so callers cannot tell
                // the two apart.
                return aoOff != null && aoOff.Count > 0 ? aoOff[0] : null;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cPdt", "C_GEToPriceOff : " + oEx.Message, true);
            }
            return null;
        }
    }
}
