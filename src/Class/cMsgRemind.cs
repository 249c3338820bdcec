using System;
using TeldeVan.Models.Database;
using TeldeVan.Models.Other;

namespace TeldeVan.Class
{
    /// <summary>
    /// Message reminders (notices of download / upload results) : TCNTMsgRemind, texts in TCNTMsgRemind_L
    /// </summary>
    public class cMsgRemind
    {
        /// <summary>
        /// Largest reminder sequence stored (0 when there is none)
        /// </summary>
        public int C_GETnMaxSeq()
        {
            try
            {
                return new cDatabase().C_GEToDataQueryPrm<int?>("SELECT MAX(FNMsgSeq) FROM TCNTMsgRemind WITH(NOLOCK)", null) ?? 0;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cMsgRemind", "C_GETnMaxSeq : " + oEx.Message, true);
                return 0;
            }
        }

        /// <summary>
        /// Insert a reminder with its text in Thai (FNLngID 1) and English (FNLngID 2)
        /// </summary>
        /// <param name="poMsg">reminder (sequence, type, group, create date / user)</param>
        /// <param name="poMsgLng">text of the reminder in each language</param>
        public void C_INSxMsgRemind(cmlTCNTMsgRemind poMsg, cmlMsgLng poMsgLng)
        {
            System.Text.StringBuilder oSql;
            try
            {
                if (poMsg == null) return;
                oSql = new System.Text.StringBuilder();
                oSql.AppendLine("INSERT INTO TCNTMsgRemind (FNMsgSeq, FNMsgType, FTMsgGroup, FDCreateOn, FTCreateBy)");
                oSql.AppendLine("VALUES (@pnMsgSeq, @pnMsgType, @ptMsgGroup, @pdCreateOn, @ptCreateBy)");
                if (poMsgLng != null)
                {
                    oSql.AppendLine("INSERT INTO TCNTMsgRemind_L (FNMsgSeq, FNLngID, FTMsgName) VALUES (@pnMsgSeq, 1, @ptNameTH)");
                    oSql.AppendLine("INSERT INTO TCNTMsgRemind_L (FNMsgSeq, FNLngID, FTMsgName) VALUES (@pnMsgSeq, 2, @ptNameEN)");
                }
                new cDatabase().C_SETnDataQueryPrm(oSql.ToString(), new
                {
                    pnMsgSeq = poMsg.FNMsgSeq,
                    pnMsgType = poMsg.FNMsgType,
                    ptMsgGroup = poMsg.FTMsgGroup,
                    pdCreateOn = poMsg.FDCreateOn ?? DateTime.Now,
                    ptCreateBy = poMsg.FTCreateBy,
                    ptNameTH = poMsgLng?.ptNameTH,
                    ptNameEN = poMsgLng?.ptNameEN
                }, cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cMsgRemind", "C_INSxMsgRemind : " + oEx.Message, true);
            }
            finally
            {
                oSql = null;
            }
        }
    }
}
