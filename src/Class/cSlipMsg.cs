using System;
using System.Collections.Generic;
using System.Text;

namespace TeldeVan.Class
{
    /// <summary>
    /// Slip messages (header / footer lines of the slip) of the branch
    /// </summary>
    public class cSlipMsg
    {
        /// <summary>
        /// Lines of the branch's slip message in the current language, loaded by C_GETxSlipMsg:
        /// each row FTSmgType (1 = header, 2 = footer), FNSmgSeq, FTSmgName, in that order.
        /// </summary>
        public static List<IDictionary<string, object>> aoC_SlipMsgDT = new List<IDictionary<string, object>>();

        /// <summary>
        /// Load again the slip-message code of the branch (TCNMBranch.FTSmgCode into cVB.tVB_SmgCodeBch)
        /// and its lines (TCNMSlipMsgDT_L, current language)
        /// </summary>
        public static void C_GETxSlipMsg()
        {
            StringBuilder oSql;
            List<IDictionary<string, object>> aoLine;
            try
            {
                oSql = new StringBuilder();
                oSql.AppendLine("SELECT TOP 1 FTSmgCode FROM TCNMBranch WITH(NOLOCK)");
                oSql.AppendLine("WHERE FTBchCode = @ptBchCode");
                cVB.tVB_SmgCodeBch = new cDatabase().C_GEToDataQueryPrm<string>(oSql.ToString(), new { ptBchCode = cVB.tVB_BchCode });

                aoLine = new List<IDictionary<string, object>>();
                if (!string.IsNullOrEmpty(cVB.tVB_SmgCodeBch))
                {
                    oSql.Clear();
                    oSql.AppendLine("SELECT FTSmgType, FNSmgSeq, FTSmgName FROM TCNMSlipMsgDT_L WITH(NOLOCK)");
                    oSql.AppendLine("WHERE FTSmgCode = @ptSmgCode AND FNLngID = @pnLngID");
                    oSql.AppendLine("ORDER BY FTSmgType, FNSmgSeq");
                    foreach (IDictionary<string, object> oRow in new cDatabase().C_GETaDataQueryPrm<object>(oSql.ToString(), new { ptSmgCode = cVB.tVB_SmgCodeBch, pnLngID = cVB.nVB_Language }))
                    {
                        aoLine.Add(oRow);
                    }
                }
                aoC_SlipMsgDT = aoLine;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSlipMsg", "C_GETxSlipMsg : " + oEx.Message, true);
            }
            finally
            {
                oSql = null;
            }
        }

        /// <summary>
        /// Draw the lines of one type (1 header, 2 footer) of a slip message, centred one under
        /// the other (18 px each) from pnTop; returns the cursor under the last line.
        /// </summary>
        public int C_GETnSlipMsg(string ptSmgCode, string ptType, System.Drawing.Font poFont, System.Drawing.Graphics poGraphic, int pnWidth, int pnTop)
        {
            try
            {
                List<string> atLine = new cDatabase().C_GETaDataQueryPrm<string>(
                    "SELECT FTSmgName FROM TCNMSlipMsgDT_L WITH(NOLOCK) WHERE FTSmgCode = @ptSmgCode AND FTSmgType = @ptType AND FNLngID = @pnLngID ORDER BY FNSmgSeq",
                    new { ptSmgCode, ptType, pnLngID = cVB.nVB_Language });
                using (System.Drawing.StringFormat oCenter = new System.Drawing.StringFormat { Alignment = System.Drawing.StringAlignment.Center })
                {
                    foreach (string tLine in atLine)
                    {
                        pnTop += 18;
                        poGraphic.DrawString(tLine ?? "", poFont, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(0, pnTop, pnWidth, 18), oCenter);
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSlipMsg", "C_GETnSlipMsg : " + oEx.Message, true);
            }
            return pnTop;
        }

        /// <summary>
        /// Draw the lines of one type (1 header, 2 footer) of the branch's slip message
        /// (cVB.tVB_SmgCodeBch, loaded by C_GETxSlipMsg when empty) in the slip header font;
        /// returns the cursor under the last line.
        /// </summary>
        public int C_GETnSlipMsg(string ptType, System.Drawing.Graphics poGraphic, int pnWidth, int pnTop)
        {
            try
            {
                if (string.IsNullOrEmpty(cVB.tVB_SmgCodeBch)) C_GETxSlipMsg();
                return C_GETnSlipMsg(cVB.tVB_SmgCodeBch ?? "", ptType, cVB.aoVB_PInvLayout[1], poGraphic, pnWidth, pnTop);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSlipMsg", "C_GETnSlipMsg : " + oEx.Message, true);
            }
            return pnTop;
        }
    }
}
