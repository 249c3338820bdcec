/*
 * Validates a scanned coupon barcode against a coupon document and the open sale. It then applies
 * the coupon either as a cash-type payment or as a bill discount, and records the use in the
 * coupon history table. The constructor loads the coupon header with its barcodes and conditions.
 * C_CHKbCouponUse then runs the bill rules (C_CHKbSalAlwBill), picks a local or wallet-API check,
 * and calls W_PRCbPayCoupon, which may confirm the use with the wallet service before dispatching
 * by coupon type to C_PRCbCashCoupon or C_PRCbDiscountCoupon. Those steps pass amounts to cPayment
 * through static fields such as cVB.cVB_Amount and cPayment.tC_XrcRef1, where "OK" acts as the go
 * signal, and raise oEv_OnComplete when done. The RabbitMQ methods offer a queue path whose reply
 * handler dispatches the same two steps.
 */
using System;
using System.Text;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using TeldeVan.Models.Other;
using System.Collections.Generic;
using TeldeVan.Models.Database;
using TeldeVan.Models.RabbitMQ;
using Newtonsoft.Json;
using System.Net;
using System.Net.Http;
using System.Linq;
using RabbitMQ.Client;
using System.Security.Authentication;
using System.Net.Security;

namespace TeldeVan.Class
{
    /// <summary>
    /// Coupon check and use
    /// </summary>
    public class cCoupon
    {
        #region Variable

        public static decimal cC_RevLstPay;

        /// <summary>
        /// Coupon header for the document number given to the constructor, with its barcodes,
        /// customer price-group conditions and product conditions attached. It is never null after
        /// construction: a missing header or a failed lookup gives an empty object whose FTCphDocNo
        /// is empty, and C_CHKbCouponUse rejects that. C_GETaSalAlwDis may narrow its aoPdtCond
        /// list in place.
        /// </summary>
        public cmlTPSTCoupon oC_CouponHD;
        public string tC_SolvenixDocNo;
        /// <summary>
        /// Barcode scanned for this use, set at the start of C_CHKbCouponUse. It is later written
        /// to the use-history row, to the payment reference and to the per-line discount reference.
        /// </summary>
        public string tC_SolvenixBarCode;

        /// <summary>
        /// Result of C_GETnCouponModeCheck for the last scan: 0 for a local check, 1 for a wallet
        /// API check; 2 and -1 end the check with false.
        /// </summary>
        public int nC_SolvenixChkMode;

        /// <summary>
        /// Sale lines the coupon may discount. The list starts empty, is filled by
        /// C_CHKbSalAlwBill, and is read by C_CHKbPayMost and C_PRCbDiscountCoupon. When the bill
        /// check is skipped it stays empty, so the discount step falls back to the amount from the
        /// discount policy.
        /// </summary>
        private List<cmlProrateDT> aoC_SalAlwDis;

        /// <summary>
        /// One-row summary of the current sale built by C_GEToSalSummary: net totals plus how many
        /// times this coupon has already been used on the sale.
        /// </summary>
        private DataTable oC_TblSaleSum;

        private cSP oC_SP;

        /// <summary>
        /// 0 = No Select
        /// 1 = Order View
        /// 2 = Bill List View
        /// 3 - Xor View
        /// 4 - CashIn/CashOut
        /// </summary>
        private int nC_DataRefType;

        /// <summary>
        /// Both blue-code values are static, so they are shared by all instances and cleared by
        /// every constructor call. C_CHKbCouponUse sets tC_SolvenixBlueCode to the scanned barcode.
        /// </summary>
        public static string tC_PwdBlueCode;
        public static string tC_SolvenixBlueCode;

        /// <summary>
        /// Coupon request data
        /// </summary>
        private cmlReqData oC_ReqData;
        /// <summary>
        /// Holds the result of W_PRCbPayCoupon from the last C_CHKbCouponUse call.
        /// </summary>
        private Boolean bC_Publish;

        /// <summary>
        /// Raised when a cash or discount step ends, from their finally blocks, so it is also
        /// raised on failure. C_PRCxCouponReceive raises it as well when the payment reference is
        /// not "OK".
        /// </summary>
        public event EventHandler oEv_OnComplete;

        /// <summary>
        /// Loads the coupon header at once, so the document number cannot be changed later on the
        /// same instance. The static blue codes are reset here, which also clears values set
        /// through any other instance.
        /// </summary>
        public cCoupon(string ptDocNo)
        {
            oC_SP = new cSP();
            aoC_SalAlwDis = new List<cmlProrateDT>();
            oC_TblSaleSum = new DataTable();
            nC_DataRefType = 0;

            tC_SolvenixDocNo = ptDocNo;

            tC_PwdBlueCode = "";
            tC_SolvenixBlueCode = "";

            oC_CouponHD = C_GEToCouponByDocNo(tC_SolvenixDocNo);
        }

        #endregion

        #region Class control

        /// <summary>
        /// Get coupon by doc no
        /// </summary>
        /// <param name="ptDocNo">doc no</param>
        /// <returns>cmlCoupon</returns>
        private cmlTPSTCoupon C_GEToCouponByDocNo(string ptDocNo)
        {
            // Runs four queries in order: the header, then its barcodes, customer price-group
            // conditions and product conditions. The last three are attached to the header result,
            // so a missing header returns an empty object without running them. Any exception is
            // logged and also yields an empty object.
            StringBuilder oSql;
            cDatabase oDatabase = new cDatabase();
            try
            {
                oSql = new StringBuilder();
                cmlTPSTCoupon oCoupon = new cmlTPSTCoupon();

                //get coupon by doc no
                oSql.Clear();
                // TOP 1 with the coupon-type join gives a single header even if several type rows
                // match. The ISNULL defaults make absent flags read as '1', except FTStaChkMember,
                // which defaults to '2'.
                oSql.AppendLine("SELECT TOP 1 HD.FTBchCode, HD.FTCphDocNo, HD.FTCptCode, HD.FTCphDisType, HD.FTPplCode ");
                oSql.AppendLine(", ISNULL(CPT.FTCptType,'1') AS FTCptType ");
                oSql.AppendLine(", ISNULL(CPT.FTCptStaChk,'1') AS FTCptStaChk , ISNULL(CPT.FTCptStaChkHQ,'1') AS FTCptStaChkHQ ");
                oSql.AppendLine(", ISNULL(HD.FTCphStaOnTopPmt,'1') AS FTCphStaOnTopPmt, ISNULL(HD.FTStaChkMember,'2') AS FTStaChkMember ");
                oSql.AppendLine(", HD.FNCphLimitUsePerBill, HD.FCCphDisValue, HD.FCCphMinValue ");
                oSql.AppendLine(", HD.FTCphTimeStart, HD.FTCphTimeStop ");
                oSql.AppendLine(", HD.FTCphFmtPrefix, HD.FNCphFmtLen ");
                oSql.AppendLine(", HD.FTCphRefInt");
                oSql.AppendLine("FROM TPSTCouponHDTmp HD WITH(NOLOCK) ");
                oSql.AppendLine("INNER JOIN TFNMCouponType CPT WITH(NOLOCK) ON "); //Coupon
                oSql.AppendLine("   HD.FTCptCode = CPT.FTCptCode ");
                oSql.AppendLine("   AND HD.FTAgnCode = CPT.FTAgnCode ");
                oSql.AppendLine("LEFT JOIN TFNTCouponHDCstPri PPL WITH(NOLOCK) ON "); //Coupon Kor
                oSql.AppendLine("   HD.FTBchCode = PPL.FTBchCode AND HD.FTCphDocNo = PPL.FTCphDocNo ");
                oSql.AppendLine("   AND HD.FTAgnCode = PPL.FTAgnCode ");
                // Only headers whose closed flag is '1', or null and so taken as '1', are loaded.
                // The document number goes through C_FMTtSqlText, which doubles single quotes.
                oSql.AppendLine("WHERE HD.FTCphDocNo = '" + C_FMTtSqlText(ptDocNo) + "' AND ISNULL(HD.FTCphStaClosed,'1') = '1' ");
                oSql.AppendLine("AND HD.FTAgnCode = '" + cVB.tVB_AgnCode + "' ");
                oCoupon = oDatabase.C_GEToDataQuery<cmlTPSTCoupon>(oSql.ToString());
                // Returning here leaves barcodes and conditions null; callers then see an empty
                // FTCphDocNo.
                if (oCoupon == null) return new cmlTPSTCoupon();

                //get bar code
                oSql.Clear();
                oSql.AppendLine("SELECT FTCpdBarSolvenix, FNCpdSeqNo, FNCpdAlwMaxUse ");
                oSql.AppendLine("FROM TFNTCouponDT WITH(NOLOCK) ");
                oSql.AppendLine("WHERE FTCphDocNo = '" + C_FMTtSqlText(ptDocNo) + "' ");
                // Each barcode row carries its sequence number and max-use count.
                // C_GETnCouponModeCheck, C_CHKbCouponLocal, C_CHKbSalAlwBill and W_PRCbPayCoupon
                // all search this list by FTCpdBarSolvenix.
                oCoupon.aoBarCoupon = oDatabase.C_GETaDataQuery<cmlTPSTCouponDT>(oSql.ToString(), cVB.nVB_CmdTimeout);

                //Coupon Kor
                oSql.Clear();
                oSql.AppendLine("SELECT FTPplCode, FTCphStaType ");
                oSql.AppendLine("FROM TFNTCouponHDCstPri WITH(NOLOCK) ");
                oSql.AppendLine("WHERE FTCphDocNo = '" + C_FMTtSqlText(ptDocNo) + "' ");
                oCoupon.aoCstPriCond = oDatabase.C_GETaDataQuery<cmlTPSTCouponHDCstPri>(oSql.ToString(), cVB.nVB_CmdTimeout);
                //Coupon Pdt
                oSql.Clear();
                oSql.AppendLine("SELECT FTPdtCode, FTPunCode, FTCphStaType ");
                oSql.AppendLine("FROM TFNTCouponHDPdt WITH(NOLOCK) ");
                oSql.AppendLine("WHERE FTCphDocNo = '" + C_FMTtSqlText(ptDocNo) + "' ");
                // Product conditions: rows with FTCphStaType '1' name the only products allowed.
                // If no row has '1', every row is an exclusion (see C_GETaSalAlwDis).
                oCoupon.aoPdtCond = oDatabase.C_GETaDataQuery<cmlTPSTCouponHDPdt>(oSql.ToString(), cVB.nVB_CmdTimeout);

                new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : End.", cVB.bVB_AlwPrnLog);
                return oCoupon;
            }
            catch( Exception ex) { new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true); }

