/*
 * Fills shared cVB settings for the current branch and POS when constructed: first the POS row,
 * then its hardware list. Nothing is returned; a failure is logged and keeps whatever was loaded
 * before it.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace TeldeVan.Class
{
    /// <summary>
    /// This POS machine (TCNMPos of cVB.tVB_BchCode / cVB.tVB_PosCode)
    /// </summary>
    public class cPos
    {
        /// <summary>
        /// Load the data of this POS into cVB (type, registration number, summary print, hardware)
        /// </summary>
        public cPos()
        {
            StringBuilder oSql;
            try
            {
                // Without a POS code nothing is read and cVB is left unchanged.
                if (string.IsNullOrEmpty(cVB.tVB_PosCode)) return;
                oSql = new StringBuilder();
                oSql.AppendLine("SELECT TOP 1 FTPosType, FTPosRegNo, FTPosStaSumPrn");
                oSql.AppendLine("FROM TCNMPos WITH(NOLOCK)");
                oSql.AppendLine("WHERE FTBchCode = @ptBchCode AND FTPosCode = @ptPosCode");
                // Rows come back as name-to-value dictionaries. When no row matches, the loop does
                // nothing and the previous cVB values stay.
                foreach (IDictionary<string, object> oPos in new cDatabase().C_GETaDataQueryPrm<object>(oSql.ToString(), new { ptBchCode = cVB.tVB_BchCode, ptPosCode = cVB.tVB_PosCode }))
                {
                    cVB.tVB_PosType = Convert.ToString(oPos["FTPosType"]);
                    cVB.tVB_PosRegNo = Convert.ToString(oPos["FTPosRegNo"]);
                    // A value that is not a number sets nVB_StaSumPrn to 0.
                    int.TryParse(Convert.ToString(oPos["FTPosStaSumPrn"]), out cVB.nVB_StaSumPrn);
                }
                // its hardware (cash drawer 002, EDC 004 ...)
                cVB.aoVB_PosHW = new cDatabase().C_GETaDataQueryPrm<TeldeVan.Models.Database.cmlTCNMPosHW>("SELECT * FROM TCNMPosHW WITH(NOLOCK) WHERE FTBchCode = @ptBchCode AND FTPosCode = @ptPosCode ORDER BY FNPhwSeq", new { ptBchCode = cVB.tVB_BchCode, ptPosCode = cVB.tVB_PosCode });
            }
            catch (Exception oEx)
            {
                // An error in the POS query also skips the hardware load.
                new cLog().C_WRTxLog("cPos", "cPos : " + oEx.Message, true);
            }
            finally
            {
                oSql = null;
            }
        }
    }
}
