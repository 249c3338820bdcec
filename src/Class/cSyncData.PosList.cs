/*
 * Converts web service response lists into the matching temporary table models for Pos, Pos
 * language, Pos hardware, Pos last numbers, Edc, Edc language, Printer, Printer language, group
 * slip header and detail, user slip header and detail, Pos special category and Edc receive rows.
 * Each private method takes one response list and maps every item one to one into a new model with
 * LINQ Select, keeping the input order. Every method has the same guarded shape: it prepares an
 * empty list, writes any exception during mapping through cLog and swallows it, and then returns
 * that empty list. The methods share no state, so they can be called in any order.
 */
using TeldeVan.Models.DatabaseTmp;
using TeldeVan.Models.Webservice.Respond.Pos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TeldeVan.Class {
    public partial class cSyncData {
        #region Table Pos
        /// <summary>
        /// Copies each Pos response item's fields unchanged into a new cmlTCNMPosTmp, so nulls,
        /// blanks and duplicate codes from the response reach the model as they are. For example,
        /// three response items give three models in the same order, and an empty input list gives
        /// an empty output list without any log entry.
        /// </summary>
        private List<cmlTCNMPosTmp> C_PRCaListPos(List<cmlResInfoPos> paoResPos) {
            // This list is created before the try so the method still returns a non-null, empty
            // list when mapping fails. Callers can tell a failed conversion from an empty response
            // only through the log.
            List<cmlTCNMPosTmp> aoResPos = new List<cmlTCNMPosTmp>();

            try {
                // ToList forces the lazy Select to run here, inside the try, so any exception is
                // caught below: a null input list gives ArgumentNullException and a null element
                // gives NullReferenceException. The assignment happens only after ToList finishes,
                // so a failure part way through leaves aoResPos empty rather than partly filled.
                aoResPos = paoResPos.Select(oItem => new cmlTCNMPosTmp {
                    FTBchCode = oItem.rtBchCode,
                    FTPosCode = oItem.rtPosCode,
                    FTPosRegNo = oItem.rtPosRegNo,
                    FTPosStaPrnEJ = oItem.rtPosStaPrnEJ,
                    FTPosStaRorW = oItem.rtPosStaRorW,
                    FTPosStaShift = oItem.rtPosStaShift,
                    FTPosStaUse = oItem.rtPosStaUse,
                    FTPosStaVatSend = oItem.rtPosStaVatSend,
                    FTPosType = oItem.rtPosType,
                    FTSmgCode = oItem.rtSmgCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FTPosStaSumScan = oItem.rtPosStaSumScan,
                    FTPosStaSumPrn = oItem.rtPosStaSumPrn,
                    FTPrgRegToken = oItem.rtPrgRegToken,
                    FNPosShwRow = oItem.rnPosShwRow,
                    FNPosShwCol = oItem.rnPosShwCol,
                    FTChnCode = oItem.rtChnCode,
                }).ToList();
            } catch (Exception oEx) {
                // The log text names the method, so failures from the different converters in this
                // class can be told apart. The exception is not rethrown.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPos : " + oEx.Message, true);
            } finally {
                // Setting the parameter to null clears only this method's own copy of the
                // reference. The caller's list and its items are left as they were.
                paoResPos = null;
            }

            // Holds either the fully mapped list or the empty list created above, never null.
            return aoResPos;
        }

        /// <summary>
        /// Same pattern as C_PRCaListPos for language rows. Each item keeps its rnLngID, so one
        /// FTPosCode with two language IDs yields two separate models and nothing is merged.
        /// </summary>
        private List<cmlTCNMPosTmp_L> C_PRCaListPosLng(List<cmlResInfoPosLng> paoResPosLng) {
            List<cmlTCNMPosTmp_L> aoResPosLng = new List<cmlTCNMPosTmp_L>();

            try {
                aoResPosLng = paoResPosLng.Select(oItem => new cmlTCNMPosTmp_L {
                    FTBchCode = oItem.rtBchCode,
                    FTPosCode = oItem.rtPosCode,
                    FNLngID = oItem.rnLngID,
                    FTPosName = oItem.rtPosName,
                    FTPosNameOth = oItem.rtPosNameOth,
                    FTPosRmk = oItem.rtPosRmk,
                }).ToList();
            } catch (Exception oEx) {
                // The entry is logged under this method's own name, and the empty list from above
                // is what gets returned.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPosLng : " + oEx.Message, true);
            } finally {
                paoResPosLng = null;
            }

            return aoResPosLng;
        }

        /// <summary>
        /// Maps Pos hardware response items one to one. FNPhwSeq and FNPhwTimeOut are copied as
        /// given, with no range check or renumbering, so gaps or repeats in sequence numbers are
        /// kept.
        /// </summary>
        private List<cmlTCNMPosHWTmp> C_PRCaListPosHW(List<cmlResInfoPosHW> paoResPosHW) {
            List<cmlTCNMPosHWTmp> aoResPosHW = new List<cmlTCNMPosHWTmp>();

            try {
                // Select with ToList keeps the order in which the hardware rows arrive in the
                // response; they are not sorted by FNPhwSeq.
                aoResPosHW = paoResPosHW.Select(oItem => new cmlTCNMPosHWTmp {
                    FTBchCode = oItem.rtBchCode,
                    FNPhwSeq = oItem.rnPhwSeq,
                    FNPhwTimeOut = oItem.rnPhwTimeOut,
                    FTPhwCode = oItem.rtPhwCode,
                    FTPhwCodeRef = oItem.rtPhwCodeRef,
                    FTPhwConnRef = oItem.rtPhwConnRef,
                    FTPhwConnType = oItem.rtPhwConnType,
                    FTPhwCustom = oItem.rtPhwCustom,
                    FTPhwName = oItem.rtPhwName,
                    FTPosCode = oItem.rtPosCode,
                    FTShwCode = oItem.rtShwCode,
                }).ToList();
            } catch (Exception oEx) {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPosHW : " + oEx.Message, true);
            } finally {
                // finally runs whether or not mapping failed, and it clears only the local
                // reference.
                paoResPosHW = null;
            }

            return aoResPosHW;
        }

        /// <summary>
        /// Maps last-number response items. FNPosLastNo and FDPosLastSale are copied as given, so
        /// this method neither increments nor compares numbers for a FTPosCode and FNPosDocType
        /// pair.
        /// </summary>
        private List<cmlTCNMPosLastNoTmp> C_PRCaListPosLastNo(List<cmlResInfoPosLastNo> paoResPosLast) {
            List<cmlTCNMPosLastNoTmp> aoResPosLast = new List<cmlTCNMPosLastNoTmp>();

            try {
                aoResPosLast = paoResPosLast.Select(oItem => new cmlTCNMPosLastNoTmp {
                    FDPosLastSale = oItem.rdPosLastSale,
                    FNPosDocType = oItem.rnPosDocType,
                    FNPosLastNo = oItem.rnPosLastNo,
                    FTPosCode = oItem.rtPosCode,
                    FTPosComName = oItem.rtPosComName,
                }).ToList();
            } catch (Exception oEx) {
                // A failure such as a null input list leaves the caller with an empty list and a
                // log entry.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPosLastNo : " + oEx.Message, true);
            } finally {
                paoResPosLast = null;
            }

            return aoResPosLast;
        }
        #endregion

        #region Table Edc
        /// <summary>
        /// Edc rows keep FTBnkCode and FTSedCode unchanged, along with FDCreateOn, FTCreateBy,
        /// FDLastUpdOn and FTLastUpdBy, which are copied straight from the response.
        /// </summary>
        private List<cmlTFNMEdcTmp> C_PRCaListEdc(List<cmlResInfoEdc> paoResEdc) {
            List<cmlTFNMEdcTmp> aoResEdc = new List<cmlTFNMEdcTmp>();

            try {
                aoResEdc = paoResEdc.Select(oItem => new cmlTFNMEdcTmp {
                    FTBnkCode = oItem.rtBnkCode,
                    FTEdcCode = oItem.rtEdcCode,
                    FTEdcOther = oItem.rtEdcOther,
                    FTEdcShwBkg = oItem.rtEdcShwBkg,
                    FTEdcShwFont = oItem.rtEdcShwFont,
                    FTSedCode = oItem.rtSedCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                }).ToList();
            } catch (Exception oEx) {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListEdc : " + oEx.Message, true);
            } finally {
                paoResEdc = null;
            }

            return aoResEdc;
        }

        /// <summary>
        /// Builds one Edc language model per response item, each carrying FTEdcCode together with
        /// FNLngID, so duplicate pairs pass through.
        /// </summary>
        private List<cmlTFNMEdcTmp_L> C_PRCaListEdcLng(List<cmlResInfoEdcLng> paoResEdcLng) {
            List<cmlTFNMEdcTmp_L> aoResEdcLng = new List<cmlTFNMEdcTmp_L>();

            try {
                aoResEdcLng = paoResEdcLng.Select(oItem => new cmlTFNMEdcTmp_L {
                    FNLngID = oItem.rnLngID,
                    FTEdcCode = oItem.rtEdcCode,
                    FTEdcName = oItem.rtEdcName,
                    FTEdcRmk = oItem.rtEdcRmk,
                }).ToList();
            } catch (Exception oEx) {
                // After logging, it returns the empty list created before the try.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListEdcLng : " + oEx.Message, true);
            } finally {
                paoResEdcLng = null;
            }

            return aoResEdcLng;
        }
        #endregion

        #region Table Printer
        /// <summary>
        /// Printer rows map one to one. No default driver, source type or printer type is filled in
        /// when the response leaves those values null.
        /// </summary>
        private List<cmlTCNMPrinterTmp> C_PRCaListPrinter(List<cmlResInfoPrinter> paoResPrinter) {
            List<cmlTCNMPrinterTmp> aoResPrinter = new List<cmlTCNMPrinterTmp>();

            try {
                aoResPrinter = paoResPrinter.Select(oItem => new cmlTCNMPrinterTmp {
                    FTPrnCode = oItem.rtPrnCode,
                    FTPrnDriver = oItem.rtPrnDriver,
                    FTPrnSrcType = oItem.rtPrnSrcType,
                    FTPrnType = oItem.rtPrnType,
                    FTSppCode = oItem.rtSppCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                }).ToList();
            } catch (Exception oEx) {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPrinter : " + oEx.Message, true);
            } finally {
                paoResPrinter = null;
            }

            return aoResPrinter;
        }

        /// <summary>
        /// Printer language rows map one model per item, and duplicate FTPrnCode and FNLngID pairs
        /// pass through unchanged.
        /// </summary>
        private List<cmlTCNMPrinterTmp_L> C_PRCaListPrinterLng(List<cmlResInfoPrinterLng> paoResPrinterLng) {
            List<cmlTCNMPrinterTmp_L> aoResPrinterLng = new List<cmlTCNMPrinterTmp_L>();

            try {
                aoResPrinterLng = paoResPrinterLng.Select(oItem => new cmlTCNMPrinterTmp_L {
                    FNLngID = oItem.rnLngID,
                    FTPrnCode = oItem.rtPrnCode,
                    FTPrnName = oItem.rtPrnName,
                    FTPrnRmk = oItem.rtPrnRmk,
                }).ToList();
            } catch (Exception oEx) {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPrinterLng : " + oEx.Message, true);
            } finally {
                paoResPrinterLng = null;
            }

            return aoResPrinterLng;
        }
        #endregion

        #region Table Grp Slip Head
        /// <summary>
        /// Group slip header rows copy FTGshStaUse as given, so rows are not filtered on that value
        /// here.
        /// </summary>
        private List<cmlTPSSGrpSlipHDTmp> C_PRCaListGrpSlipHD(List<cmlResInfoGrpSlipHD> paoResGrpSlipHD) {
            List<cmlTPSSGrpSlipHDTmp> aoResGrpSlipHD = new List<cmlTPSSGrpSlipHDTmp>();

            try {
                aoResGrpSlipHD = paoResGrpSlipHD.Select(oItem => new cmlTPSSGrpSlipHDTmp {
                    FTGshCode = oItem.rtGshCode,
                    FTGshName = oItem.rtGshName,
                    FTGshStaUse = oItem.rtGshStaUse,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy,
                }).ToList();
            } catch (Exception oEx) {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListGrpSlipHD : " + oEx.Message, true);
            } finally {
                paoResGrpSlipHD = null;
            }

            return aoResGrpSlipHD;
        }
        #endregion

        #region Table pos Special Category
        /// <summary>
        /// The five category columns FTPdtCat1 to FTPdtCat5 and the other codes are copied
        /// independently. An item with only FTPdtCat1 set still produces a model with the rest left
        /// as the response had them.
        /// </summary>
        private List<cmlTCNMPosSpcCatTmp> C_PRCaListPosSpcCat(List<cmlResInfoPosSpcCat> paoResPosSpcCat) {
            List<cmlTCNMPosSpcCatTmp> aoResPosSpcCat = new List<cmlTCNMPosSpcCatTmp>();

            try {
                aoResPosSpcCat = paoResPosSpcCat.Select(oItem => new cmlTCNMPosSpcCatTmp {
                    FTBchCode = oItem.rtBchCode,
                    FTShpCode = oItem.rtShpCode,
                    FTPosCode = oItem.rtPosCode,
                    FNCatSeq = oItem.rnCatSeq,
                    FTPdtCat1 = oItem.rtPdtCat1,
                    FTPdtCat2 = oItem.rtPdtCat2,
                    FTPdtCat3 = oItem.rtPdtCat3,
                    FTPdtCat4 = oItem.rtPdtCat4,
                    FTPdtCat5 = oItem.rtPdtCat5,
                    FTPbnCode = oItem.rtPbnCode,
                    FTPgpChain = oItem.rtPgpChain,
                    FTPmoCode = oItem.rtPmoCode,
                    FTPtyCode = oItem.rtPtyCode,
                    FTTcgCode = oItem.rtTcgCode,
                    FDCreateOn = oItem.rdCreateOn,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                }).ToList();
            } catch (Exception oEx) {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListPosSpcCat : " + oEx.Message, true);
            } finally {
                paoResPosSpcCat = null;
            }

            return aoResPosSpcCat;
        }
        #endregion

        #region Table Grp Slip Detail
        /// <summary>
        /// Group slip detail rows carry the same FTGshCode field as the header rows from
        /// C_PRCaListGrpSlipHD. FNGsdSeqNo and FNGsdLine are copied without any reordering or
        /// renumbering.
        /// </summary>
        private List<cmlTPSSGrpSlipDTTmp> C_PRCaListGrpSlipDT(List<cmlResInfoGrpSlipDT> paoResGrpSlipDT) {
            List<cmlTPSSGrpSlipDTTmp> aoResGrpSlipDT = new List<cmlTPSSGrpSlipDTTmp>();

            try {
                aoResGrpSlipDT = paoResGrpSlipDT.Select(oItem => new cmlTPSSGrpSlipDTTmp {
                    FTGshCode = oItem.rtGshCode,
                    FTGsdSubCode = oItem.rtGsdSubCode,
                    FNGsdSeqNo = oItem.rnGsdSeqNo,
                    FTGsdName = oItem.rtGsdName,
                    FTGsdStaUse = oItem.rtGsdStaUse,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FNGsdLine = oItem.rnGsdLine,
                }).ToList();
            } catch (Exception oEx) {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListGrpSlipDT : " + oEx.Message, true);
            } finally {
                paoResGrpSlipDT = null;
            }

            return aoResGrpSlipDT;
        }
        #endregion

        #region Table Usr Slip Head
        /// <summary>
        /// User slip header rows copy FTAgnCode, FNUshSeq and FTGshCode as given. FTGshCode is the
        /// same field the group slip header rows carry.
        /// </summary>
        private List<cmlTPSMUsrSlipHDTmp> C_PRCaListUsrSlipHD(List<cmlResInfoUsrSlipHD> paoResraUsrSlipHD) {
            List<cmlTPSMUsrSlipHDTmp> aoResGrpSlipHD = new List<cmlTPSMUsrSlipHDTmp>();

            try {
                aoResGrpSlipHD = paoResraUsrSlipHD.Select(oItem => new cmlTPSMUsrSlipHDTmp {
                    FTAgnCode = oItem.rtAgnCode,
                    FNUshSeq = oItem.rnUshSeq,
                    FTGshCode = oItem.rtGshCode,
                    FTUshStaShw = oItem.rtUshStaShw,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy,
                }).ToList();
            } catch (Exception oEx) {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListUsrSlipHD : " + oEx.Message, true);
            } finally {
                paoResraUsrSlipHD = null;
            }

            return aoResGrpSlipHD;
        }
        #endregion

        #region Table Usr Slip Detail
        /// <summary>
        /// User slip detail rows keep FTAgnCode and FNUshSeq, the fields they share with the rows
        /// from C_PRCaListUsrSlipHD. FNUsdLine and FNUsdSeqNo are copied without reordering.
        /// </summary>
        private List<cmlTPSMUsrSlipDTTmp> C_PRCaListUsrSlipDT(List<cmlResInfoUsrSlipDT> paoResraUsrSlipDT) {
            List<cmlTPSMUsrSlipDTTmp> aoResGrpSlipDT = new List<cmlTPSMUsrSlipDTTmp>();

            try {
                aoResGrpSlipDT = paoResraUsrSlipDT.Select(oItem => new cmlTPSMUsrSlipDTTmp {
                    FTAgnCode = oItem.rtAgnCode,
                    FNUshSeq = oItem.rnUshSeq,
                    FTUsdSubCode = oItem.rtUsdSubCode,
                    FTUsdStaShw = oItem.rtUsdStaShw,
                    FNUsdLine = oItem.rnUsdLine,
                    FDLastUpdOn = oItem.rdLastUpdOn,
                    FTLastUpdBy = oItem.rtLastUpdBy,
                    FDCreateOn = oItem.rdCreateOn,
                    FTCreateBy = oItem.rtCreateBy,
                    FNUsdSeqNo = oItem.rnUsdSeqNo,
                }).ToList();
            } catch (Exception oEx) {
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListUsrSlipDT : " + oEx.Message, true);
            } finally {
                paoResraUsrSlipDT = null;
            }

            return aoResGrpSlipDT;
        }
        #endregion

        #region Table Edc Receive
        /// <summary>
        /// Edc receive rows copy FNErcLenData and FTErcValue independently, so this method does not
        /// check that the value's length matches FNErcLenData.
        /// </summary>
        private List<cmlTCNSEdcRcvTmp> C_PRCaListEdcRcv(List<cmlResInfoEdcRcv> paoResEdcRcv) {
            List<cmlTCNSEdcRcvTmp> aoResEdcRcv = new List<cmlTCNSEdcRcvTmp>();

            try {
                aoResEdcRcv = paoResEdcRcv.Select(oItem => new cmlTCNSEdcRcvTmp {
                    FTFmtCode = oItem.rtFmtCode,
                    FTSedCode = oItem.rtSedCode,
                    FTErcType = oItem.rtErcType,
                    FTErcKey = oItem.rtErcKey,
                    FTErcTransCode = oItem.rtErcTransCode,
                    FNErcSeq = oItem.rnErcSeq,
                    FTErcFedType = oItem.rtErcFedType,
                    FTErcValType = oItem.rtErcValType,
                    FNErcLenData = oItem.rnErcLenData,
                    FTErcValue = oItem.rtErcValue,
                }).ToList();
            } catch (Exception oEx) {
                // The exception message goes to the log and is not rethrown, so the sync continues
                // with an empty list for this table.
                new cLog().C_WRTxLog("cSyncData", "C_PRCaListEdcRcv : " + oEx.Message, true);
            } finally {
                paoResEdcRcv = null;
            }

            // The result holds either every response item converted or none of them.
            return aoResEdcRcv;
        }
        #endregion
    }
}