            new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : End.", cVB.bVB_AlwPrnLog);
            return new cmlTPSTCoupon();
        }


        /// <summary>
        /// Check coupon free use
        /// </summary>
        /// <param name="ptBarCode"></param>
        /// <param name="pnDataRefType">Reference type. 1 = Order view, 2 = Bill list view</param>
        /// <param name="ptDataRef1">Reference 1 = Doc no</param>
        /// <returns></returns>
        public bool C_CHKbCouponUse(string ptBarCode, int pnDataRefType, string ptDataRef1, string ptDataRef2,out string ptErr)
        {
            // Entry point for a scan. The order matters: the barcode fields are set first because
            // the bill check and later steps read tC_SolvenixBarCode. The checks then run in turn:
            // header presence, bill rules, check mode, local or API check, and finally the pay
            // step. Every failure returns false, with ptErr filled only for some causes;
            // exceptions are logged and also give false.
            ptErr = "";
            try
            {
                this.tC_SolvenixBarCode = ptBarCode;
                tC_SolvenixBlueCode = ptBarCode;

                // The constructor never leaves the header null, so an empty document number is the
                // sign that the coupon was not found, is closed, or failed to load.
                if (oC_CouponHD == null || string.IsNullOrEmpty(oC_CouponHD.FTCphDocNo))
                {
                    ptErr = "ไม่พบเอกสารคูปอง";
                    return false;
                }
                // On the SALEINT keyboard screen the bill rules are skipped, so oC_TblSaleSum and
                // aoC_SalAlwDis keep their empty constructor values.
                if (cVB.tVB_KbdScreen != "SALEINT")
                {
                    //Coupon Kor Cashier Select Member Check This
                    if (!C_CHKbSalAlwBill(out ptErr)) return false;
                }

                Boolean bChkLocal = false;
                // Example: a header with FTCptStaChkHQ '3' gives mode 2. That falls to the default
                // branch below and returns false before any check runs.
                nC_SolvenixChkMode = C_GETnCouponModeCheck(oC_CouponHD, ptBarCode);
                switch (nC_SolvenixChkMode)
                {
                    // Mode 0 checks only the barcode list or the prefix and length format. The
                    // static cVB.bVB_StaSolvenixChkAPI records for other code which kind of check
                    // passed.
                    case 0:
                        bChkLocal = C_CHKbCouponLocal(ptBarCode, out ptErr);
                        cVB.bVB_StaSolvenixChkAPI = false;
                        break;
                    // Mode 1 runs the same local check and then asks the wallet service to
                    // validate the coupon header.
                    case 1:
                        bChkLocal = C_CHKbCouponApi(ptBarCode, out ptErr);
                        cVB.bVB_StaSolvenixChkAPI = true;
                        break;
                    default:
                        return false;
                }
                if (!bChkLocal) return false;

                // tC_XrcRef1 is the go flag read later: W_PRCbPayCoupon applies the coupon only if
                // the flag still equals "OK" after its optional API call.
                cPayment.tC_XrcRef1 = "";
                cPayment.tC_XrcRef2 = "";

                if (nC_SolvenixChkMode == 0 || nC_SolvenixChkMode == 2)
                {
                    cPayment.tC_XrcRef1 = "OK";
                    bC_Publish = W_PRCbPayCoupon(ptBarCode);
                }
                else
                {
                    cPayment.tC_XrcRef1 = "OK";
                    bC_Publish = W_PRCbPayCoupon(ptBarCode);
                }

                // True only if the cash or discount step ran and returned true. That step also
                // returns true on its "FAIL" and zero-amount outcomes.
                return bC_Publish;
            }
            catch (Exception ex) { new cLog().C_WRTxLog("wRcvCoupon", MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true); }
            return false;
        }

        /// <summary>
        /// Sums the current sale's net and net-after-bill-discount over lines whose FTXsdStaPdt is
        /// not '3' or '4'. It also counts this coupon's history rows for the same sale, branch and
        /// agency whose FTCpbStaBook is not '3'. The grouped result has one row for the sale, or
        /// none when the sale has no such lines. On error it returns an empty table, which
        /// C_CHKbSalAlwBill treats as no items.
        /// </summary>
        private DataTable C_GEToSalSummary(string ptDocNo,string ptCphDocNo)
        {
            StringBuilder oSql;
            DataTable oTable = new DataTable();
            cDatabase oDatabase = new cDatabase();
            try
            {
                oSql = new StringBuilder();
                oSql.Clear();
                //ยอดขาย DT
                oSql.AppendLine("SELECT DT.FTBchCode, DT.FTXshDocNo ");
                oSql.AppendLine(", SUM(DT.FCXsdNet) AS FCXsdNet ");
                oSql.AppendLine(", SUM(DT.FCXsdNetAfHD) AS FCXsdNetAfHD ");
                // This count is the per-bill usage. Each successful use inserts one history row in
                // C_SAVxCouponUse, so a second scan of the same coupon on one sale sees a count of
                // 1.
                oSql.AppendLine(", ISNULL(DTHis.FNSolvenixUse,0) AS FNSolvenixUse ");
                oSql.AppendLine("FROM " + cSale.tC_TblSalDT + " DT WITH(NOLOCK) ");
                oSql.AppendLine("LEFT JOIN ( "); //check qty use coupon
                oSql.AppendLine("    SELECT FTCpbFrmBch, FTCpbFrmSalRef, ISNULL(COUNT(*),0) AS FNSolvenixUse ");
                oSql.AppendLine("    FROM TFNTCouponDTHis WITH(NOLOCK) ");
                oSql.AppendLine("    WHERE FTCpbFrmBch = '" + cVB.tVB_BchCode + "' AND FTCpbFrmSalRef = '" + ptDocNo + "' ");
                oSql.AppendLine("        AND FTCpbStaBook <> '3' AND FTCphDocNo = '" + ptCphDocNo + "' ");
                oSql.AppendLine("        AND FTAgnCode = '" + cVB.tVB_AgnCode + "' ");
                oSql.AppendLine("    GROUP BY FTCpbFrmBch, FTCpbFrmSalRef ");
                oSql.AppendLine(") DTHis ON ");
                oSql.AppendLine("    DTHis.FTCpbFrmSalRef = DT.FTXshDocNo AND DTHis.FTCpbFrmBch = DT.FTBchCode ");
                oSql.AppendLine("WHERE DT.FTBchCode = '" + cVB.tVB_BchCode + "' AND DT.FTXshDocNo = '" + ptDocNo + "' ");
                oSql.AppendLine("AND DT.FTAgnCode = '" + cVB.tVB_AgnCode + "' ");
                oSql.AppendLine("   AND DT.FTXsdStaPdt NOT IN ('3','4') "); //remove promotion items
                oSql.AppendLine("GROUP BY DT.FTBchCode, DT.FTXshDocNo, DTHis.FNSolvenixUse ");
                oTable = oDatabase.C_GEToDataQuery(oSql.ToString());

                new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : End.", cVB.bVB_AlwPrnLog);
                return oTable;
            }
            catch (Exception ex) { new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true); }

