/*
 * Loads the local currency from TFNMRate into the shared cVB fields with one plain query through
 * cDatabase; errors are only logged.
 */
using System;
using System.Data;
using System.Text;

namespace TeldeVan.Class
{
    /// <summary>
    /// Currency rates (TFNMRate)
    /// </summary>
    public class cRate
    {
        /// <summary>
        /// Read the local currency (FTRteStaLocal = '1', in use) into cVB.tVB_RateCode,
        /// cVB.tVB_RateSign and cVB.tVB_IsoCodeRteLocal; they stay as they are when none is found
        /// </summary>
        public void C_GETxCurrencyLocal()
        {
            StringBuilder oSql = new StringBuilder();
            DataTable oDbTbl;
            try
            {
                oSql.AppendLine("SELECT TOP 1 FTRteCode, FTRteSign, FTRteIsoCode");
                oSql.AppendLine("FROM TFNMRate WITH(NOLOCK)");
                oSql.AppendLine("WHERE FTRteStaLocal = '1' AND FTRteStaUse = '1'");
                // When several rates are flagged as local and in use, TOP 1 with this order takes
                // the lowest code.
                oSql.AppendLine("ORDER BY FTRteCode");
                oDbTbl = new cDatabase().C_GEToDataQuery(oSql.ToString());
                if (oDbTbl != null && oDbTbl.Rows.Count > 0)
                {
                    // Null columns become empty strings, so a found row always overwrites all
                    // three fields.
                    cVB.tVB_RateCode = oDbTbl.Rows[0]["FTRteCode"] == DBNull.Value ? "" : oDbTbl.Rows[0]["FTRteCode"].ToString();
                    cVB.tVB_RateSign = oDbTbl.Rows[0]["FTRteSign"] == DBNull.Value ? "" : oDbTbl.Rows[0]["FTRteSign"].ToString();
                    cVB.tVB_IsoCodeRteLocal = oDbTbl.Rows[0]["FTRteIsoCode"] == DBNull.Value ? "" : oDbTbl.Rows[0]["FTRteIsoCode"].ToString();
                }
            }
            catch (Exception oEx)
            {
                // A failed query leaves the three cVB fields as they were.
                new cLog().C_WRTxLog("cRate", "C_GETxCurrencyLocal : " + oEx.Message, true);
            }
        }
    }
}
