/*
 * Checks monetary values against role-based limit rules read from the database and shows a warning
 * or error for the first rule that is broken, returning whether the operation may go on.
 * C_GETcLimitRol loads the rules for one limit header and the caller's roles, and
 * C_CHKbShowLimitMsg walks them in a fixed order and shows the message. The discount checks chain
 * these steps. C_GEToLimSumGrp finds the headers tied to a discount code, percentage maximums are
 * turned into amounts, discounts already on the document are added to the new value, and the total
 * goes to C_CHKbShowLimitMsg. Separate helpers read the database file's drive and that drive's
 * size in megabytes. Every public method logs its exceptions and returns a permissive default
 * (true, 0, empty list or empty string) instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TeldeVan.Models.Other;

namespace TeldeVan.Class
{
    public static class cLimit
    {
        /// <summary>
        /// ตรวจสอบ Limit บิล
        /// </summary>
        /// <remarks>หากอนุญาต ให้ไปต่อ จะ return true &amp; กรณีเกินจำกัด จะ return false</remarks>
        public static bool C_CHKbShowLimitMsg(List<cmlLimitRole> poLimit, decimal pcValue, bool pbChkMax)
        {
            try
            {
                // A null rule list means no limits apply, so the action is allowed; an empty list
                // also reaches the final return true.
                if (poLimit == null) return true;

                if (pbChkMax) //ตรวจสอบ Limit Max
                {
                    // Rules are visited in descending string order of tLimStaWarn, then largest
                    // cValueMax first, and the first broken rule decides the result. Example: with
                    // maximums 1000 and 500 sharing a warn status, a value of 700 skips 1000 and
                    // stops at 500, while a value of 1200 stops at 1000.
                    foreach (cmlLimitRole oLimit in poLimit.OrderByDescending(oLim => oLim.tLimStaWarn).ThenByDescending(oLim => oLim.cValueMax).ToList())
                    {
                        // A cValueMax of 0 means the rule sets no maximum, so it is skipped.
                        if (oLimit.cValueMax != 0 && oLimit.cValueMax < pcValue)
                        {
                            if (oLimit.tLimStaWarn.Equals("1"))//แจ้งเตือน และ อนุญาตให้ไปต่อ
                            {
                                // Header 00007 only shows an informational message, so the answer
                                // is not read and the result is always true.
                                if (oLimit.tLhdCode == "00007")
                                {
                                    new cSP().SP_SHWxMsg(oLimit.tLimMsgSpc, 3, null, cVB.oVB_GBResource.GetString("tTitleWrnLimit"));
                                }
                                else
                                {
                                    // For other headers the user is asked whether to continue, and
                                    // answering No blocks the action.
                                    if (new cSP().SP_SHWoMsg(oLimit.tLimMsgSpc + "\n" + cVB.oVB_GBResource.GetString("tMsgAskContinue"), 1, cVB.oVB_GBResource.GetString("tTitleWrnLimit")) == DialogResult.No)
                                    {
                                        return false;
                                    }
                                }
                                return true;
                            }
                            else//แจ้งเตือน และ ไม่อนุญาตให้ไปต่อ
                            {
                                if (oLimit.tLhdCode == "00007")
                                {
                                    new cSP().SP_SHWxMsg(oLimit.tLimMsgSpc + "\n" + cVB.oVB_GBResource.GetString("tMsgNoContinue"), 2, null, cVB.oVB_GBResource.GetString("tTitleErrLimit"));
                                }
                                else
                                {
                                    // The blocking message for other headers adds the maximum,
                                    // formatted with cVB.nVB_DecShow decimals and followed by the
                                    // currency sign.
                                    new cSP().SP_SHWxMsg(oLimit.tLimMsgSpc + "\n" + cVB.oVB_GBResource.GetString("tMax") + " " + new cSP().SP_SETtDecShwSve(1, oLimit.cValueMax, cVB.nVB_DecShow) + " " + cVB.tVB_RateSign + "\n" + cVB.oVB_GBResource.GetString("tMsgNoContinue"), 2, null, cVB.oVB_GBResource.GetString("tTitleErrLimit"));
                                }
                                return false;
                            }
                        }
                    }
                }
                else //ตรวจสอบ Limit Min
                {
                    // Mirrors the maximum branch: rules are ordered by warn status, then largest
                    // cValueMin first, and a cValueMin of 0 means no minimum.
                    foreach (cmlLimitRole oLimit in poLimit.OrderByDescending(oLim => oLim.tLimStaWarn).ThenByDescending(oLim => oLim.cValueMin).ToList())
                    {
                        if (oLimit.cValueMin != 0 && oLimit.cValueMin > pcValue)
                        {
                            // The checked value is formatted once here because the 00008 messages
                            // put it into the tCstCrdBal text in place of {0}.
                            string tTotal = new cSP().SP_SETtDecShwSve(1, pcValue, cVB.nVB_DecShow);
                            if (oLimit.tLimStaWarn.Equals("1"))//แจ้งเตือน และ อนุญาตให้ไปต่อ
                            {
                                // Every case in this warning switch returns true afterwards. The
                                // default case shows the ask-to-continue text through SP_SHWxMsg,
                                // so no answer is read.
                                switch (oLimit.tLhdCode)
                                {
                                    case "00007":
                                        new cSP().SP_SHWxMsg(oLimit.tLimMsgSpc, 3, null, cVB.oVB_GBResource.GetString("tTitleWrnLimit"));
                                        break;
                                    case "00008":
                                        new cSP().SP_SHWxMsg(oLimit.tLimMsgSpc + "\n" + cVB.oVB_GBResource.GetString("tCstCrdBal").Replace("{0}", tTotal), 3, null, cVB.oVB_GBResource.GetString("tTitleNotiCstCredit"));
                                        break;
                                    case "00009":
                                        new cSP().SP_SHWxMsg(oLimit.tLimMsgSpc, 3, null, cVB.oVB_GBResource.GetString("tTitleWrnLimit"));
                                        // Only header 00009 also adds one to the shared counter
                                        // cVB.nVB_MsgDBCnt each time its warning is shown.
                                        cVB.nVB_MsgDBCnt += 1;
                                        break;
                                    case "00010":
                                        new cSP().SP_SHWxMsg(oLimit.tLimMsgSpc, 3, null, cVB.oVB_GBResource.GetString("tTitleWrnLimit"));
                                        break;
                                    default:
                                        new cSP().SP_SHWxMsg(oLimit.tLimMsgSpc + "\n" + cVB.oVB_GBResource.GetString("tMsgAskContinue"), 1, null, cVB.oVB_GBResource.GetString("tTitleWrnLimit"));
                                        break;
                                }
                                return true;
                            }
                            else//แจ้งเตือน และ ไม่อนุญาตให้ไปต่อ
                            {
                                switch (oLimit.tLhdCode)
                                {
                                    case "00007":
                                        new cSP().SP_SHWxMsg(oLimit.tLimMsgSpc + "\n" + cVB.oVB_GBResource.GetString("tMsgNoContinue"), 2, null, cVB.oVB_GBResource.GetString("tTitleErrLimit"));
                                        break;
                                    case "00008":
                                        new cSP().SP_SHWxMsg(oLimit.tLimMsgSpc + "\n"
                                                            + cVB.oVB_GBResource.GetString("tCstCrdBal").Replace("{0}", tTotal) + "\n"
                                                            + cVB.oVB_GBResource.GetString("tMsgNoContinue")
                                                            , 2, null, cVB.oVB_GBResource.GetString("tTitleNotiCstCredit"));
                                        break;
                                    case "00009":
                                        new cSP().SP_SHWxMsg(oLimit.tLimMsgSpc + "\n" + cVB.oVB_GBResource.GetString("tMsgNoContinue"), 2, null, cVB.oVB_GBResource.GetString("tTitleErrLimit"));
                                        break;
                                    case "00010":
                                        new cSP().SP_SHWxMsg(oLimit.tLimMsgSpc + "\n" + cVB.oVB_GBResource.GetString("tMsgNoContinue"), 2, null, cVB.oVB_GBResource.GetString("tTitleErrLimit"));
                                        break;
                                    default:
                                        new cSP().SP_SHWxMsg(oLimit.tLimMsgSpc + "\n" + cVB.oVB_GBResource.GetString("tMin") + " " + new cSP().SP_SETtDecShwSve(1, oLimit.cValueMin, cVB.nVB_DecShow) + " " + cVB.tVB_RateSign + "\n" + cVB.oVB_GBResource.GetString("tMsgNoContinue"), 2, null, cVB.oVB_GBResource.GetString("tTitleErrLimit"));
                                        break;
                                }
                                // Every case in the blocking switch stops the action, whichever
                                // message it shows.
                                return false;
                            }
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                // Exceptions are logged and fall through to return true, so a failed check does
                // not block the user.
                new cLog().C_WRTxLog("cLimit", "C_CHKbShowLimitMsg : " + oEx.Message, true);
            }
            return true;
        }

        /// <summary>
        /// เช็ค Config LimitCashDrawer
        /// </summary>
        public static void C_GETxLimitConfig(string ptRolCodes)
        {
            try
            {
                // Overwrites the shared cVB.oVB_CashLimit with the header 00007 rules for these
                // roles. C_GETcLimitRol catches its own errors and then returns an empty list, so
                // a failed load leaves no rules in the field.
                cVB.oVB_CashLimit = C_GETcLimitRol("00007", ptRolCodes);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cLimit", "C_GETxLimitConfig : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Returns the limit rows of one active header for the given roles, with min, max, warn
        /// status, message and condition type mapped onto cmlLimitRole by column alias. Each call
        /// creates new objects, so callers may change them.
        /// </summary>
        public static List<cmlLimitRole> C_GETcLimitRol(string ptLhdCode, string ptRolCodes)
        {
            StringBuilder oSql = null;
            try
            {
                cDatabase oDb = new cDatabase();
                oSql = new StringBuilder();

                oSql.AppendLine("SELECT HD.FTLhdCode AS tLhdCode , HD.FTLhdCondType AS tLhdCondType");
                oSql.AppendLine("  ,LROL.FCLimMin AS cValueMin");
                oSql.AppendLine("  ,LROL.FCLimMax AS cValueMax");
                oSql.AppendLine("  ,LROL.FTLimStaWarn AS tLimStaWarn");
                oSql.AppendLine("  ,LROL.FTLimMsgSpc AS tLimMsgSpc");
                oSql.AppendLine("  ,HD.FTLhdStaMinMax AS tLhdStaMinMax");
                oSql.AppendLine("FROM TCNMLimitRole LROL");
                oSql.AppendLine("INNER JOIN TCNSLimitHD HD ON HD.FTLhdCode=LROL.FTLhdCode");
                oSql.AppendLine("WHERE HD.FTLhdStaUse='1'");
                // The extra '' also matches rows whose role code is blank, so these rules apply to
                // every role.
                oSql.AppendLine("AND LROL.FTRolCode IN (" + C_SETtSqlInList(ptRolCodes) + ",'')"); //มี Role
                oSql.AppendLine("AND HD.FTLhdCode='" + C_SETtSqlStr(ptLhdCode) + "'");

                return oDb.C_GETaDataQuery<cmlLimitRole>(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cLimit", "C_GETcLimitCashDrawer : " + oEx.Message, true);
            }
            finally
            {
                oSql = null;
            }
            return new List<cmlLimitRole>();
        }

        /// <summary>
        /// Checks a discount on one document line (ptDocNo, pnSeq) against the maximum limits of
        /// the headers linked to discount code ptDisCodeUse. Returns true when no such header or
        /// role rule exists.
        /// </summary>
        public static bool C_CHKbLimDisItem(string ptDocNo, int pnSeq, decimal pcValue, string ptDisCodeUse, string ptRolCodes)
        {
            try
            {
                //ตรวจว่า ข้อมูลนโยบาย Limit ถูกเงือไขสินค้าหรือไม่
                List<cmlLimitSumGrp> poLimSumGrp = C_GEToLimSumGrp(ptDisCodeUse);
                // No header references this discount code, so there is nothing to check.
                if (poLimSumGrp == null || poLimSumGrp.Count == 0) return true;

                List<cmlLimitRole> paLimit = new List<cmlLimitRole>();
                // A copy is made so that rows can be dropped while poLimSumGrp is still being
                // enumerated.
                List<cmlLimitSumGrp> paLimSumGrp = poLimSumGrp.ToList();
                foreach (cmlLimitSumGrp oSumGrp in poLimSumGrp)
                {
                    //ตรวจว่า ข้อมูล Limit กับส่วนลดมี role หรือไม่
                    List<cmlLimitRole> paLimitRol = C_GETcLimitRol(oSumGrp.tLhdCode, ptRolCodes);
                    if (paLimitRol != null && paLimitRol.Count > 0)
                    {
                        // The rules of a header are added only once, even when several of its
                        // group rows are visited.
                        if (paLimit.Count(oLimRol => oLimRol.tLhdCode == oSumGrp.tLhdCode) == 0)
                        {
                            paLimit.AddRange(paLimitRol);
                        }
                    }
                    else
                    {
                        // A group row whose header has no rule for these roles is dropped, so its
                        // discounts are not added to the total.
                        paLimSumGrp.Remove(oSumGrp);
                    }
                }

                //เช็ค Limit Role ที่ [ % ] จะ แปลงเป็น ยอดจริง
                if (paLimit == null || paLimit.Count == 0) return true;
                for (int n = 0; n < paLimit.Count; n++)
                {
                    // Condition type 2 stores the maximum as a percentage of the line's set price
                    // times quantity. Example: a maximum of 10 on a line worth 250 becomes 25.
                    if (paLimit[n].tLhdCondType == "2")
                    {
                        paLimit[n].cValueMax = paLimit[n].cValueMax * (C_GETcSetPrice(cSale.tC_TblSalDT, ptDocNo, pnSeq) / 100);
                    }
                }

                // Sorted in the same order that C_CHKbShowLimitMsg uses, so the header whose total
                // is built below is the one owning the first rule in that order.
                paLimit = paLimit.OrderByDescending(oLim => oLim.tLimStaWarn).ThenByDescending(oLim => oLim.cValueMax).ToList();
                string tHDCode = "";
                foreach (cmlLimitRole oLimit in paLimit)
                {
                    if (tHDCode != oLimit.tLhdCode)
                    {
                        tHDCode = oLimit.tLhdCode;
                        //Sum ใบเสร็จทั้งหมด + ยอดปัจจุบัน
                        decimal nTotal = pcValue;
                        // Adds each reference code's discount already saved on this line,
                        // multiplied by its nLdtSign, to the new value. A null nLdtSign throws,
                        // and the catch then allows the action.
                        foreach (cmlLimitSumGrp oLimit2 in paLimSumGrp.Where(oLimGrp => oLimGrp.tLhdCode == oLimit.tLhdCode).ToList())
                        {
                            nTotal += C_GETcSumDTDisItem(cSale.tC_TblSalDTDis, ptDocNo, pnSeq, oLimit2.tLdtRefCode) * (decimal)oLimit2.nLdtSign.Value;
                        }
                        //เช็ค Limit
                        if (!C_CHKbShowLimitMsg(paLimit, nTotal, true))
                        {
                            return false;
                        }
                        return true;
                        //alert จะดักนี้ ให้การเช็ค paLimit 1 Round จบเลย 
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cLimit", "C_GETxLimitConfig : " + oEx.Message, true);
            }
            return true;
        }

        /// <summary>
        /// Same flow as C_CHKbLimDisItem, applied to the whole document: percentages are based on
        /// C_GETcNet and existing discounts are summed over every line.
        /// </summary>
        public static bool C_CHKbLimDisBill(string ptDocNo, decimal pcValue, string ptDisCodeUse, string ptRolCodes)
        {
            try
            {
                //ตรวจว่า ข้อมูลนโยบาย Limit ถูกเงือไขสินค้าหรือไม่
                List<cmlLimitSumGrp> poLimSumGrp = C_GEToLimSumGrp(ptDisCodeUse);
                if (poLimSumGrp == null || poLimSumGrp.Count == 0) return true;

                List<cmlLimitRole> paLimit = new List<cmlLimitRole>();
                List<cmlLimitSumGrp> paLimSumGrp = poLimSumGrp.ToList();
                foreach (cmlLimitSumGrp oSumGrp in poLimSumGrp)
                {
                    //ตรวจว่า ข้อมูล Limit กับส่วนลดมี role หรือไม่
                    List<cmlLimitRole> paLimitRol = C_GETcLimitRol(oSumGrp.tLhdCode, ptRolCodes);
                    if (paLimitRol != null && paLimitRol.Count > 0)
                    {
                        if (paLimit.Count(oLimRol => oLimRol.tLhdCode == oSumGrp.tLhdCode) == 0)
                        {
                            paLimit.AddRange(paLimitRol);
                        }
                    }
                    else
                    {
                        paLimSumGrp.Remove(oSumGrp);
                    }
                }

                //เช็ค Limit Role ที่ [ % ] จะ แปลงเป็น ยอดจริง
                if (paLimit == null || paLimit.Count == 0) return true;
                for (int n = 0; n < paLimit.Count; n++)
                {
                    if (paLimit[n].tLhdCondType == "2")
                    {
                        // Condition type 2 turns the percentage into an amount of the document's
                        // net for lines that allow discounts. Example: 5 percent of 2000 becomes
                        // 100.
                        paLimit[n].cValueMax = paLimit[n].cValueMax * (C_GETcNet(cSale.tC_TblSalDT, ptDocNo) / 100);
                    }
                }

                paLimit = paLimit.OrderByDescending(oLim => oLim.tLimStaWarn).ThenByDescending(oLim => oLim.cValueMax).ToList();
                string tHDCode = "";
                foreach (cmlLimitRole oLimit in paLimit)
                {
                    if (tHDCode != oLimit.tLhdCode)
                    {
                        tHDCode = oLimit.tLhdCode;
                        //Sum ใบเสร็จทั้งหมด + ยอดปัจจุบัน
                        decimal nTotal = pcValue;
                        foreach (cmlLimitSumGrp oLimit2 in paLimSumGrp.Where(oLimGrp => oLimGrp.tLhdCode == oLimit.tLhdCode).ToList())
                        {
                            // Bill-level sums ignore the line number, so discounts with this
                            // reference code on any line of the document are counted.
                            nTotal += C_GETcSumDTDisBill(cSale.tC_TblSalDTDis, ptDocNo, oLimit2.tLdtRefCode) * (decimal)oLimit2.nLdtSign.Value;
                        }
                        //เช็ค Limit
                        if (!C_CHKbShowLimitMsg(paLimit, nTotal, true))
                        {
                            return false;
                        }
                        return true;
                        //alert จะดักนี้ ให้การเช็ค paLimit 1 Round จบเลย 
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cLimit", "C_GETxLimitConfig : " + oEx.Message, true);
            }
            return true;
        }

        /// <summary>
        /// The inner query finds active headers that list ptDisCode. The outer join then returns
        /// every detail row of those headers, with its reference code and sign, so other discounts
        /// in the same group are added as well.
        /// </summary>
        public static List<cmlLimitSumGrp> C_GEToLimSumGrp(string ptDisCode)
        {
            StringBuilder oSql = null;
            try
            {
                cDatabase oDb = new cDatabase();
                oSql = new StringBuilder();
                oSql.AppendLine("SELECT DT.FTLhdCode AS tLhdCode,DT.FTLdtRefCode AS tLdtRefCode");
                oSql.AppendLine(",INGRP.FTLhdCondType AS tLhdCondType,DT.FNLdtSign AS nLdtSign");
                oSql.AppendLine("FROM TCNSLimitDT DT");
                oSql.AppendLine("INNER JOIN (");
                oSql.AppendLine("    SELECT LDT.FTLhdCode,LHD.FTLhdCondType FROM TCNSLimitDT LDT");
                oSql.AppendLine("    INNER JOIN TCNSLimitHD LHD ON LHD.FTLhdCode=LDT.FTLhdCode");
                oSql.AppendLine("    WHERE LDT.FTLhdStaUse='1' AND LHD.FTLhdStaUse='1'");
                oSql.AppendLine("     AND LDT.FTLdtRefCode='" + C_SETtSqlStr(ptDisCode) + "' ");
                oSql.AppendLine(") INGRP ON DT.FTLhdCode=INGRP.FTLhdCode");

                return oDb.C_GETaDataQuery<cmlLimitSumGrp>(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cLimit", "C_GEToLimSumGrp : " + oEx.Message, true);
            }
            finally
            {
                oSql = null;
            }
            return new List<cmlLimitSumGrp>();
        }

        /// <summary>
        /// Sums FCXddValue for one branch, document, line and discount code. ISNULL makes the sum 0
        /// when no rows match, and the catch also returns 0.
        /// </summary>
        public static decimal C_GETcSumDTDisItem(string ptTblName, string ptDocNo, int pnSeq, string ptDisCodes)
        {
            StringBuilder oSql = null;
            try
            {
                cDatabase oDb = new cDatabase();
                oSql = new StringBuilder();
                oSql.AppendLine("SELECT ISNULL(SUM(FCXddValue),0)");
                // The table name is inserted as given, so callers must pass a real table name such
                // as cSale.tC_TblSalDTDis.
                oSql.AppendLine("FROM " + ptTblName + " WITH(NOLOCK)");
                oSql.AppendLine("WHERE FTBchCode = '" + C_SETtSqlStr(cVB.tVB_BchCode) + "'");
                oSql.AppendLine("AND FTXshDocNo = '" + C_SETtSqlStr(ptDocNo) + "' ");
                // The line number is formatted as a quoted literal and compared against
                // FNXsdSeqNo.
                oSql.AppendLine(string.Format("AND FNXsdSeqNo = '{0}' ", pnSeq));
                oSql.AppendLine("AND FTDisCode = '" + C_SETtSqlStr(ptDisCodes) + "' ");
                return oDb.C_GEToDataQuery<decimal>(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cLimit", "C_GEToLimSumGrp : " + oEx.Message, true);
            }
            finally
            {
                oSql = null;
            }
            return 0;
        }

        /// <summary>
        /// Same as C_GETcSumDTDisItem without the line filter, so it totals one discount code
        /// across the whole document.
        /// </summary>
        public static decimal C_GETcSumDTDisBill(string ptTblName, string ptDocNo, string ptDisCodes)
        {
            StringBuilder oSql = null;
            try
            {
                cDatabase oDb = new cDatabase();
                oSql = new StringBuilder();
                oSql.AppendLine("SELECT ISNULL(SUM(FCXddValue),0)");
                oSql.AppendLine("FROM " + ptTblName + " WITH(NOLOCK)");
                oSql.AppendLine("WHERE FTBchCode = '" + C_SETtSqlStr(cVB.tVB_BchCode) + "'");
                oSql.AppendLine("AND FTXshDocNo = '" + C_SETtSqlStr(ptDocNo) + "' ");
                oSql.AppendLine("AND FTDisCode = '" + C_SETtSqlStr(ptDisCodes) + "' ");
                return oDb.C_GEToDataQuery<decimal>(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cLimit", "C_GEToLimSumGrp : " + oEx.Message, true);
            }
            finally
            {
                oSql = null;
            }
            return 0;
        }

        /// <summary>
        /// Reads set price times quantity for one document line. This is the base for percentage
        /// limits on item discounts.
        /// </summary>
        public static decimal C_GETcSetPrice(string ptTblName, string ptDocNo, int pnSeq)
        {
            StringBuilder oSql = null;
            try
            {
                cDatabase oDb = new cDatabase();
                oSql = new StringBuilder();
                // ISNULL covers a null product on an existing row; a line that does not exist
                // returns no row at all.
                oSql.AppendLine("SELECT ISNULL(FCXsdSetPrice*FCXsdQty,0)");
                oSql.AppendLine("FROM " + ptTblName + " WITH(NOLOCK)");
                oSql.AppendLine("WHERE FTBchCode = '" + C_SETtSqlStr(cVB.tVB_BchCode) + "'");
                oSql.AppendLine("AND FTXshDocNo = '" + C_SETtSqlStr(ptDocNo) + "' ");
                oSql.AppendLine(string.Format("AND FNXsdSeqNo = '{0}' ", pnSeq));
                return oDb.C_GEToDataQuery<decimal>(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cLimit", "C_GEToLimSumGrp : " + oEx.Message, true);
            }
            finally
            {
                oSql = null;
            }
            return 0;
        }

        /// <summary>
        /// Sums net amounts only over lines flagged FTXsdStaAlwDis = '1', so lines that do not
        /// allow discounts do not raise a percentage limit.
        /// </summary>
        public static decimal C_GETcNet(string ptTblName, string ptDocNo)
        {
            StringBuilder oSql = null;
            try
            {
                cDatabase oDb = new cDatabase();
                oSql = new StringBuilder();
                oSql.AppendLine("SELECT ISNULL(SUM(FCXsdNet),0)");
                oSql.AppendLine("FROM " + ptTblName + " WITH(NOLOCK)");
                oSql.AppendLine("WHERE FTBchCode = '" + C_SETtSqlStr(cVB.tVB_BchCode) + "'");
                oSql.AppendLine("AND FTXshDocNo = '" + C_SETtSqlStr(ptDocNo) + "' ");
                oSql.AppendLine("AND FTXsdStaAlwDis = '1' ");
                return oDb.C_GEToDataQuery<decimal>(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cLimit", "C_GEToLimSumGrp : " + oEx.Message, true);
            }
            finally
            {
                oSql = null;
            }
            return 0;
        }

        /// <summary>
        /// Returns the first three characters of a database file path. For example, D:\Data\x.mdf
        /// gives D:\, which matches the DriveInfo.Name format that the disk-space helpers compare
        /// against.
        /// </summary>
        public static string C_GETtDBPath()
        {
            StringBuilder oSql = null;
            try
            {
                cDatabase oDb = new cDatabase();
                oSql = new StringBuilder();
                // TOP 1 has no ORDER BY, so which file of the database is read is up to the
                // server.
                oSql.AppendLine("SELECT TOP 1 LEFT(physical_name,3) FROM sys.database_files  ");
                return oDb.C_GEToDataQuery<string>(oSql.ToString());
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cLimit", "C_GETtDBPath : " + oEx.Message, true);
            }
            finally
            {
                oSql = null;
            }
            return "";
        }

        /// <summary>
        /// Returns the total size of the drive named ptDrive in megabytes. Example: 536870912000
        /// bytes divided by 1024 twice gives 512000. A drive that is not ready or not found gives
        /// 0.
        /// </summary>
        public static decimal C_GETdDiskSpaceMax(string ptDrive)
        {
            try
            {
                decimal nDisk = 0;
                foreach (DriveInfo oDrive in DriveInfo.GetDrives())
                {
                    if (oDrive.IsReady)
                    {
                        // The name must match exactly, including case and the trailing backslash,
                        // for example D:\.
                        if (oDrive.Name == ptDrive)
                        {
                            nDisk = (decimal)oDrive.TotalSize / 1024 / 1024;
                        }
                    }
                }
                return nDisk;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cLimit", "C_GETcDBAvailableSize : " + oEx.Message, true);
            }
            return 0;
        }

        /// <summary>
        /// Returns the free space of the drive named ptDrive in megabytes. It uses TotalFreeSpace,
        /// which ignores per-user quotas, unlike AvailableFreeSpace.
        /// </summary>
        public static decimal C_GETdDiskSpaceAvail(string ptDrive)
        {
            try
            {
                decimal nDisk = 0;

                foreach (DriveInfo oDrive in DriveInfo.GetDrives())
                {
                    if (oDrive.IsReady)
                    {
                        if (oDrive.Name == ptDrive)
                        {
                            nDisk = (decimal)oDrive.TotalFreeSpace / 1024 / 1024;
                        }
                    }
                }
                return nDisk;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cLimit", "C_GETcDBAvailableSize : " + oEx.Message, true);
            }
            return 0;
        }

        private static string C_SETtSqlStr(string ptValue)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL literal. Null is
            // returned unchanged, and it becomes an empty string when concatenated.
            return ptValue == null ? null : ptValue.Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma-separated code list into quoted SQL literals. Example: A1, 'B2' becomes
        /// 'A1','B2'. A null or empty list becomes '' so the IN clause stays valid.
        /// </summary>
        private static string C_SETtSqlInList(string ptCodes)
        {
            if (string.IsNullOrEmpty(ptCodes)) return "''";
            string[] aCodes = ptCodes.Split(',');
            for (int n = 0; n < aCodes.Length; n++)
            {
                string tCode = aCodes[n].Trim();
                // Codes already wrapped in quotes are unwrapped and unescaped first, so they are
                // not quoted twice.
                if (tCode.Length >= 2 && tCode.StartsWith("'") && tCode.EndsWith("'"))
                {
                    tCode = tCode.Substring(1, tCode.Length - 2).Replace("''", "'");
                }
                aCodes[n] = "'" + C_SETtSqlStr(tCode) + "'";
            }
            return string.Join(",", aCodes);
        }

    }
}