            new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : End.", cVB.bVB_AlwPrnLog);
            return new DataTable();
        }

        /// <summary>
        /// Get item from sales
        /// </summary>
        /// <returns></returns>
        private List<cmlProrateDT> C_GETaSalAlwDis()
        {
            StringBuilder oSql;
            cDatabase oDatabase = new cDatabase();
            try
            {
                // Builds the list of discountable lines of the current sale (cVB.tVB_DocNo), then
                // filters it by the coupon's product conditions. Any error, an empty query result
                // or an empty filtered result gives an empty list, never null.
                List<cmlProrateDT> aoSalAlwDis = new List<cmlProrateDT>();
                oSql = new StringBuilder();

                oSql.Clear();
                // DISTINCT collapses the duplicate rows the PD join produces when one line has
                // several promotion rows.
                oSql.AppendLine("SELECT DISTINCT DT.FTBchCode, DT.FTXshDocNo AS FTSalDocNo ");
                oSql.AppendLine(", DT.FNXsdSeqNo AS FNSeqNo, DT.FTPdtCode AS FTSalPdtCode ");
                oSql.AppendLine(", DT.FTPunCode AS FTSalPunCode, DT.FCXsdNetAfHD AS FCXsdNetAfHD ");
                oSql.AppendLine("FROM " + cSale.tC_TblSalDT + " DT WITH(NOLOCK) ");
                oSql.AppendLine("LEFT JOIN " + cSale.tC_TblSalPD + " PD WITH(NOLOCK) ON ");
                oSql.AppendLine("    PD.FTBchCode = DT.FTBchCode AND PD.FTXshDocNo = DT.FTXshDocNo");
                oSql.AppendLine("    AND PD.FNXsdSeqNo = DT.FNXsdSeqNo");
                oSql.AppendLine("    AND PD.FTAgnCode = DT.FTAgnCode");
                oSql.AppendLine("WHERE DT.FTBchCode = '" + cVB.tVB_BchCode + "' AND DT.FTXshDocNo='" + cVB.tVB_DocNo + "' ");
                oSql.AppendLine(" AND DT.FTAgnCode='" + cVB.tVB_AgnCode + "' ");
                // Lines must allow discounts (FTXsdStaAlwDis '1') and must not have FTXsdStaPdt
                // '4'.
                oSql.AppendLine("  AND DT.FTXsdStaAlwDis='1' AND DT.FTXsdStaPdt<>'4' ");
                // When the coupon may not stack on promotions (FTCphStaOnTopPmt '2'), only lines
                // with no matching PD row are kept.
                if (oC_CouponHD.FTCphStaOnTopPmt == "2") //Check cond. on Top
                {
                    oSql.AppendLine("  AND ISNULL(PD.FTXshDocNo,'') = '' ");
                }
                aoSalAlwDis = oDatabase.C_GETaDataQuery<cmlProrateDT>(oSql.ToString(), cVB.nVB_CmdTimeout);
                if (aoSalAlwDis == null || aoSalAlwDis.Count == 0) return new List<cmlProrateDT>();

                if (oC_CouponHD.aoPdtCond != null && oC_CouponHD.aoPdtCond.Count > 0)
                {
                    // If at least one condition is an include row ('1'), the list is narrowed to
                    // sale lines whose product and unit match an include row. All other condition
                    // rows are then dropped from oC_CouponHD.aoPdtCond itself, so later calls see
                    // only include rows. Otherwise every condition row removes lines with its
                    // product and unit. Example: conditions {A/PC '1', B/PC '2'} keep only A/PC
                    // lines, while {B/PC '2'} alone keeps every line except B/PC.
                    if (oC_CouponHD.aoPdtCond.Count(oPdtCond => oPdtCond.FTCphStaType == "1") > 0)
                    {
                        //use listed products only
                        oC_CouponHD.aoPdtCond = oC_CouponHD.aoPdtCond.Where(oCond => oCond.FTCphStaType == "1").ToList();
                        // Join emits one row per matching condition, so a product and unit listed
                        // twice as include rows appears twice and counts twice in later sums.
                        aoSalAlwDis = aoSalAlwDis.Join(oC_CouponHD.aoPdtCond,
                                                       oPdt => new { tPdtCode = oPdt.FTSalPdtCode, tPunCode = oPdt.FTSalPunCode },
                                                       oPdtCond => new { tPdtCode = oPdtCond.FTPdtCode, tPunCode = oPdtCond.FTPunCode },
                                                       (oPdt, oPdtCond) => oPdt).ToList();
                        if (aoSalAlwDis == null || aoSalAlwDis.Count == 0) return new List<cmlProrateDT>();
                        return aoSalAlwDis;
                    }
                    else
                    {
                        //use exclude products
                        aoSalAlwDis = aoSalAlwDis.Where(oPdt => !oC_CouponHD.aoPdtCond.Any(oCond => oCond.FTPdtCode == oPdt.FTSalPdtCode
                                                                                       && oCond.FTPunCode == oPdt.FTSalPunCode)).ToList();
                        if (aoSalAlwDis == null || aoSalAlwDis.Count == 0) return new List<cmlProrateDT>();
                        return aoSalAlwDis;
                    }
                }

                new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : End.", cVB.bVB_AlwPrnLog);
                return aoSalAlwDis;

            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
            new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : End.", cVB.bVB_AlwPrnLog);
            return new List<cmlProrateDT>();
        }




        /// <summary>
        /// Check allow coupon with bill
        /// </summary>
        /// <returns></returns>
        public bool C_CHKbSalAlwBill(out string ptErr)
        {
            // Applies the bill rules in order: the sale has lines, a type '2' coupon needs at
            // least one discountable line, the bill net reaches the minimum, the per-bill use
            // limit holds, and the barcode's max-use count holds. It also caches oC_TblSaleSum and
            // aoC_SalAlwDis for the discount step, so the product conditions apply only if it ran
            // first. A DBNull in a read column makes Field<T> throw; that is caught, logged and
            // returns false.
            ptErr = "";
            try
            {
                //ยอดขาย DT
                oC_TblSaleSum = C_GEToSalSummary(cVB.tVB_DocNo, oC_CouponHD.FTCphDocNo);
                if (oC_TblSaleSum == null || oC_TblSaleSum.Rows.Count == 0)
                {
                    ptErr = "ไม่พบรายการสินค้า";
                    return false;
                }
                aoC_SalAlwDis = C_GETaSalAlwDis();

                    // Only coupon type '2' requires discountable lines; type '1' passes with an
                    // empty list.
                    if (oC_CouponHD.FTCptType == "2")
                    {
                        if (aoC_SalAlwDis == null || aoC_SalAlwDis.Count == 0)
                        {
                            ptErr = "ไม่พบรายการสินค้าที่สามารถลดได้";
                            return false;
                        }
                    }
                

                //check bill amount
                if (oC_TblSaleSum.Rows[0].Field<decimal>("FCXsdNet") < oC_CouponHD.FCCphMinValue)
                {
                    // Reached when the summed FCXsdNet is below FCCphMinValue, for example a bill
                    // net of 450 against a minimum of 500.
                    ptErr = "ยอดบิลต่ำกว่าที่กำหนด";
                    return false;
                }

                //check use count
                if (oC_CouponHD.FNCphLimitUsePerBill > 0
                    && oC_TblSaleSum.Rows[0].Field<int>("FNSolvenixUse") >= oC_CouponHD.FNCphLimitUsePerBill)
                {
                    // Reached when a positive per-bill limit is already used up; a limit of 0
                    // means no limit. Example: with a limit of 2 and two earlier history rows for
                    // this sale, 2 >= 2, so the third scan fails.
                    ptErr = "หมายเลขคูปองนี้ถึงจำนวนจำกัดต่อบิลแล้ว";
                    return false;
                }

                //check max use
                cmlTPSTCouponDT oBarCoupon = oC_CouponHD.aoBarCoupon == null ? null
                    : oC_CouponHD.aoBarCoupon.FirstOrDefault(oBar => oBar.FTCpdBarSolvenix == tC_SolvenixBarCode);
                // The max-use count is compared with the same per-sale history count. A barcode
                // missing from the list, or one with FNCpdAlwMaxUse 0, skips this check.
                if (oBarCoupon != null && oBarCoupon.FNCpdAlwMaxUse > 0
                    && oC_TblSaleSum.Rows[0].Field<int>("FNSolvenixUse") >= oBarCoupon.FNCpdAlwMaxUse)
                {
                    ptErr = "ไม่สามารถใช้คูปองได้ เนื่องจากมีการใช้สิทธ์ครบตามจำนวนแล้ว";
                    return false;
                }

                new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : End.", cVB.bVB_AlwPrnLog);
                return true;
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
            new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : End.", cVB.bVB_AlwPrnLog);
            return false;
        }

        /// <summary>
        /// Estimates the coupon's value and asks the cashier to confirm when it exceeds
        /// cVB.cVB_AmtTotalCal. Returns true when no question is needed or the answer is not No,
        /// and false on No or an exception. Coupon type '2' returns true at once without any
        /// estimate.
        /// </summary>
        public bool C_CHKbPayMost()
        {
            decimal cDisc = 0;
            try
            {
                new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : Start.", cVB.bVB_AlwPrnLog);

                //if coupon type promotion skip code below
                if (oC_CouponHD.FTCptType == "2") return true;

                // Discount type '1' uses the value as is. Discount type '2' takes the value as a
                // percent of the total: 10 percent of a total of 1,250 gives 125. Any other
                // discount type leaves the estimate at 0.
                switch (oC_CouponHD.FTCphDisType)
                {
                    case "1": //บาท
                        cDisc = oC_CouponHD.FCCphDisValue;
                        break;
                    case "2": //เปอร์เซ็นต์
                        switch (oC_CouponHD.FTCptType)//Coupon type maybe Promotion or not so check this condition
                        {
                            case "1":
                                cDisc = cVB.cVB_AmtTotalCal * oC_CouponHD.FCCphDisValue / 100;
                                break;
                            case "2":
                                cDisc = aoC_SalAlwDis.Sum(oPdt => oPdt.FCXsdNetAfHD) * oC_CouponHD.FCCphDisValue / 100; //Get Sum Price After Prorate Discount
                                break;
                        }
                        break;
                    default:
                        break;
                }
                    
                //ส่วนลดน้อยกว่าคูปอง
                if (cDisc > Convert.ToDecimal(cVB.cVB_AmtTotalCal))
                {
                    string tMsg = cVB.oVB_GBResource.GetString("tMsgPayMost");
                    tMsg += Environment.NewLine + cVB.oVB_GBResource.GetString("tMsgPayConfirm");
                    // Only a No result returns false; any other dialog result continues.
                    DialogResult oRes = oC_SP.SP_SHWoMsg(tMsg, 1, "");
                    if (oRes == DialogResult.No) return false;
                }

                new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : End.", cVB.bVB_AlwPrnLog);
                return true;
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
            new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : End.", cVB.bVB_AlwPrnLog);
            return false;
        }

        /// <summary>
        /// Escape a text value for a SQL string literal
        /// </summary>
        private static string C_FMTtSqlText(string ptValue)
        {
            // Null passes through unchanged, and concatenating null into the SQL text adds
            // nothing. Example: O'Brien becomes O''Brien.
            if (ptValue == null) return null;
            return ptValue.Replace("'", "''");
        }

        #endregion

        #region Newtonsoft Control

        /// <summary>
        /// return 0 = check local, 1 = check API, 2 = check mode 3 of HQ, -1 = barcode not found or error
        /// </summary>
        /// <param name="poCoupon"></param>
        /// <param name="ptBarCode"></param>
        /// <returns></returns>
        private int C_GETnCouponModeCheck(cmlTPSTCoupon poCoupon, string ptBarCode)
        {
            // Checks run in a fixed order and the first match wins. HQ check status '3' gives 2,
            // and member check '1' gives 1. For check status '1', the scanned barcode must be in
            // the list (-1 if not), and a positive max-use count gives 1. Everything else gives 0.
            // The later steps read oC_CouponHD rather than poCoupon; the only caller passes that
            // same object.
            try
            {
                if (poCoupon.FTCptStaChkHQ == "3") return 2;
                if (poCoupon.FTStaChkMember == "1") return 1;
                if (oC_CouponHD.FTCptStaChk == "1")
                {
                    // A null barcode list throws here; the exception is caught and gives -1.
                    cmlTPSTCouponDT oBarCode = oC_CouponHD.aoBarCoupon.Where(oBar => oBar.FTCpdBarSolvenix == ptBarCode).FirstOrDefault();
                    if (oBarCode == null) return -1;
                    if (oBarCode.FNCpdAlwMaxUse > 0) return 1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("wRcvCoupon", MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }

            return -1;
        }
        

        /// <summary>
        /// Check status '2' means the barcode is checked by format: it must start with
        /// FTCphFmtPrefix and have exactly FNCphFmtLen characters. Example: prefix "CP" with length
        /// 8 accepts "CP123456" but rejects "CP1234567". Any other status needs the barcode to
        /// appear in the header's barcode list. ptErr stays empty on every failure, and a null
        /// prefix throws, which is caught as false.
        /// </summary>
        private bool C_CHKbCouponLocal(string ptBarCode,out string ptErr)
        {
            ptErr = "";
            try
            {
                if (oC_CouponHD.FTCptStaChk == "2") //coupon with local barcode format
                {
                    if (!ptBarCode.StartsWith(oC_CouponHD.FTCphFmtPrefix) || oC_CouponHD.FNCphFmtLen != ptBarCode.Length) return false;
                }
                else
                { //Check Barcode Coupon in Sever
                    if(oC_CouponHD.aoBarCoupon.Count(oBar => oBar.FTCpdBarSolvenix == ptBarCode) == 0)
                    {
                        ptErr = "";
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex) { new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true); }
            return false;
        }
        /// <summary>
        /// Runs the local check first. It then posts the coupon type, document, barcode, branch,
        /// price group, merchant, language, customer and agency as JSON to CheckCouponHD on the HQ
        /// or branch wallet base address. Success needs HTTP 200, rtCode "1" and exactly one coupon
        /// in the reply; every other outcome closes the client and returns false. A reply that
        /// fails to parse, or has a null coupon list, throws and is caught as false.
        /// </summary>
        private bool C_CHKbCouponApi(string ptBarCode,out string ptErr)
        {
            ptErr = "";
            cClientService oClient;
            cmlResCoupon oResultCheck;
            string tDataSend;
            try
            {
                if (!C_CHKbCouponLocal(ptBarCode, out ptErr))
                {
                    return false;
                }
                string tBaseAPI;
                // FTCptStaChkHQ '1' selects the HQ wallet address and any other value the branch
                // one; W_PRCbPayCoupon makes the same choice.
                if (oC_CouponHD.FTCptStaChkHQ == "1")
                {
                    tBaseAPI = cVB.tVB_API2FNWalletHQ;
                }
                else
                {
                    tBaseAPI = cVB.tVB_API2FNWallet;
                }
            

                var oData = new cmlReqCoupon()
                {
                    ptCouponType = oC_CouponHD.FTCptType, //ประเถทคูปอง
                    ptSolvenixDocNo = oC_CouponHD.FTCphDocNo,           //หมายเลขคูปอง
                    ptBarSolvenix = ptBarCode, //หมายเลขบาร์โคร๊ต คูปอง
                    ptBranch = cVB.tVB_BchCode,                    //รหัสสาขา
                    ptPriceGroup = cVB.tVB_PriceGroup,                  //หมายเลขกลุ่มช่องทาง Channel
                    ptMerchant = cVB.tVB_Merchart,                 //รหัสผู้ประกอบการ
                    pnLangID = cVB.nVB_Language,                //ภาษา
                    ptCstCode = cVB.tVB_CstCode, //รหัสลูกค้า
                    ptAgnCode = cVB.tVB_AgnCode, //รหัสตัวแทน
                };

                tDataSend = JsonConvert.SerializeObject(oData);

                oClient = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                // The response is disposed at the end of the using block, after the client has
                // been closed on each path.
                using (HttpResponseMessage oResponse = oClient.C_POSToInvoke(tBaseAPI + "/Coupon/CheckCouponHD", tDataSend, 50))
                {
                    if (oResponse.StatusCode == HttpStatusCode.OK)
                    {
                        var oResText = oResponse.Content.ReadAsStringAsync().Result;
                        oResultCheck = JsonConvert.DeserializeObject<cmlResCoupon>(oResText);
                        if (oResultCheck.rtCode == "1")
                        {
                            // A reply with zero or several coupons counts as a failure even when
                            // rtCode is "1".
                            if (oResultCheck.raoCoupon.Count == 1)
                            {
                                cmlCouponDisDetail oCouponDetail = new cmlCouponDisDetail();
                                oCouponDetail.tSolvenixName = oResultCheck.raoCoupon[0].rtSolvenixName;
                                oCouponDetail.tSolvenixDisType = oResultCheck.raoCoupon[0].rtCphDisType;
                                oCouponDetail.tSolvenixDisValue = oResultCheck.raoCoupon[0].rcCphDisValue.ToString();
                                oCouponDetail.tTimeStart = oResultCheck.raoCoupon[0].rtCphTimeStart.ToString();
                                oCouponDetail.tTimeStop = oResultCheck.raoCoupon[0].rtCphTimeStop.ToString();
                                oCouponDetail.tCondition = oResultCheck.raoCoupon[0].rtSolvenixCond;
                            }
                            else
                            {
                                oClient.C_PRCxCloseConn();
                                return false;
                            }
                        }
                        else
                        {
                            oClient.C_PRCxCloseConn();
                            new cLog().C_WRTxLog("wCoupon", "W_CHKxAPICoupon : " + oResultCheck.rtDesc, true);
                            return false;
                        }
                    }
                    else
                    {
                        oClient.C_PRCxCloseConn();
                        new cLog().C_WRTxLog("cCoupon", "W_CHKxAPICoupon : " + tBaseAPI + " " + oResponse.StatusCode.ToString(), true);
                        return false;
                    }
                    oClient.C_PRCxCloseConn();
                }

                new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : End.", cVB.bVB_AlwPrnLog);
                return true;
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
            new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : End.", cVB.bVB_AlwPrnLog);
            return false;
        }
        #endregion

        #region RabbitMQ
        /// <summary>
        /// Publish coupon
        /// </summary>
        private bool C_PRCbPublishCoupon(cmlReqData poReqData, string ptStaHQ)
        {
            // Publishes one PayCoupon request to the durable queue FN_PayReqCoupon on the HQ
            // broker (ptStaHQ '1') or the branch broker. It returns false without connecting if
            // any host, user, password or virtual-host setting is empty, and also false on any
            // broker exception. It overwrites the shared cVB RabbitMQ config, factory, connection
            // and channel, so other code that reads those globals afterwards sees this broker's
            // settings.
            try
            {
                new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : Start.", cVB.bVB_AlwPrnLog);

                // The request is serialized twice: the inner cmlReqData becomes the ptData string
                // of a function envelope. That envelope's JSON is sent as the message body, not as
                // a routing key.
                string tRoutingKey = JsonConvert.SerializeObject(new cmlReqFunc()
                {
                    ptFucntion = "PayCoupon",
                    ptSource = "TeldeVan",
                    ptDest = "MQReceivePrc",
                    ptData = JsonConvert.SerializeObject(poReqData)
                });



                string tQueueName = "FN_PayReqCoupon";
                if (ptStaHQ == "1")
                {
                    if (string.IsNullOrEmpty(cVB.tVB_HQMQHost)) return false;
                    if (string.IsNullOrEmpty(cVB.tVB_HQMQUsr)) return false;
                    if (string.IsNullOrEmpty(cVB.tVB_HQMQPwd)) return false;
                    if (string.IsNullOrEmpty(cVB.tVB_HQMQVirtual)) return false;

                    cVB.oVB_RabbitMQConfig.tHostName = cVB.tVB_HQMQHost;
                    cVB.oVB_RabbitMQConfig.tUserName = cVB.tVB_HQMQUsr;
                    cVB.oVB_RabbitMQConfig.tPassword = cVB.tVB_HQMQPwd;
                    cVB.oVB_RabbitMQConfig.tVirtual = cVB.tVB_HQMQVirtual;
                }
                else
                {
                    if (string.IsNullOrEmpty(cVB.tVB_BCHMQHost)) return false;
                    if (string.IsNullOrEmpty(cVB.tVB_BCHMQUsr)) return false;
                    if (string.IsNullOrEmpty(cVB.tVB_BCHMQPwd)) return false;
                    if (string.IsNullOrEmpty(cVB.tVB_BCHMQVirtual)) return false;

                    cVB.oVB_RabbitMQConfig.tHostName = cVB.tVB_BCHMQHost;
                    cVB.oVB_RabbitMQConfig.tUserName = cVB.tVB_BCHMQUsr;
                    cVB.oVB_RabbitMQConfig.tPassword = cVB.tVB_BCHMQPwd;
                    cVB.oVB_RabbitMQConfig.tVirtual = cVB.tVB_BCHMQVirtual;
                }
                cVB.oVB_MQFactory = new ConnectionFactory();
                cVB.oVB_MQFactory.HostName = cVB.oVB_RabbitMQConfig.tHostName;
                cVB.oVB_MQFactory.UserName = cVB.oVB_RabbitMQConfig.tUserName;
                cVB.oVB_MQFactory.Password = cVB.oVB_RabbitMQConfig.tPassword;
                cVB.oVB_MQFactory.VirtualHost = cVB.oVB_RabbitMQConfig.tVirtual;
                // An empty configured port falls back to 5672, the standard AMQP port. A
                // configured 5671, the standard AMQP-over-TLS port, turns on TLS 1.2 below with
                // the host name as the expected server name. Convert.ToInt32 throws on a
                // non-numeric port, which ends in the catch.
                if (!string.IsNullOrEmpty(cVB.oVB_RabbitMQConfig.tHostPort))
                {
                    cVB.oVB_MQFactory.Port = Convert.ToInt32(cVB.oVB_RabbitMQConfig.tHostPort);
                }
                else
                {
                    cVB.oVB_MQFactory.Port = 5672;
                }

                //ตรวจสอบ การตั้งค่า SSL TLS
                if (cVB.oVB_MQFactory.Port == 5671)
                {
                    cVB.oVB_MQFactory.Ssl = new SslOption();
                    cVB.oVB_MQFactory.Ssl.Enabled = true;
                    cVB.oVB_MQFactory.Ssl.ServerName = cVB.oVB_MQFactory.HostName;
                    cVB.oVB_MQFactory.Ssl.Version = SslProtocols.Tls12;
                }
                else
                {
                    cVB.oVB_MQFactory.Ssl = new SslOption();
                    cVB.oVB_MQFactory.Ssl.Enabled = false;
                }

                // The default exchange ("") routes by queue name, so publishing with the queue
                // name as routingKey delivers straight to the queue declared just before.
                // Redeclaring an existing queue with the same durable, non-exclusive,
                // non-auto-delete settings succeeds.
                using (cVB.oVB_MQConn = cVB.oVB_MQFactory.CreateConnection())
                {
                    using (cVB.oVB_MQModel = cVB.oVB_MQConn.CreateModel())
                    {
                        //Create Queue
                        cVB.oVB_MQModel.QueueDeclare(queue: tQueueName,
                                                      durable: true,
                                                      exclusive: false,
                                                      autoDelete: false,
                                                      arguments: null);
                        var body = Encoding.UTF8.GetBytes(tRoutingKey);
                        cVB.oVB_MQModel.BasicPublish(exchange: "",
                                                      routingKey: tQueueName,
                                                      basicProperties: null,
                                                      body: body);
                        // These explicit Close calls run before the using blocks dispose the same
                        // objects.
                        cVB.oVB_MQModel.Close();
                        cVB.oVB_MQConn.Close();
                    }
                }

                new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : End.", cVB.bVB_AlwPrnLog);
                return true;
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
            finally
            {
                // The shared connection reference is cleared on every path, including success and
                // the early returns after the config checks.
                cVB.oVB_MQConn = null;
            }
            new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : End.", cVB.bVB_AlwPrnLog);
            return false;
        }

        /// <summary>
        /// Coupon consume.
        /// </summary>
        private void C_PRCxConsumeCoupon()
        {
            // Creates a listener on a queue named FN_PayRetCoupon followed by the branch and POS
            // codes, giving each POS its own reply queue name. It hooks C_PRCxCouponReceive to the
            // listener's oEv_Jump event. The listener is kept in the shared cVB.oVB_Coupon,
            // replacing any earlier reference.
            try
            {
                //Consume data from queue
                cVB.oVB_Coupon = new cRabbitMQ("FN_PayRetCoupon" + cVB.tVB_BchCode + cVB.tVB_PosCode, "", false);
                cVB.oVB_Coupon.oEv_Jump += C_PRCxCouponReceive;
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
            new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : End.", cVB.bVB_AlwPrnLog);
        }

        /// <summary>
        /// Coupon receive
        /// </summary>
        private void C_PRCxCouponReceive(object sender, EventArgs e)
        {
            // Handles one reply, first disconnecting and clearing the shared listener. If
            // cPayment.tC_XrcRef1 is not "OK", it only raises oEv_OnComplete. Otherwise coupon
            // type '1' runs the cash step and type '2' the discount step, each of which raises
            // oEv_OnComplete itself. Any other type raises nothing.
            try
            {
                if (cVB.oVB_Coupon != null)
                {
                    cVB.oVB_Coupon.C_DISxDisConnect();
                }
                cVB.oVB_Coupon = null;
                if (cPayment.tC_XrcRef1 != "OK")
                {
                    if (oEv_OnComplete != null) oEv_OnComplete(this, new EventArgs());
                    return;
                }
                switch (oC_CouponHD.FTCptType)
                {
                    case "1":
                        C_PRCbCashCoupon();
                        break;
                    case "2":
                        C_PRCbDiscountCoupon();
                        break;
                }
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
            new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : End.", cVB.bVB_AlwPrnLog);
        }
        #endregion


        #region Coupon cash

        /// <summary>
        /// Cash coupon
        /// </summary>
        private bool C_PRCbCashCoupon()
        {
            // Pays part of the bill with the coupon as a cash-type payment and records the use.
            // The amount reaches the payment only through the shared cVB.cVB_Amount, which is set
            // just before cPayment.C_PRCxPaymentCoupon(1). oEv_OnComplete is raised from finally
            // on every exit, including the early "FAIL" return and exceptions.
            decimal cSumServDeposit = 0;

            try
            {
                // The references are replaced with the scanned barcode, the coupon type code and
                // the coupon document number before the payment call.
                cPayment.tC_XrcRef1 = tC_SolvenixBarCode;
                cPayment.tC_XrcRef2 = oC_CouponHD.FTCptCode;
                cPayment.tC_XrcRefDesc = oC_CouponHD.FTCphDocNo;

                switch (oC_CouponHD.FTCphDisType)
                {
                    case "1": //fiexd amount (discount)
                        cVB.cVB_Amount = oC_CouponHD.FCCphDisValue;
                        break;
                    case "2": //percentage (discount)
                        // Percentage of the displayed total cVB.cVB_AmtTotalShw: 5 percent of 640
                        // gives 32. C_CHKbPayMost estimated from cVB.cVB_AmtTotalCal instead.
                        cVB.cVB_Amount = cVB.cVB_AmtTotalShw * oC_CouponHD.FCCphDisValue / 100;
                        break;
                    case "4":
                        // Discount type '4' takes its value from the adjusted-price document in
                        // FTCphRefInt. With no reference the switch breaks and cVB.cVB_Amount
                        // keeps whatever value it already had. This step runs only for coupon type
                        // '1', so C_GETcDiscFrmAdjPri only computes here and writes no discount
                        // rows.
                        if (string.IsNullOrEmpty(oC_CouponHD.FTCphRefInt)) break;

                        decimal cFCxpdPriceRet = 0;
                        cSumServDeposit = C_GETcDiscFrmAdjPri(0, ref cFCxpdPriceRet);
                        if (cSumServDeposit == decimal.Zero)
                        {
                            oC_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgItemDisNotFound"), 3);
                            // The reference is marked "FAIL" and the method returns true without
                            // calling the payment or inserting history.
                            cPayment.tC_XrcRef1 = "FAIL";
                            return true;
                        }
                        cVB.cVB_Amount = cSumServDeposit;
                        break;
                    default:
                        // Unknown discount types fall back to the fixed value.
                        cVB.cVB_Amount = oC_CouponHD.FCCphDisValue;
                        break;
                }

                cPayment.C_PRCxPaymentCoupon(1); //1 = Cash

                // Inserts the history row that later bill checks count for the per-bill and
                // max-use limits.
                C_SAVxCouponUse(new cmlReqData());
                new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : End.", cVB.bVB_AlwPrnLog);
                return true;
            }
            catch (Exception ex) { new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true); }
            finally
            {
                if (oEv_OnComplete != null) oEv_OnComplete(this, new EventArgs());
            }

            new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : End.", cVB.bVB_AlwPrnLog);
            return false;
        }

        /// <summary>
        /// Discount coupon
        /// </summary>
        private bool C_PRCbDiscountCoupon()
        {
            // Turns the coupon into a bill discount. It finds the base amount the coupon may
            // discount, computes the discount by type and caps it at the base. It then adds the
            // discount to the bill through cPayment.C_ADDxDisChgBill with the eligible lines and
            // records the use. oEv_OnComplete fires from finally on every exit.
            cDiscPolicy oDisPolicy;
            decimal cAmtAlwDisc = decimal.Zero;
            decimal cDisc = decimal.Zero;
            

            try
            {
                oDisPolicy = new cDiscPolicy();
               

                cPayment.tC_XrcRef1 = tC_SolvenixBarCode;
                cPayment.tC_XrcRef2 = oC_CouponHD.FTCptCode;
                cPayment.tC_XrcRefDesc = oC_CouponHD.FTCphDocNo;

                // The discount policy is checked for this keyboard function before its allowed
                // amount is read below.
                oDisPolicy.C_CHKbkDiscPolicy("C_KBDxDiscountCoupon", 2);

                //calculate discount
                if (aoC_SalAlwDis == null)
                {
                    // With no eligible lines, including when the bill check was skipped on the
                    // SALEINT screen, the base comes from the discount policy. Otherwise it is the
                    // sum of the lines' net after bill discount: eligible lines of 120 and 80 give
                    // a base of 200.
                    cAmtAlwDisc = oDisPolicy.C_GETcGetAmtAlwDisc(2, cVB.tVB_StaPrice);
                }
                else if (aoC_SalAlwDis.Count == 0)
                {
                    cAmtAlwDisc = oDisPolicy.C_GETcGetAmtAlwDisc(2, cVB.tVB_StaPrice);
                }
                else
                {
                    
                    foreach (cmlProrateDT oItem in aoC_SalAlwDis)
                    {
                        cAmtAlwDisc += oItem.FCXsdNetAfHD;
                    }
                }
                

                switch (oC_CouponHD.FTCphDisType)
                {
                    case "1": //fiexd amount (discount)
                        // The fixed value is used as is; the cap below limits it to the base.
                        cDisc = oC_CouponHD.FCCphDisValue;
                        cVB.tVB_DisChgTxt = oC_SP.SP_SETtDecShwSve(1, cDisc, cVB.nVB_DecShow);
                        break;
                    case "2": //percentage (discount)
                        // Percentage of the base: 15 percent of 200 gives 30.
                        cDisc = cAmtAlwDisc * oC_CouponHD.FCCphDisValue / 100;
                        cVB.tVB_DisChgTxt = oC_SP.SP_SETtDecShwSve(1, cDisc, cVB.nVB_DecShow);
                        break;
                    case "4":
                        // With FTCphRefInt set, C_GETcDiscFrmAdjPri also inserts per-line discount
                        // rows and changes each line's net, since this step runs for coupon type
                        // '2'. Without a reference the discount stays 0, so the method returns
                        // below with nothing applied.
                        if (string.IsNullOrEmpty(oC_CouponHD.FTCphRefInt)) break;
                        decimal cFCxpdPriceRet =  0;
                        cDisc = C_GETcDiscFrmAdjPri(0,ref cFCxpdPriceRet);
                        if (cDisc == decimal.Zero)
                        {
                            oC_SP.SP_SHWxMsg(cVB.oVB_GBResource.GetString("tMsgItemDisNotFound"), 3);
                            cPayment.tC_XrcRef1 = "FAIL";
                            // As in the cash step, "FAIL" is set and true is returned without
                            // touching the bill or history.
                            return true;
                        }
                        cVB.tVB_DisChgTxt = oC_SP.SP_SETtDecShwSve(1, cDisc, cVB.nVB_DecShow);
                        break;
                }
                // Caps the discount at the base: a fixed 250 against a base of 200 gives 200.
                cVB.cVB_Amount = cDisc > cAmtAlwDisc ? cAmtAlwDisc : cDisc;
                // A zero amount, for example from an unlisted discount type, ends here with true,
                // no bill change and no history row.
                if (cVB.cVB_Amount == decimal.Zero) return true;

                // For discount type '4', the per-line discounts were already written by
                // C_GETcDiscFrmAdjPri, and false is passed as the last argument of
                // C_ADDxDisChgBill; other types pass true.
                Boolean bPRPolicy = true;
                //prorate buffer condition
                if (oC_CouponHD.FTCphDisType == "4") 
                {                    
                    bPRPolicy = false;
                }

                //add to bill
                cPayment.C_ADDxDisChgBill(cVB.cVB_Amount,  //Amount
                                          cVB.cVB_Amount,  //AmtAfDisc
                                          cVB.tVB_DisChgTxt, //ChgTxt
                                          cAmtAlwDisc, 5, cPayment.tC_XrcRef1,
                                          aoC_SalAlwDis,
                                          2, "", cPayment.tC_RcvName, bPRPolicy);


                // Reached only after the discount has been added to the bill.
                C_SAVxCouponUse(new cmlReqData());

                new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : End.", cVB.bVB_AlwPrnLog);
                return true;
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
            finally
            {
                if (oEv_OnComplete != null) oEv_OnComplete(this, new EventArgs());
            }

            new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : End.", cVB.bVB_AlwPrnLog);
            return false;
        }

        /// <summary>
        /// Inserts one TFNTCouponDTHis row for this scan. The branch is the POS branch, the sale
        /// reference is cVB.tVB_DocNo, FTCpbStaBook is '1', and the three dates come from the
        /// database clock. C_GEToSalSummary counts rows whose FTCpbStaBook is not '3', so this row
        /// counts against the per-bill and max-use limits. Errors are logged and not reported to
        /// the caller.
        /// </summary>
        private void C_SAVxCouponUse(cmlReqData poResData)
        {
            try
            {
                StringBuilder oSql = new StringBuilder();
                cDatabase oDatabase = new cDatabase();

                oSql.Clear();
                oSql.AppendLine("INSERT INTO TFNTCouponDTHis ");
                oSql.AppendLine("  ( FTBchCode, FTCphDocNo, FTCpdBarSolvenix, FDCpbFrmStart");
                oSql.AppendLine("  , FTCpbFrmBch, FTCpbFrmPos, FTCpbFrmSalRef, FTCpbStaBook");
                oSql.AppendLine("  , FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy, FTAgnCode)");

                oSql.AppendLine("VALUES (");
                oSql.AppendLine("  '" + cVB.tVB_BchCode + "' ");
                oSql.AppendLine("  ,'" + oC_CouponHD.FTCphDocNo + "' ");
                oSql.AppendLine("  ,'" + C_FMTtSqlText(tC_SolvenixBarCode) + "' ");
                oSql.AppendLine("  ,GETDATE() ");
                oSql.AppendLine("  ,'" + cVB.tVB_BchCode + "' ");
                oSql.AppendLine("  ,'" + cVB.tVB_PosCode + "' ");
                oSql.AppendLine("  ,'" + cVB.tVB_DocNo + "' ");
                oSql.AppendLine("  ,'1'");
                oSql.AppendLine("  ,GETDATE()");
                oSql.AppendLine("  ,'" + cVB.tVB_UsrCode + "'");
                oSql.AppendLine("  ,GETDATE()");
                oSql.AppendLine("  ,'" + cVB.tVB_UsrCode + "'");
                oSql.AppendLine("  ,'" + cVB.tVB_AgnCode + "' )");
                oDatabase.C_SETnDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
            }
            catch (Exception ex) { new cLog().C_WRTxLog("cCoupon", MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true); }
        }

        #endregion

        #region Coupon discount

            /// <summary>
            /// Get discount from adjust price
            /// </summary>
            /// <param name="pnType">1 = Item, 2 = Bill</param>
            /// <returns>Discount as decimal</returns>
        public decimal C_GETcDiscFrmAdjPri(int pnType,ref decimal pcFCxpdPriceRet)
        {
            // Reads each line of the current sale that has a price on the adjusted-price document
            // in FTCphRefInt and returns their combined discount. Each row's FTXphStaAdj picks the
            // formula, and cases '4' and '5' subtract, so the total can be negative. When pnType
            // is not 1 and the coupon type is '2', each positive row amount is also written as a
            // discount row and applied to that line's net. pcFCxpdPriceRet ends with the price
            // value of the last row processed.
            decimal cDisc = decimal.Zero;
            decimal cDiscGrand = decimal.Zero;

            cDatabase oDatabase = new cDatabase();
            StringBuilder oSql = new StringBuilder();
            DataTable oTblSolvenixAdjPri = new DataTable();

            string tIsc = "";
            string tDiscTXT = "";
            try
            {
                //exclude added price
                oSql.Clear();
                // The quantity is the sold quantity minus the promotion get quantity tied to the
                // line: PD rows of get type '5' times the promotion's FCPgtGetQty. With no such
                // rows both ISNULLs give 0 and the full quantity stays.
                oSql.AppendLine("SELECT DT.FNXsdSeqNo, DT.FTPdtCode, DT.FCXsdSetPrice, DT.FCXsdQty - (ISNULL(PD.FCXpdGetQtyDiv,0) * ISNULL(PMT.FCPgtGetQty,0)) AS FCXsdQty "); //Sum ทั้งบิล
                oSql.AppendLine(", DT.FCXsdNetAfHD, PriHD.FTXphStaAdj, PriDT.FCXpdPriceRet");
                oSql.AppendLine("FROM " + cSale.tC_TblSalDT + " DT with(nolock)");
                // Lines join price rows by agency, product and unit, and only header type '4' of
                // the referenced document qualifies. A document with several rows for one product
                // and unit returns that line once per row.
                oSql.AppendLine("INNER JOIN TCNTPdtAdjPriDT PriDT with(nolock) ON DT.FTAgnCode = PriDT.FTAgnCode AND DT.FTPdtCode = PriDT.FTPdtCode AND DT.FTPunCode = PriDT.FTPunCode");
                oSql.AppendLine("INNER JOIN TCNTPdtAdjPriHD PriHD with(nolock) ON PriDT.FTAgnCode = PriHD.FTAgnCode AND PriDT.FTBchCode = PriHD.FTBchCode AND PriDT.FTXphDocNo = PriHD.FTXphDocNo ");
                oSql.AppendLine("   AND PriHD.FTXphDocNo = '" + oC_CouponHD.FTCphRefInt + "' AND PriHD.FTXphDocType = '4'");
                oSql.AppendLine("LEFT JOIN " + cSale.tC_TblSalPD + " PD ON ");
                oSql.AppendLine("     DT.FTAgnCode = PD.FTAgnCode AND DT.FTBchCode = PD.FTBchCode AND DT.FTXshDocNo = PD.FTXshDocNo ");
                oSql.AppendLine("   AND DT.FNXsdSeqNo = PD.FNXsdSeqNo AND PD.FTXpdGetType ='5' ");
                oSql.AppendLine("LEFT JOIN TPMTPmt PMT ON ");
                oSql.AppendLine("   PD.FTPmhDocNo = PMT.FTPmhDocNo AND PD.FTPdtCode = PMT.FTPmdRefCode ");
                oSql.AppendLine("   AND PD.FTPunCode = PMT.FTPmdSubRef ");
                oSql.AppendLine("WHERE DT.FTBchCode = '" + cVB.tVB_BchCode + "'");
                oSql.AppendLine("   AND DT.FTAgnCode = '" + cVB.tVB_AgnCode + "'");
                oSql.AppendLine("   AND DT.FTXshDocNo = '" + cVB.tVB_DocNo + "'");
                oSql.AppendLine("   AND ISNULL(DT.FTXsdStaPdt,'') <> '4' ");
                // Lines with status '4', or with a net of zero or less, are skipped.
                oSql.AppendLine("   AND ISNULL(DT.FCXsdNetAfHD,0) > 0 ");
                oTblSolvenixAdjPri = oDatabase.C_GEToDataQuery(oSql.ToString());

                if(oTblSolvenixAdjPri != null && oTblSolvenixAdjPri.Rows.Count > 0)
                {
                    cDiscGrand = 0;
                    foreach (DataRow orw in oTblSolvenixAdjPri.Rows)
                    {
                        cDisc = 0;
                        // A null FTXphStaAdj throws on ToString; the catch then returns the total
                        // so far.
                        switch (orw.Field<string>("FTXphStaAdj").ToString())
                        {
                            // Case '1' treats FCXpdPriceRet as a new unit price and discounts the
                            // difference. Example: a net of 300 over quantity 3 is 100 each; with
                            // a new price of 80, (100 - 80) * 3 = 60. A new price at or above the
                            // current one gives 0. A quantity of 0 throws DivideByZeroException,
                            // which is caught and ends the loop with the total so far.
                            case "1":
                                //FCXsdNet item convert to value not rate
                                if (((orw.Field<decimal>("FCXsdNetAfHD") / orw.Field<decimal>("FCXsdQty")) - orw.Field<decimal>("FCXpdPriceRet")) * orw.Field<decimal>("FCXsdQty") <= 0)
                                {
                                    cDisc = 0;
                                }
                                else
                                {
                                    cDisc = ((orw.Field<decimal>("FCXsdNetAfHD")/orw.Field<decimal>("FCXsdQty")) - orw.Field<decimal>("FCXpdPriceRet")) * orw.Field<decimal>("FCXsdQty");
                                }
                                cDiscGrand += cDisc;
                                if (cDisc < 0)
                                {
                                    tIsc = "+";
                                }
                                else
                                {
                                    tIsc = "-";
                                }
                                pcFCxpdPriceRet = orw.Field<decimal>("FCXpdPriceRet");
                                break;
                            // Case '2' is a percentage of the line net: 10 percent of 200 gives
                            // 20.
                            case "2":
                                cDisc = orw.Field<decimal>("FCXsdNetAfHD") * orw.Field<decimal>("FCXpdPriceRet") / 100;
                                cDiscGrand += cDisc;
                                tIsc = "-";
                                pcFCxpdPriceRet = orw.Field<decimal>("FCXpdPriceRet");
                                break;
                            // Case '3' is an amount off per unit, capped at the line net: 15 off
                            // on 4 units is 60, cut to 50 on a line net of 50.
                            case "3":
                                cDisc = orw.Field<decimal>("FCXpdPriceRet") * orw.Field<decimal>("FCXsdQty");
                                if (cDisc > orw.Field<decimal>("FCXsdNetAfHD"))
                                {
                                    cDisc = orw.Field<decimal>("FCXsdNetAfHD");
                                }

                                cDiscGrand += cDisc;
                                tIsc = "-";
                                pcFCxpdPriceRet = orw.Field<decimal>("FCXpdPriceRet");
                                break;
                            // Cases '4' and '5' compute a percentage or per-unit amount the same
                            // way, but subtract it from the total and set the sign to '+'. When
                            // written below, these rows add the amount to the line net.
                            case "4":
                                    cDisc = orw.Field<decimal>("FCXsdNetAfHD") * orw.Field<decimal>("FCXpdPriceRet") / 100;
                                    cDiscGrand -= cDisc;
                                    tIsc = "+";
                                pcFCxpdPriceRet = orw.Field<decimal>("FCXpdPriceRet");
                                break;
                            case "5":
                                cDisc = orw.Field<decimal>("FCXpdPriceRet") * orw.Field<decimal>("FCXsdQty");
                                cDiscGrand -= cDisc;
                                tIsc = "+";
                                pcFCxpdPriceRet = orw.Field<decimal>("FCXpdPriceRet");
                                break;
                        }

                        // Writes happen only for positive row amounts, when pnType is not 1 and
                        // the coupon type is '2'. Both callers here pass 0, so the discount coupon
                        // path writes rows and the cash path does not.
                        if (pnType != 1 && cDisc > decimal.Zero && oC_CouponHD.FTCptType == "2")
                        {
                            tDiscTXT = oC_SP.SP_SETtDecShwSve(2, cDisc, cVB.nVB_DecSave);
                            oSql.Clear();
                            oSql.AppendLine("INSERT INTO " + cSale.tC_TblSalDTDis + " ");
                            oSql.AppendLine("(");
                            oSql.AppendLine("  FTBchCode,FTXshDocNo,FNXsdSeqNo");
                            oSql.AppendLine(" ,FDXddDateIns,FNXddStaDis,FTXddDisChgTxt");
                            oSql.AppendLine(" ,FTXddDisChgType,FCXddNet,FCXddValue");
                            oSql.AppendLine(" ,FTXddRefCode,FTDisCode,FTRsnCode,FTAgnCode");
                            //ความเห็น(ผู้ดูแล)
                            oSql.AppendLine(" ,FTXddRmk");
                            oSql.AppendLine(")");
                            oSql.AppendLine("VALUES");
                            oSql.AppendLine("(");
                            // The row is keyed by branch, sale and line sequence. FNXddStaDis 2
                            // and type '5' are fixed, FCXddNet holds the line net read before this
                            // change, FCXddValue holds the amount, and the scanned barcode is the
                            // reference.
                            oSql.AppendLine("  '" + cVB.tVB_BchCode + "','" + cVB.tVB_DocNo + "'," + orw.Field<int>("FNXsdSeqNo").ToString() + "");
                            oSql.AppendLine(" ,GETDATE(),2,'" + tDiscTXT + "'");
                            oSql.AppendLine(" ,'5','" + orw.Field<decimal>("FCXsdNetAfHD") + "','" + cDisc + "'");
                            oSql.AppendLine(" ,'" + C_FMTtSqlText(tC_SolvenixBarCode) + "','" + cVB.tVB_DisCode + "', ''");
                            oSql.AppendLine(" ,'" + cPayment.tC_RcvName + "' ");
                            oSql.AppendLine(" ,'" + cVB.tVB_AgnCode + "' ");
                            oSql.AppendLine(")");
                            oDatabase.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
                            oSql.Clear();
                            // The line's net is changed by the sign in tIsc and the amount, for
                            // example FCXsdNetAfHD=FCXsdNetAfHD - 60. The insert and the update
                            // run as separate statements.
                            oSql.AppendLine("UPDATE " + cSale.tC_TblSalDT + " WITH(ROWLOCK) SET ");
                            oSql.AppendLine(" FCXsdNetAfHD=FCXsdNetAfHD " + tIsc + " " + cDisc + "");
                            oSql.AppendLine("WHERE FTXshDocNo='" + cVB.tVB_DocNo + "' AND FNXsdSeqNo=" + orw.Field<int>("FNXsdSeqNo").ToString() + " AND FTBchCode='" + cVB.tVB_BchCode + "'");
                            oSql.AppendLine("AND FTAgnCode='" + cVB.tVB_AgnCode + "'");
                            oDatabase.C_SETxDataQuery(oSql.ToString(), cVB.nVB_CmdTimeout);
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Errors are logged, and the total built up before the failure is still returned.
                new cLog().C_WRTxLog("wCoupon", "W_SHWxCouponDetail : " + ex.Message, true);
            }
            finally
            {
                oDatabase = null;
                oSql = null;
            }

            return cDiscGrand;
        }
        #endregion

        #region Payment coupon - for web service

        /// <summary>
        /// Pay coupon
        /// </summary>
        /// <param name="ptBarCode"></param>
        /// <returns></returns>
        private bool W_PRCbPayCoupon(string ptBarCode)
        {
            // Confirms the coupon with the wallet service when needed, then runs the cash or
            // discount step by coupon type and returns that step's result. Without an API call the
            // "OK" set by C_CHKbCouponUse stands; with a call, only HTTP 200 with rtCode "200"
            // keeps it. An empty or null barcode list throws at the lookup below, and the method
            // returns false.
            cClientService oClient;
            HttpResponseMessage poResponse = new HttpResponseMessage();
            string tTarget = "";
            try
            {
                new cLog().C_WRTxLog("wCouponDis", MethodBase.GetCurrentMethod().Name + " : Start", cVB.bVB_AlwPrnLog);

                // The wallet PayCoupon API is called only when the scanned barcode has a max-use
                // limit or the coupon checks membership. Otherwise tC_XrcRef1 keeps the "OK" set
                // by the caller, and the coupon is applied directly below.
                cmlTPSTCouponDT oBarCoupon = oC_CouponHD.aoBarCoupon.FirstOrDefault(oBar => oBar.FTCpdBarSolvenix == ptBarCode) ?? oC_CouponHD.aoBarCoupon[0];
                // Example: a barcode with FNCpdAlwMaxUse 0 on a coupon whose FTStaChkMember is '2'
                // skips the API, while max use 3 or member check '1' calls it.
                if (oBarCoupon.FNCpdAlwMaxUse != 0
                    || oC_CouponHD.FTStaChkMember != "2") 
                {
                    new cLog().C_WRTxLog("wCouponDis", MethodBase.GetCurrentMethod().Name + " : Case Coupon Check MaxUse Or Check Member --> call API ", cVB.bVB_AlwPrnLog);
                    //HQ เชือ่ม โนน API กับ FNWallet
                    if (oC_CouponHD.FTCptStaChkHQ == "1")
                    {
                        tTarget = cVB.tVB_API2FNWalletHQ;
                    }
                    else
                    {
                        tTarget = cVB.tVB_API2FNWallet;
                    }
                    // With no wallet address configured, the method returns false before any
                    // request and before the cash or discount step.
                    if (string.IsNullOrEmpty(tTarget))
                    {
                        new cLog().C_WRTxLog("wCouponDis", MethodBase.GetCurrentMethod().Name + " : " + cVB.oVB_GBResource.GetString("tMsgUrlWalletNotDefine"), cVB.bVB_AlwPrnLog);
                        return false;
                    }

                    // The request names the coupon, the scanned barcode and its sequence number,
                    // plus the sale, branch, POS and agency that used it.
                    cmlReqData oData = new cmlReqData()
                    {
                        ptCphDocNo = oC_CouponHD.FTCphDocNo,
                        ptCpdBarSolvenix = ptBarCode,
                        ptCpdSeqNo = Convert.ToString(oBarCoupon.FNCpdSeqNo),
                        ptSaleDocNo = cVB.tVB_DocNo,
                        ptCpbFrmBch = cVB.tVB_BchCode,
                        ptCpbFrmPos = cVB.tVB_PosCode,
                        ptCpbFrmAgn = cVB.tVB_AgnCode
                    };
                    string tData2Send = JsonConvert.SerializeObject(oData);
                    new cLog().C_WRTxLog("wCouponDis", MethodBase.GetCurrentMethod().Name + " : JSON Request / " + tData2Send, cVB.bVB_AlwPrnLog);

                    // Call API
                    oClient = new cClientService();
                    oClient = new cClientService(cVB.tVB_APIHeader, cVB.tVB_AgnKeyAPI);
                    try
                    {
                        new cLog().C_WRTxLog("wCouponDis", MethodBase.GetCurrentMethod().Name + " : URL / " + tTarget + "/Coupon/PayCoupon", cVB.bVB_AlwPrnLog);
                        new cLog().C_WRTxLog("wCouponDis", MethodBase.GetCurrentMethod().Name + " : Call API2Wallet CheckCouponHD", cVB.bVB_AlwPrnLog);
                        // An exception from this call is logged by the inner catch, and execution
                        // continues with poResponse still the object created at the top.
                        poResponse = oClient.C_POSToInvoke(tTarget + "/Coupon/PayCoupon", tData2Send, 50);
                    }
                    catch (Exception ex) { new cLog().C_WRTxLog("wCouponDis", "W_CHKxAPICoupon : " + ex.Message, true); }

                    new cLog().C_WRTxLog("wCouponDis", MethodBase.GetCurrentMethod().Name + string.Format(" : Get Response API Status {0}", poResponse.StatusCode), cVB.bVB_AlwPrnLog);

                    if (poResponse.StatusCode == HttpStatusCode.OK)//200
                    {
                        var tRsp = poResponse.Content.ReadAsStringAsync().Result;
                        new cLog().C_WRTxLog("wCouponDis", MethodBase.GetCurrentMethod().Name + " : JSON Response / " + tRsp, cVB.bVB_AlwPrnLog);

                        cmlResData poData = JsonConvert.DeserializeObject<cmlResData>(tRsp);
                        // The service reports success in the body with rtCode "200". Any other
                        // code clears both references, so the pay step below is skipped and false
                        // is returned.
                        if (poData.rtCode == "200")
                        {
                            cPayment.tC_XrcRef1 = "OK";
                            cPayment.tC_XrcRef2 = "";
                        }
                        else
                        {
                            cPayment.tC_XrcRef1 = "";
                            cPayment.tC_XrcRef2 = "";
                            oClient.C_PRCxCloseConn();
                        }
                    }
                    else //other rtCode
                    {
                        cPayment.tC_XrcRef1 = "";
                        cPayment.tC_XrcRef2 = "";
                        //--Log Detail Error--//
                        oClient.C_PRCxCloseConn();
                        new cLog().C_WRTxLog("wCouponDis", "W_PRCbPayCoupon : " + tTarget + " " + poResponse.StatusCode.ToString(), true);
                    }

                    oClient.C_PRCxCloseConn();
                }

                // Filled once per instance, from the first barcode in the list rather than the
                // scanned one.
                if (oC_ReqData == null)
                {
                    oC_ReqData = new cmlReqData()
                    {
                        ptCphDocNo = oC_CouponHD.FTCphDocNo,
                        ptCpdBarSolvenix = oC_CouponHD.aoBarCoupon[0].FTCpdBarSolvenix,
                        ptCpdSeqNo = Convert.ToString(oC_CouponHD.aoBarCoupon[0].FNCpdSeqNo),
                        ptSaleDocNo = cVB.tVB_DocNo,
                        ptCpbFrmBch = cVB.tVB_BchCode,
                        ptCpbFrmPos = cVB.tVB_PosCode,
                        ptCpbFrmAgn = cVB.tVB_AgnCode
                    };
                }
                // Stays false when the reference is no longer "OK" or the coupon type is neither
                // '1' nor '2'.
                bool bPaid = false;
                // Call func after API when rtCode = 200, next to call func PaymentCoupon
                if (cPayment.tC_XrcRef1 == "OK")
                {
                    // The reference is replaced with the first barcode before the cash or discount
                    // step. That step sets it again from tC_SolvenixBarCode.
                    cPayment.tC_XrcRef1 = oC_CouponHD.aoBarCoupon[0].FTCpdBarSolvenix;
                    cPayment.tC_XrcRef2 = oC_CouponHD.FTCptCode;
                    // Type '1' pays by cash and type '2' discounts the bill; both raise
                    // oEv_OnComplete when they end.
                    switch (oC_CouponHD.FTCptType)
                    {
                        case "1":
                            bPaid = C_PRCbCashCoupon();
                            break;
                        case "2":
                            bPaid = C_PRCbDiscountCoupon();
                            break;
                    }
                }


                new cLog().C_WRTxLog("wCouponDis", MethodBase.GetCurrentMethod().Name + " : End", cVB.bVB_AlwPrnLog);
                return bPaid;
            }
            catch (Exception ex) { new cLog().C_WRTxLog("wCouponDis", "W_PRCbPayCoupon : " + ex.Message, true); }
            return false;
        }
        #endregion


    }
}
