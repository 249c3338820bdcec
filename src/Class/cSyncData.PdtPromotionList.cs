/*
 * Turns lists of product promotion records from a web service response into lists of temporary
 * database model rows, with one method for each kind of record. Each method runs a LINQ projection
 * that builds one Tmp object per input item and copies each response field onto the field of the
 * same name, with the leading r changed to F. The whole list is built in one step inside a try
 * block. If anything throws, the error goes to cLog and the method returns the empty list it
 * created first. The methods share no state, do not call one another and can be called in any
 * order. They are private members of the partial cSyncData class.
 */
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.ProductPromotion;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        #region PRCa List and Set Respond To Model

        /// <summary>
        /// Maps each response item to one cmlTCNTPdtPmtHDTmp row and keeps the input order. Nothing
        /// is filtered, merged or deduplicated, so duplicate items in the response stay duplicates
        /// here. Dates, numbers and status strings are copied without conversion, so each response
        /// field's type must already fit its Tmp field.
        /// </summary>
        private List<cmlTCNTPdtPmtHDTmp> C_PRCaListPdtPmtHD(List<cmlResInfoPdtPmtHD> paoResPdtPmtHD)
        {
            // Starts as an empty list so there is a value to return if the projection throws. That
            // includes a null input list, which makes the query throw ArgumentNullException before
            // any item is read.
            List<cmlTCNTPdtPmtHDTmp> loValue = new List<cmlTCNTPdtPmtHDTmp>();
            try
            {
                // ToList runs the whole query here, inside the try. A deferred query would only
                // run when the caller enumerated it, and its exceptions would escape this catch.
                // loValue is assigned only after every item is mapped, so a failure on one item
                // leaves the result empty, never half filled.
                loValue = (from oItem in paoResPdtPmtHD
                           select new cmlTCNTPdtPmtHDTmp
                           {
                               FDCreateOn = oItem.rdCreateOn,
                               FDLastUpdOn = oItem.rdLastUpdOn,
                               FDPmhDStart = oItem.rdPmhDStart,
                               FDPmhDStop = oItem.rdPmhDStop,
                               FDPmhTStart = oItem.rdPmhTStart,
                               FDPmhTStop = oItem.rdPmhTStop,
                               FNPmhLimitQty = oItem.rnPmhLimitQty,
                               FNPmhStaDocAct = oItem.rnPmhStaDocAct,
                               FTCreateBy = oItem.rtCreateBy,
                               FTLastUpdBy = oItem.rtLastUpdBy,
                               FTPmhDocNo = oItem.rtPmhDocNo,
                               FTPmhRefAccCode = oItem.rtPmhRefAccCode,
                               FTPmhStaAlwCalPntStd = oItem.rtPmhStaAlwCalPntStd,
                               FTPmhStaApv = oItem.rtPmhStaApv,
                               FTPmhStaChkCst = oItem.rtPmhStaChkCst,
                               FTPmhStaChkLimit = oItem.rtPmhStaChkLimit,
                               FTPmhStaChkQuota = oItem.rtPmhStaChkQuota,
                               FTPmhStaClosed = oItem.rtPmhStaClosed,
                               FTPmhStaDoc = oItem.rtPmhStaDoc,
                               FTPmhStaGetPdt = oItem.rtPmhStaGetPdt,
                               FTPmhStaGetPri = oItem.rtPmhStaGetPri,
                               FTPmhStaGrpPriority = oItem.rtPmhStaGrpPriority,
                               FTPmhStaLimitCst = oItem.rtPmhStaLimitCst,
                               FTPmhStaLimitGet = oItem.rtPmhStaLimitGet,
                               FTPmhStaLimitTime = oItem.rtPmhStaLimitTime,
                               FTPmhStaOnTopDis = oItem.rtPmhStaOnTopDis,
                               FTPmhStaOnTopPmt = oItem.rtPmhStaOnTopPmt,
                               FTPmhStaPdtExc = oItem.rtPmhStaPdtExc,
                               FTPmhStaPrcDoc = oItem.rtPmhStaPrcDoc,
                               FTPmhStaRcvFree = oItem.rtPmhStaRcvFree,
                               FTPmhStaSpcGrpDis = oItem.rtPmhStaSpcGrpDis,
                               FTPmhUsrApv = oItem.rtPmhUsrApv,
                               FTRolCode = oItem.rtRolCode,
                               FTUsrCode = oItem.rtUsrCode,
                               FTBchCode = oItem.rtBchCode
                           }).ToList();
            }
            catch (Exception oEx)
            {
                // The method name at the front of the message shows which mapping failed. The
                // exception is not rethrown, so an empty result can mean either an empty response
                // or a failed mapping.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtPmtHD : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtPmtHD = null;
            }
            return loValue;
        }

        /// <summary>
        /// Same pattern as the other mappings, giving one cmlTCNTPdtPmtDTTmp per response item.
        /// FTBchCode and FTPmhDocNo are copied as they are, together with FNPmdSeq. Items that
        /// share a document number therefore stay as separate rows, one per item.
        /// </summary>
        private List<cmlTCNTPdtPmtDTTmp> C_PRCaListPdtPmtDT(List<cmlResInfoPdtPmtDT> paoResPdtPmtDT)
        { 
            List<cmlTCNTPdtPmtDTTmp> loValue = new List<cmlTCNTPdtPmtDTTmp>();
            try
            {
                // The projection is all or nothing. For example, with three items where the second
                // throws while its row is built, the method returns zero rows, not one.
                loValue = (from oItem in paoResPdtPmtDT
                           select new cmlTCNTPdtPmtDTTmp
                           {
                               FTBchCode = oItem.rtBchCode,
                               FTPmhDocNo = oItem.rtPmhDocNo,
                               FNPmdSeq = oItem.rnPmdSeq,
                               FTPmdStaType = oItem.rtPmdStaType,
                               FTPmdGrpName = oItem.rtPmdGrpName,
                               FTPmdRefCode = oItem.rtPmdRefCode,
                               FTPmdSubRef = oItem.rtPmdSubRef,
                               FTPmdBarCode = oItem.rtPmdBarCode
                           }).ToList();
            }
            catch (Exception oEx)
            {
                // Logged and swallowed like the other mappings, so the caller goes on with an
                // empty list for this kind of record.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtPmtDT : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtPmtDT = null;
            }
            return loValue;
        }

        /// <summary>
        /// Builds cmlTCNTPdtPmtCBTmp rows. Unlike the CG and CD mappings, the rc-prefixed amounts
        /// here are assigned directly with no Convert call, so their response types must already be
        /// assignable to the FC fields.
        /// </summary>
        private List<cmlTCNTPdtPmtCBTmp> C_PRCaListPdtPmtCB(List<cmlResInfoPdtPmtCB> paoResPdtPmtCB)
        {
            List<cmlTCNTPdtPmtCBTmp> loValue = new List<cmlTCNTPdtPmtCBTmp>();
            try
            {
                // One row per item in input order. FNPbySeq is copied unchanged, and no sorting or
                // renumbering is done here.
                loValue = (from oItem in paoResPdtPmtCB
                           select new cmlTCNTPdtPmtCBTmp
                           {
                               FTBchCode = oItem.rtBchCode,
                               FTPmhDocNo = oItem.rtPmhDocNo,
                               FNPbySeq = oItem.rnPbySeq,
                               FTPmdGrpName = oItem.rtPmdGrpName,
                               FTPbyStaCalSum = oItem.rtPbyStaCalSum,
                               FTPbyStaBuyCond = oItem.rtPbyStaBuyCond,
                               FTPbyStaPdtDT = oItem.rtPbyStaPdtDT,
                               FCPbyPerAvgDis = oItem.rcPbyPerAvgDis,
                               FCPbyMinSetPri = oItem.rcPbyMinSetPri,
                               FCPbyMinValue = oItem.rcPbyMinValue,
                               FCPbyMaxValue = oItem.rcPbyMaxValue,
                               FTPbyMinTime = oItem.rtPbyMinTime,
                               FTPbyMaxTime = oItem.rtPbyMaxTime
                           }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtPmtCB : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtPmtCB = null;
            }
            return loValue;
        }

        /// <summary>
        /// Builds cmlTCNTPdtPmtCGTmp rows. Three values, rcPgtGetvalue, rcPgtGetQty and
        /// rcPgtPerAvgDis, go through Convert.ToDecimal, and every other field is copied directly.
        /// </summary>
        private List<cmlTCNTPdtPmtCGTmp> C_PRCaListPdtPmtCG(List<cmlResInfoPdtPmtCG> paoResPdtPmtCG)
        { 
            List<cmlTCNTPdtPmtCGTmp> loValue = new List<cmlTCNTPdtPmtCGTmp>();
            try
            {
                // Convert.ToDecimal runs inside the projection. If one value cannot be converted,
                // its exception stops the whole ToList, and the method returns an empty list
                // instead of the other converted rows.
                loValue = (from oItem in paoResPdtPmtCG
                           select new cmlTCNTPdtPmtCGTmp
                           {
                               FTBchCode = oItem.rtBchCode,
                               FTPmhDocNo = oItem.rtPmhDocNo,
                               FNPgtSeq = oItem.rnPgtSeq,
                               FTPmdGrpName = oItem.rtPmdGrpName,
                               FTPgtStaGetEffect = oItem.rtPgtStaGetEffect,
                               FTPgtStaGetType = oItem.rtPgtStaGetType,
                               FTPgtStaGetPdt = oItem.rtPgtStaGetPdt,
                               FTRolCode = oItem.rtRolCode,
                               FCPgtGetvalue = Convert.ToDecimal(oItem.rcPgtGetvalue),
                               FTPplCode = oItem.rtPplCode,
                               FCPgtGetQty = Convert.ToDecimal(oItem.rcPgtGetQty),
                               FCPgtPerAvgDis = Convert.ToDecimal(oItem.rcPgtPerAvgDis),
                               FTPgtStaPoint = oItem.rtPgtStaPoint,
                               FTPgtStaPntCalType = oItem.rtPgtStaPntCalType,
                               FTPgtStaPdtDT = oItem.rtPgtStaPdtDT,
                               FNPgtPntGet = oItem.rnPgtPntGet,
                               FNPgtPntBuy = oItem.rnPgtPntBuy,
                               FTPgtStaCoupon = oItem.rtPgtStaCoupon,
                               FTPgtSolvenixText = oItem.rtPgtSolvenixText,
                               FTCphDocNo = oItem.rtCphDocNo


                           }).ToList();
            }
            catch (Exception oEx)
            {
                // The message names this method, which tells a conversion failure here apart from
                // failures in the other mappings.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtPmtCG : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtPmtCG = null;
            }
            return loValue;
        }

        /// <summary>
        /// Builds cmlTCNTPdtPmtHD_LTmp rows, one per item. FNLngID is copied as it is, so items
        /// with the same document number and different FNLngID values become separate rows. No
        /// grouping happens here.
        /// </summary>
        private List<cmlTCNTPdtPmtHD_LTmp> C_PRCaListPdtPmtHD_L(List<cmlResInfoPdtPmtHD_L> paoResPdtPmtHD_L)
        {
            List<cmlTCNTPdtPmtHD_LTmp> loValue = new List<cmlTCNTPdtPmtHD_LTmp>();
            try
            {
                loValue = (from oItem in paoResPdtPmtHD_L
                           select new cmlTCNTPdtPmtHD_LTmp
                           {
                               FTBchCode = oItem.rtBchCode,
                               FTPmhDocNo = oItem.rtPmhDocNo,
                               FNLngID = oItem.rnLngID,
                               FTPmhName = oItem.rtPmhName,
                               FTPmhNameSlip = oItem.rtPmhNameSlip,
                               FTPmhRmk = oItem.rtPmhRmk
                           }).ToList();
            }
            catch (Exception oEx)
            {
                // Same log-and-continue handling as the other mappings.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtPmtHD_L : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtPmtHD_L = null;
            }
            return loValue;
        }

        /// <summary>
        /// Builds cmlTCNTPdtPmtHDBchTmp rows. Besides FTBchCode and FTPmhDocNo, it copies the four
        /// To fields and FTPmhStaType unchanged, with no checks or defaults.
        /// </summary>
        private List<cmlTCNTPdtPmtHDBchTmp> C_PRCaListPdtPmtHDBch(List<cmlResInfoPdtPmtHDBch> paoResPdtPmtHDBch)
        {
            List<cmlTCNTPdtPmtHDBchTmp> loValue = new List<cmlTCNTPdtPmtHDBchTmp>();
            try
            {
                loValue = (from oItem in paoResPdtPmtHDBch
                           select new cmlTCNTPdtPmtHDBchTmp
                           {
                               // FTBchCode and FTPmhDocNo come from the item itself. They are not
                               // checked against the rows from C_PRCaListPdtPmtHD, so a row can be
                               // produced even when no matching HD row exists in the same
                               // response.
                               FTBchCode = oItem.rtBchCode,
                               FTPmhDocNo = oItem.rtPmhDocNo,
                               FTPmhAgnTo = oItem.rtPmhAgnTo,
                               FTPmhBchTo = oItem.rtPmhBchTo,
                               FTPmhMerTo = oItem.rtPmhMerTo,
                               FTPmhShpTo = oItem.rtPmhShpTo,
                               FTPmhStaType = oItem.rtPmhStaType,
                           }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtPmtHDBch : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtPmtHDBch = null;
            }
            return loValue;
        }

        /// <summary>
        /// Builds cmlTCNTPdtPmtHDCstTmp rows. The two rn DOB values and rnSpmMemAgeLT are integers
        /// copied directly, with no range check. Zero or negative values pass through unchanged.
        /// </summary>
        private List<cmlTCNTPdtPmtHDCstTmp> C_PRCaListPdtPmtHDCst(List<cmlResInfoPdtPmtHDCst> paoResPdtPmtHDCst)
        {
            List<cmlTCNTPdtPmtHDCstTmp> loValue = new List<cmlTCNTPdtPmtHDCstTmp>();
            try
            {
                loValue = (from oItem in paoResPdtPmtHDCst
                           select new cmlTCNTPdtPmtHDCstTmp
                           {
                               FTBchCode = oItem.rtBchCode,
                               FTPmhDocNo = oItem.rtPmhDocNo,
                               FTSpmStaLimitCst = oItem.rtSpmStaLimitCst,
                               FNSpmMemAgeLT = oItem.rnSpmMemAgeLT,
                               FTSpmStaChkCstDOB = oItem.rtSpmStaChkCstDOB,
                               FNPmhCstDobPrev = oItem.rnPmhCstDobPrev,
                               FNPmhCstDobNext = oItem.rnPmhCstDobNext
                           }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtPmtHDCst : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtPmtHDCst = null;
            }
            return loValue;
        }

        /// <summary>
        /// Builds cmlTCNTPdtPmtHDCstPriTmp rows, one per item, from four string fields. FTPplCode
        /// and FTPmhStaType are copied as they are, and a null stays null.
        /// </summary>
        private List<cmlTCNTPdtPmtHDCstPriTmp> C_PRCaListPdtPmtHDCstPri(List<cmlResInfoPdtPmtHDCstPri> paoResPdtPmtHDCstPri)
        {
            List<cmlTCNTPdtPmtHDCstPriTmp> loValue = new List<cmlTCNTPdtPmtHDCstPriTmp>();
            try
            {
                loValue = (from oItem in paoResPdtPmtHDCstPri
                           select new cmlTCNTPdtPmtHDCstPriTmp
                           {
                               FTBchCode = oItem.rtBchCode,
                               FTPmhDocNo = oItem.rtPmhDocNo,
                               FTPplCode = oItem.rtPplCode,
                               FTPmhStaType = oItem.rtPmhStaType
                           }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtPmtHDCstPri : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtPmtHDCstPri = null;
            }
            return loValue;
        }

        /// <summary>
        /// Builds cmlTCNTPdtPmtHDChnTmp rows the same way as the CstPri mapping, with FTChnCode in
        /// place of FTPplCode.
        /// </summary>
        private List<cmlTCNTPdtPmtHDChnTmp> C_PRCaListPdtPmtHDChn(List<cmlResInfoPdtPmtHDChn> paoResPdtPmtHDChn)
        {
            List<cmlTCNTPdtPmtHDChnTmp> loValue = new List<cmlTCNTPdtPmtHDChnTmp>();
            try
            {
                loValue = (from oItem in paoResPdtPmtHDChn
                           select new cmlTCNTPdtPmtHDChnTmp
                           {
                               FTBchCode = oItem.rtBchCode,
                               FTPmhDocNo = oItem.rtPmhDocNo,
                               FTChnCode = oItem.rtChnCode,
                               FTPmhStaType = oItem.rtPmhStaType
                           }).ToList();
            }
            catch (Exception oEx)
            {
                // Log-and-continue as in the other mappings. The caller gets an empty list if any
                // item fails.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtPmtHDChn : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtPmtHDChn = null;
            }
            return loValue;
        }

        /// <summary>
        /// Builds cmlTCNTPdtPmtCDTmp rows. This is the only mapping here that carries FTPmhCode
        /// instead of FTPmhDocNo, so its rows carry no FTPmhDocNo value. It also copies the create
        /// and update audit fields, which only this method and C_PRCaListPdtPmtHD do.
        /// </summary>
        private List<cmlTCNTPdtPmtCDTmp> C_PRCaListPdtPmtCD(List<cmlResInfoPdtPmtCD> paoResPdtPmtCD)
        {
            List<cmlTCNTPdtPmtCDTmp> loValue = new List<cmlTCNTPdtPmtCDTmp>();
            try
            {
                loValue = (from oItem in paoResPdtPmtCD
                           select new cmlTCNTPdtPmtCDTmp
                           {
                               // Eight rc values pass through Convert.ToDecimal, while the rd
                               // times and rn sequence are copied directly. As with CG, one value
                               // that cannot be converted makes the whole method return an empty
                               // list.
                               FCPmcBuyAmt = Convert.ToDecimal(oItem.rcPmcBuyAmt),
                               FCPmcBuyMaxQty = Convert.ToDecimal(oItem.rcPmcBuyMaxQty),
                               FCPmcBuyMinQty = Convert.ToDecimal(oItem.rcPmcBuyMinQty),
                               FCPmcBuyQty = Convert.ToDecimal(oItem.rcPmcBuyQty),
                               FCPmcGetCond = Convert.ToDecimal(oItem.rcPmcGetCond),
                               FCPmcGetQty = Convert.ToDecimal(oItem.rcPmcGetQty),
                               FCPmcGetValue = Convert.ToDecimal(oItem.rcPmcGetValue),
                               FCPmcPerAvgDis = Convert.ToDecimal(oItem.rcPmcPerAvgDis),
                               FDPmcBuyMaxTime = oItem.rdPmcBuyMaxTime,
                               FDPmcBuyMinTime = oItem.rdPmcBuyMinTime,
                               FNPmcSeq = oItem.rnPmcSeq,
                               FTPmcGrpName = oItem.rtPmcGrpName,
                               FTPmcStaGrpCond = oItem.rtPmcStaGrpCond,
                               FTPmhCode = oItem.rtPmhCode,
                               FTSpmCode = oItem.rtSpmCode,
                               FTSpmStaAllPdt = oItem.rtSpmStaAllPdt,
                               FTSpmStaBuy = oItem.rtSpmStaBuy,
                               FTSpmStaRcv = oItem.rtSpmStaRcv,
                               FTBchCode = oItem.rtBchCode,
                               FDCreateOn = oItem.rdCreateOn,
                               FDLastUpdOn = oItem.rdLastUpdOn,
                               FTCreateBy = oItem.rtCreateBy,
                               FTLastUpdBy = oItem.rtLastUpdBy
                           }).ToList();
            }
            catch (Exception oEx)
            {
                // The method name in the log entry is what separates this failure from the CG one
                // when both involve conversion.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtPmtCD : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtPmtCD = null;
            }
            return loValue;
        }

        /// <summary>
        /// Builds cmlTCNTPdtPmtHDCstLevTmp rows from four string fields, with the same one-to-one,
        /// order-keeping projection as HDChn and HDPay.
        /// </summary>
        private List<cmlTCNTPdtPmtHDCstLevTmp> C_PRCaListPdtPmtHDCstLev(List<cmlResInfoPdtPmtHDCstLev> paoResPdtPmtHDCstLev)
        { 
            List<cmlTCNTPdtPmtHDCstLevTmp> loValue = new List<cmlTCNTPdtPmtHDCstLevTmp>();
            try
            {
                loValue = (from oItem in paoResPdtPmtHDCstLev
                           select new cmlTCNTPdtPmtHDCstLevTmp
                           {
                               FTBchCode = oItem.rtBchCode,
                               FTPmhDocNo = oItem.rtPmhDocNo,
                               FTClvCode = oItem.rtClvCode,
                               FTPmhStaType = oItem.rtPmhStaType
                           }).ToList();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtPmtHDCstLev : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtPmtHDCstLev = null;
            }
            return loValue;
        }

        /// <summary>
        /// Builds cmlTCNTPdtPmtHDPayTmp rows, one per item, copying FTRcvCode and FTPmhStaType
        /// unchanged. It follows the same empty-list-on-failure rule as every method in this
        /// region.
        /// </summary>
        private List<cmlTCNTPdtPmtHDPayTmp> C_PRCaListPdtPmtHDPay(List<cmlResInfoPdtPmtHDPay> paoResPdtPmtHDPay)
        {
            List<cmlTCNTPdtPmtHDPayTmp> loValue = new List<cmlTCNTPdtPmtHDPayTmp>();
            try
            {
                loValue = (from oItem in paoResPdtPmtHDPay
                           select new cmlTCNTPdtPmtHDPayTmp
                           {
                               FTBchCode = oItem.rtBchCode,
                               FTPmhDocNo = oItem.rtPmhDocNo,
                               FTRcvCode = oItem.rtRcvCode,
                               FTPmhStaType = oItem.rtPmhStaType
                           }).ToList();
            }
            catch (Exception oEx)
            {
                // Logged and swallowed like the rest, so the caller must treat an empty list as
                // possibly meaning a failed mapping.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPdtPmtHDPay : " + oEx.Message, true);
            }
            finally
            {
                paoResPdtPmtHDPay = null;
            }
            return loValue;
        }

        #endregion
    }
}
