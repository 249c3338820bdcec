/*
 * Reads the adverts to show on the customer screen with one parameterised query through cDatabase,
 * using the current language from cVB and the local clock. Any failure is logged and becomes an
 * empty list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TeldeVan.Models.Other;

namespace TeldeVan.Class
{
    /// <summary>
    /// Data of the customer screen (advertising messages and their media)
    /// </summary>
    public class cCstScreen
    {
        /// <summary>
        /// Advertising messages in use today (TCNMAdMsg, texts of the current language in TCNMAdMsg_L)
        /// with their media (TCNMMediaObj), in advert then media order
        /// </summary>
        public static List<cmlAdMsgMedia> C_GETaListAdMsg()
        {
            StringBuilder oSql;
            try
            {
                oSql = new StringBuilder();
                oSql.AppendLine("SELECT ADV.FTAdvCode AS tAdvCode, ADV.FTAdvType AS tAdvType, ADVL.FTAdvName AS tAdvName, ADVL.FTAdvMsg AS tAdvMsg,");
                // An advert with no media row still comes back once, with media type 1 and null
                // media fields; an advert with three media comes back as three rows.
                oSql.AppendLine("ISNULL(MED.FNMedType, 1) AS nMedType, MED.FTMedFileType AS tMedFileType, MED.FTMedKey AS tMedKey, MED.FTMedPath AS tFTMedPath");
                oSql.AppendLine("FROM TCNMAdMsg ADV WITH(NOLOCK)");
                // Left join, so an advert without a text in the current language still appears,
                // with a null name and message.
                oSql.AppendLine("LEFT JOIN TCNMAdMsg_L ADVL WITH(NOLOCK) ON ADV.FTAdvCode = ADVL.FTAdvCode AND ADVL.FNLngID = @pnLngID");
                oSql.AppendLine("LEFT JOIN TCNMMediaObj MED WITH(NOLOCK) ON MED.FTMedRefID = ADV.FTAdvCode");
                oSql.AppendLine("WHERE ADV.FTAdvStaUse = '1'");
                // A null start or stop date leaves that side of the window open; both are compared
                // with the machine's time, passed as @pdNow.
                oSql.AppendLine("AND (ADV.FDAdvStart IS NULL OR ADV.FDAdvStart <= @pdNow)");
                oSql.AppendLine("AND (ADV.FDAdvStop IS NULL OR ADV.FDAdvStop >= @pdNow)");
                oSql.AppendLine("ORDER BY ADV.FNAdvSeqNo, MED.FNMedSeq");
                return new cDatabase().C_GETaDataQueryPrm<cmlAdMsgMedia>(oSql.ToString(), new { pnLngID = cVB.nVB_Language, pdNow = DateTime.Now });
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cCstScreen", "C_GETaListAdMsg : " + oEx.Message, true);
                return new List<cmlAdMsgMedia>();
            }
            finally
            {
                oSql = null;
            }
        }
    }
}
