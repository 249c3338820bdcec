/*
 * Inserts one attachment row keyed by a table name and two IDs, taking the file type and name from
 * the path; any exception is caught and the method returns false instead of throwing.
 */
using System;
using System.Linq;
using System.Text;

namespace TeldeVan.Class
{
    public class cFileAttach
    {

        public bool C_INSbFileAttach(string ptRefTable, string ptRefID1, string ptRefID2, string ptFullPath)
        {
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase pDatabase = new cDatabase();
                string tFilename;
                
                // The type is the text after the last dot, so "C:\docs\report.pdf" gives "pdf".
                string tFleType = ptFullPath.Split('.').LastOrDefault().SP_PRCtParseString("");
                // The name is the last backslash segment with ".type" removed, so the same path
                // gives "report".
                tFilename = ptFullPath.Split('\\').LastOrDefault().SP_PRCtParseString( "").Replace("." + tFleType, "");
                
                oSql.Clear();
                oSql.AppendLine("INSERT TCNMFleObj");
                oSql.AppendLine("   ( FTFleRefTable, FTFleRefID1, FTFleRefID2 ");
                oSql.AppendLine("   , FNFleSeq, FTFleType, FTFleObj, FTFleName");
                oSql.AppendLine("   , FDLastUpdOn, FTLastUpdBy , FDCreateOn, FTCreateBy ) ");
                oSql.AppendLine("VALUES ");
                oSql.AppendLine("   ( '" + C_ESCtSql(ptRefTable) + "' , '" + C_ESCtSql(ptRefID1) + "' , '" + C_ESCtSql(ptRefID2) + "'  ");
                // Sequence numbers run per table and ID pair: the first attachment gets 1, each
                // later one MAX+1.
                oSql.AppendLine("   , (SELECT ISNULL(MAX(FNFleSeq),0)+1 FROM TCNMFleObj WHERE FTFleRefTable='" + C_ESCtSql(ptRefTable) + "' AND FTFleRefID1='" + C_ESCtSql(ptRefID1) + "' AND FTFleRefID2='" + C_ESCtSql(ptRefID2) + "' )  ");
                oSql.AppendLine("   , '" + C_ESCtSql(tFleType) + "' , '" + C_ESCtSql(ptFullPath) + "' , '" + C_ESCtSql(tFilename) + "' ");
                oSql.AppendLine("   , GETDATE() , '" + C_ESCtSql(cVB.tVB_UsrCode) + "'  ");
                oSql.AppendLine("   , GETDATE() , '" + C_ESCtSql(cVB.tVB_UsrCode) + "'  ) ");
                pDatabase.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);

                return true;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cmlFileAttach", "C_INSbFileAttach " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// Doubles single quotes so each value stays inside its SQL string literal; null returns
        /// null, which concatenates as an empty literal.
        /// </summary>
        private static string C_ESCtSql(string ptValue)
        {
            return ptValue?.Replace("'", "''");
        }
    }

}
