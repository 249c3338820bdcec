/*
 * Empties the local tables tied to one sync entry, picked by the entry's sequence number, so that
 * fresh data can be loaded into them. A single switch maps each handled number to a fixed list of
 * T-SQL statements. Most of these clear whole tables with TRUNCATE, while rows in tables shared
 * between entities (images, media, addresses) are removed with a filtered DELETE. The statements
 * are gathered in one StringBuilder and sent in a single call to cDatabase.C_SETxDataQuery, with
 * the shared command timeout from cVB. An exception inside the try is written to the log through
 * cLog rather than passed on, so the method returns normally either way.
 */
using TeldeVan.Models.Database;
using System;
using System.Text;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        /// <summary>
        /// Takes the sync entry whose FNSynSeqNo picks the tables to clear. Nothing is returned, so
        /// a caller cannot tell from the call itself whether the tables were emptied; success or
        /// failure shows only in the database and in the log.
        /// </summary>
        public void C_PRCxClearData(cmlTSysSyncData poSync)
        {
            // The database helper is built before the try block, so an exception from its
            // constructor is not caught or logged here and reaches the caller.
            cDatabase loDatabase = new cDatabase();
            // Collects every statement for the chosen case, so all statements for one entry go to
            // the database together in one string.
            StringBuilder loSb = new StringBuilder();

            // Everything from the null check to the query runs inside this try. A failing
            // statement in the batch, such as a TRUNCATE on a table that does not exist, is
            // therefore logged and the method still returns normally.
            try
            {
                // A null entry exits at once inside the try, so nothing is logged and no query
                // runs. The return also skips the two assignments at the end of the method.
                if(poSync == null) { return; }

                loSb.Clear();

                // Only the listed numbers do anything. Values with no case, such as 0, 75 or 93,
                // match nothing, leave the builder empty and are stopped by the check after the
                // switch. For example, FNSynSeqNo 4 leaves the single line TRUNCATE TABLE
                // TCNMVatRate, and that one statement is sent. Case 103 comes before 102, which
                // has no effect on matching. Several cases name the same tables, so changing how
                // one table is cleared may mean editing each case that lists it.
                switch (poSync.FNSynSeqNo)
                {
                    case 1: //TCNMComp
                        // TRUNCATE removes every row of the named table and takes no WHERE clause.
                        // In SQL Server it also fails on a table referenced by a foreign key; that
                        // would raise an exception and end in the log.
                        loSb.AppendLine("TRUNCATE TABLE TCNMComp ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMComp_L ");
                        // TCNMImgObj holds image rows for several tables, keyed by FTImgTable.
                        // Only the rows whose key names this entity are deleted, using a filtered
                        // DELETE instead of TRUNCATE. Later cases use the same pattern for
                        // TCNMImgPdt, TCNMImgPerson and TCNMMediaObj.
                        loSb.AppendLine("DELETE TCNMImgObj WHERE FTImgTable='TCNMComp' ");
                        break;
                    case 2: //TCNMBranch
                        // Most entities come as a base table plus an _L table, and both are
                        // truncated together; clearing only one would leave the other holding rows
                        // for records that are gone.
                        loSb.AppendLine("TRUNCATE TABLE TCNMBranch ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMBranch_L ");
                        // TCNMAddress_L is shared as well and is filtered by FTAddGrpType. The
                        // codes '1', '2', '3', '4' and '7' appear across the cases, and each case
                        // deletes only the rows with its own code, leaving other codes in place.
                        loSb.AppendLine("DELETE TCNMAddress_L WHERE FTAddGrpType = '1'");
                        loSb.AppendLine("DELETE TCNMImgObj WHERE FTImgTable = 'TCNMBranch' ");
                        break;
                    case 3: //TCNMShop
                        loSb.AppendLine("TRUNCATE TABLE TCNMShop ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMShop_L ");
                        loSb.AppendLine("DELETE TCNMAddress_L WHERE FTAddGrpType = '4' ");
                        loSb.AppendLine("DELETE TCNMImgObj WHERE FTImgTable = 'TCNMShop' ");
                        break;
                    case 4: //TCNMVatRate
                        loSb.AppendLine("TRUNCATE TABLE TCNMVatRate ");
                        break;
                    case 5: //TCNMWaHouse
                        loSb.AppendLine("TRUNCATE TABLE TCNMWaHouse ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMWaHouse_L ");
                        break;
                    case 6: //TCNMZone
                        loSb.AppendLine("TRUNCATE TABLE TCNMZone ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMZone_L ");
                        break;
                    case 7: //TCNMArea
                        loSb.AppendLine("TRUNCATE TABLE TCNMArea ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMArea_L ");
                        break;
                    case 8: //TCNMProvince
                        loSb.AppendLine("TRUNCATE TABLE TCNMProvince ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMProvince_L ");
                        break;
                    case 9: //TCNMDistrict
                        loSb.AppendLine("TRUNCATE TABLE TCNMDistrict ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMDistrict_L ");
                        break;
                    case 10: //TCNMSubDistrict
                        loSb.AppendLine("TRUNCATE TABLE TCNMSubDistrict ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMSubDistrict_L ");
                        break;
                    case 11: //TCNMUser
                        // Clearing users also empties TCNTUsrGroup, TCNMUsrLogin and
                        // TCNMUsrActRole, so sequence 11 covers everything sequence 14 clears.
                        loSb.AppendLine("TRUNCATE TABLE TCNMUser ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMUser_L ");
                        loSb.AppendLine("DELETE TCNMImgPerson WHERE FTImgTable = 'TCNMUser'");
                        loSb.AppendLine("DELETE TCNMAddress_L WHERE FTAddGrpType = '2'");
                        loSb.AppendLine("TRUNCATE TABLE TCNTUsrGroup ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMUsrLogin ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMUsrActRole ");
                        break;
                    case 12: //TCNTUsrMenu
                        // Sequence 12 also empties TCNTUsrFuncRpt, which no other case names.
                        loSb.AppendLine("TRUNCATE TABLE TCNTUsrFuncRpt ");
                        loSb.AppendLine("TRUNCATE TABLE TCNTUsrMenu ");
                        break;
                    case 13: //TCNMUsrDepart
                        loSb.AppendLine("TRUNCATE TABLE TCNMUsrDepart ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMUsrDepart_L ");
                        break;
                    case 14: //TCNMUsrActRole
                        loSb.AppendLine("TRUNCATE TABLE TCNMUsrActRole ");
                        break;
                    case 15: //TCNMSpn
                        loSb.AppendLine("TRUNCATE TABLE TCNMSpn ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMSpn_L ");
                        loSb.AppendLine("DELETE TCNMAddress_L WHERE FTAddGrpType = '3' ");
                        loSb.AppendLine("TRUNCATE TABLE TCNTSpnGroup ");
                        break;
                    case 16: //TCNMRsn
                        loSb.AppendLine("TRUNCATE TABLE TCNMRsn ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMRsn_L ");
                        // TSysRsnGrp_L is cleared alongside the reason tables; no other case names
                        // it.
                        loSb.AppendLine("TRUNCATE TABLE TSysRsnGrp_L ");
                        break;
                    case 17: //TFNMRcv
                        loSb.AppendLine("TRUNCATE TABLE TFNMRcv ");
                        loSb.AppendLine("TRUNCATE TABLE TFNMRcv_L ");
                        // Besides its main tables, sequence 17 empties TFNMRcvSpc and its config
                        // table. Sequence 95 clears TFNMRcvSpc alone.
                        loSb.AppendLine("TRUNCATE TABLE TFNMRcvSpc ");
                        loSb.AppendLine("TRUNCATE TABLE TFNMRcvSpcConfig ");
                        loSb.AppendLine("DELETE TCNMImgObj WHERE FTImgTable = 'TFNMRcv' ");
                        break;
                    case 18: //TFNMBank
                        loSb.AppendLine("TRUNCATE TABLE TFNMBank ");
                        loSb.AppendLine("TRUNCATE TABLE TFNMBank_L ");
                        break;
                    case 19: //TFNMCreditCard
                        loSb.AppendLine("TRUNCATE TABLE TFNMCreditCard ");
                        loSb.AppendLine("TRUNCATE TABLE TFNMCreditCard_L ");
                        break;
                    case 20: //TFNMCouponType
                        loSb.AppendLine("TRUNCATE TABLE TFNMCouponType ");
                        loSb.AppendLine("TRUNCATE TABLE TFNMCouponType_L ");
                        break;
                    case 21: //TFNMVoucher
                        loSb.AppendLine("TRUNCATE TABLE TFNMVoucher ");
                        loSb.AppendLine("TRUNCATE TABLE TFNMVoucher_L ");
                        loSb.AppendLine("TRUNCATE TABLE TFNMVoucherType ");
                        loSb.AppendLine("TRUNCATE TABLE TFNMVoucherType_L ");
                        break;
                    case 22: //TFNMRate
                        loSb.AppendLine("TRUNCATE TABLE TFNMRate ");
                        loSb.AppendLine("TRUNCATE TABLE TFNMRate_L ");
                        loSb.AppendLine("TRUNCATE TABLE TFNMRateUnit ");
                        break;
                    case 23: //TFNMBankNote
                        loSb.AppendLine("TRUNCATE TABLE TFNMBankNote ");
                        loSb.AppendLine("TRUNCATE TABLE TFNMBankNote_L ");
                        loSb.AppendLine("DELETE TCNMImgObj WHERE FTImgTable = 'TFNMBankNote' ");
                        break;
                    case 24: //TFNMCard
                        // Sequence 24 also clears the two card type tables, the same ones sequence
                        // 25 clears by itself.
                        loSb.AppendLine("TRUNCATE TABLE TFNMCard ");
                        loSb.AppendLine("TRUNCATE TABLE TFNMCard_L ");
                        loSb.AppendLine("TRUNCATE TABLE TFNMCardType ");
                        loSb.AppendLine("TRUNCATE TABLE TFNMCardType_L ");
                        break;
                    case 25: //TFNMCardType
                        loSb.AppendLine("TRUNCATE TABLE TFNMCardType ");
                        loSb.AppendLine("TRUNCATE TABLE TFNMCardType_L ");
                        break;
                    case 26: //TFNMCrdSolvenixList
                        loSb.AppendLine("TRUNCATE TABLE TFNMCrdSolvenixList ");
                        loSb.AppendLine("TRUNCATE TABLE TFNMCrdSolvenixList_L ");
                        break;
                    case 27: //TCNMPos
                        loSb.AppendLine("TRUNCATE TABLE TCNMPos ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMPos_L ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMPosHW ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMPosLastNo ");
                        // The EDC and printer tables are cleared together with the POS tables, and
                        // no other case names them.
                        loSb.AppendLine("TRUNCATE TABLE TFNMEdc ");
                        loSb.AppendLine("TRUNCATE TABLE TFNMEdc_L ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMPrinter ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMPrinter_L ");
                        break;
                    case 28: //TCNMSlipMsg
                        loSb.AppendLine("TRUNCATE TABLE TCNMSlipMsgHD_L ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMSlipMsgDT_L ");
                        // Here the image filter value carries the _L suffix and matches the header
                        // table name used above. It deletes only image rows stored under that
                        // exact value.
                        loSb.AppendLine("DELETE TCNMImgObj WHERE FTImgTable = 'TCNMSlipMsgHD_L' ");
                        break;
                    case 29: //TPSMFunc
                        loSb.AppendLine("TRUNCATE TABLE TPSMFuncHD ");
                        loSb.AppendLine("TRUNCATE TABLE TPSMFuncDT ");
                        loSb.AppendLine("TRUNCATE TABLE TPSMFuncDT_L ");
                        break;
                    case 30: //TCNMAdMsg
                        loSb.AppendLine("TRUNCATE TABLE TCNMAdMsg ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMAdMsg_L ");
                        // Advertising messages have rows both in TCNMMediaObj, filtered by
                        // FTMedTable, and in TCNMImgObj. This is the only case that deletes from
                        // the media table.
                        loSb.AppendLine("DELETE TCNMMediaObj WHERE FTMedTable = 'TCNMAdMsg' ");
                        loSb.AppendLine("DELETE TCNMImgObj WHERE FTImgTable = 'TCNMAdMsg' ");
                        break;
                    case 31: //TCNMCst
                        // Sequence 31 empties the customer master and its related tables. This
                        // includes every table cleared by sequences 32 to 36, plus card, credit,
                        // contact, RFID and point tables that no other case names.
                        loSb.AppendLine("TRUNCATE TABLE TCNMCst ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMCst_L ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMCstCard ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMCstCredit ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMCstAddress_L ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMCstContact_L ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMCstGrp ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMCstGrp_L ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMCstLev ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMCstLev_L ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMCstOcp ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMCstOcp_L ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMCstType ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMCstType_L ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMCstRFID_L ");
                        loSb.AppendLine("TRUNCATE TABLE TCNTCstPoint ");
                        break;
                    case 32: //TCNMCstGrp
                        loSb.AppendLine("TRUNCATE TABLE TCNMCstGrp ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMCstGrp_L ");
                        break;
                    case 33: //TCNMCstType
                        loSb.AppendLine("TRUNCATE TABLE TCNMCstType ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMCstType_L ");
                        break;
                    case 34: //TCNMCstLev
                        loSb.AppendLine("TRUNCATE TABLE TCNMCstLev ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMCstLev_L ");
                        break;
                    case 35: //TCNMCstAddress
                        loSb.AppendLine("TRUNCATE TABLE TCNMCstAddress_L ");
                        break;
                    case 36: //TCNMCstOcp
                        loSb.AppendLine("TRUNCATE TABLE TCNMCstOcp ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMCstOcp_L ");
                        break;
                    case 37: //TCNMPdt
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdt ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdt_L ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtPackSize ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtBar ");
                        // Product images are kept in TCNMImgPdt, apart from TCNMImgObj, and follow
                        // the same FTImgTable filter. Groups (39) and touch groups (42) delete
                        // their own rows from it.
                        loSb.AppendLine("DELETE TCNMImgPdt WHERE FTImgTable = 'TCNMPdt' ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtSpcBch ");
                        loSb.AppendLine("TRUNCATE TABLE TCNTPdtSet ");
                        // Clearing products also empties TFHMPdtFhn and TFHMPdtColorSize, the
                        // first two tables that sequence 50 clears.
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtFhn ");
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtColorSize ");
                        break;
                    case 38: //TCNMPdtUnit
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtUnit ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtUnit_L ");
                        break;
                    case 39: //TCNMPdtGrp
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtGrp ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtGrp_L ");
                        loSb.AppendLine("DELETE TCNMImgPdt WHERE FTImgTable = 'TCNMPdtGrp' ");
                        break;
                    case 40: //TCNMPdtPriList
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtPriList ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtPriList_L ");
                        break;
                    case 41: //TCNMPdtPmtGrp
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtPmtGrp ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtPmtGrp_L ");
                        break;
                    case 42: //TCNMPdtTouchGrp
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtTouchGrp ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtTouchGrp_L ");
                        loSb.AppendLine("DELETE TCNMImgPdt WHERE FTImgTable = 'TCNMPdtTouchGrp' ");
                        break;
                    case 43: //TCNMPdtType
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtType ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtType_L ");
                        break;
                    case 44: //TCNMPdtBrand
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtBrand ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtBrand_L ");
                        break;
                    case 45: //TCNMPdtModel
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtModel ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtModel_L ");
                        break;
                    case 46: //TCNMPdtColor
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtColor ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtColor_L ");
                        break;
                    case 47: //TCNMPdtSize
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtSize ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtSize_L ");
                        break;
                    case 48: //TCNMEvent
                        loSb.AppendLine("TRUNCATE TABLE TCNMEventHD ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMEventHD_L ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMEventDT ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMEventDT_L ");
                        break;
                    case 49: //TCNTPdtPmt
                        loSb.AppendLine("TRUNCATE TABLE TCNTPdtPmtHD ");
                        loSb.AppendLine("TRUNCATE TABLE TCNTPdtPmtDT ");
                        loSb.AppendLine("TRUNCATE TABLE TCNTPdtPmtCB ");
                        loSb.AppendLine("TRUNCATE TABLE TCNTPdtPmtCG ");
                        loSb.AppendLine("TRUNCATE TABLE TCNTPdtPmtHD_L ");
                        loSb.AppendLine("TRUNCATE TABLE TCNTPdtPmtHDBch ");
                        loSb.AppendLine("TRUNCATE TABLE TCNTPdtPmtHDCst ");
                        loSb.AppendLine("TRUNCATE TABLE TCNTPdtPmtHDCstPri ");
                        break;
                    case 50: //TFHMPdtFhn
                        // Sequence 50 empties the whole fashion attribute set, which includes
                        // every table cleared by sequences 51, 53, 54, 55, 115, 116 and 117.
                        // Sequence 52 works on a TCNM table that this case does not touch.
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtFhn ");
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtColorSize ");
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtF2Class ");
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtF2Class_L ");
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtF3SubClass ");
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtF3SubClass_L ");
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtF1Depart ");
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtF1Depart_L ");
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtFabric ");
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtFabric_L ");
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtSeason ");
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtSeason_L ");
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtF4Group ");
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtF4Group_L ");
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtF5ComLines ");
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtF5ComLines_L ");
                        break;
                    case 51: //TFHMPdtSeason
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtSeason ");
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtSeason_L ");
                        break;
                    case 52: //TCNMPdtF0DCS
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtF0DCS ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtF0DCS_L ");
                        break;
                    case 53: //TFHMPdtF1Depart
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtF1Depart ");
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtF1Depart_L ");
                        break;
                    case 54: //TFHMPdtF2Class
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtF2Class ");
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtF2Class_L ");
                        break;
                    case 55: //TFHMPdtF3SubClass
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtF3SubClass ");
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtF3SubClass_L ");
                        break;
                    case 56: //TCNMSpl
                        loSb.AppendLine("TRUNCATE TABLE TCNMSpl ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMSpl_L ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMSplCard ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMSplCredit ");
                        break;
                    case 57: //TCNMSplContact
                        loSb.AppendLine("TRUNCATE TABLE TCNMSplContact_L ");
                        break;
                    case 58: //TCNMSplGrp
                        loSb.AppendLine("TRUNCATE TABLE TCNMSplGrp ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMSplGrp_L ");
                        break;
                    case 59: //TCNMSplLev
                        loSb.AppendLine("TRUNCATE TABLE TCNMSplLev ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMSplLev_L ");
                        break;
                    case 60: //TCNMSplType
                        loSb.AppendLine("TRUNCATE TABLE TCNMSplType ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMSplType_L ");
                        break;
                    case 61: //TCNMShipVia
                        loSb.AppendLine("TRUNCATE TABLE TCNMShipVia ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMShipVia_L ");
                        break;
                    case 62: //TCNMSplAddress
                        loSb.AppendLine("TRUNCATE TABLE TCNMSplAddress_L ");
                        break;
                    case 63: //TSysDocType
                        loSb.AppendLine("TRUNCATE TABLE TSysDocType ");
                        break;
                    case 64: //TSysEdc
                        loSb.AppendLine("TRUNCATE TABLE TSysEdc ");
                        break;
                    case 65: //TSysLanguage
                        loSb.AppendLine("TRUNCATE TABLE TSysLanguage ");
                        break;
                    case 66: //TSysPmt
                        loSb.AppendLine("TRUNCATE TABLE TSysPmt ");
                        loSb.AppendLine("TRUNCATE TABLE TSysPmt_L ");
                        break;
                    case 67: //TSysPosHW
                        loSb.AppendLine("TRUNCATE TABLE TSysPosHW ");
                        break;
                    case 68: //TSysConfig
                        loSb.AppendLine("TRUNCATE TABLE TSysConfig ");
                        loSb.AppendLine("TRUNCATE TABLE TSysConfig_L ");
                        // TCNSAppConfig is cleared with the system configuration and has no case
                        // of its own.
                        loSb.AppendLine("TRUNCATE TABLE TCNSAppConfig ");
                        break;
                    case 69: //TSysRcvFmt
                        loSb.AppendLine("TRUNCATE TABLE TSysRcvFmt ");
                        loSb.AppendLine("TRUNCATE TABLE TSysRcvFmt_L ");
                        break;
                    case 70: //TSysScale
                        loSb.AppendLine("TRUNCATE TABLE TSysScale ");
                        break;
                    case 71: //TSysScaleMap
                        loSb.AppendLine("TRUNCATE TABLE TSysScaleMap ");
                        break;
                    case 72: //TSysSyncData
                        loSb.AppendLine("TRUNCATE TABLE TSysSyncData ");
                        loSb.AppendLine("TRUNCATE TABLE TSysSyncData_L ");
                        loSb.AppendLine("TRUNCATE TABLE TSysSyncModule ");
                        break;
                    case 73: //TCNTPdtPrice4Pdt
                        loSb.AppendLine("TRUNCATE TABLE TCNTPdtPrice4Pdt ");
                        break;
                    case 74: //TCNTPdtPrice4CST
                        loSb.AppendLine("TRUNCATE TABLE TCNTPdtPrice4CST ");
                        break;
                    case 91: //TCNMMerchant
                        loSb.AppendLine("TRUNCATE TABLE TCNMMerchant ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMMerchant_L ");
                        loSb.AppendLine("DELETE TCNMAddress_L WHERE FTAddGrpType = '7' ");
                        break;
                    case 92: //TCNMPdtCostAvg
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtCostAvg ");
                        break;
                    case 94: //TCNMPosAds
                        loSb.AppendLine("TRUNCATE TABLE TCNMPosAds ");
                        break;
                    case 95: //TFNMRcvSpc
                        loSb.AppendLine("TRUNCATE TABLE TFNMRcvSpc ");
                        break;
                    case 96: //TSysRcvConfig
                        loSb.AppendLine("TRUNCATE TABLE TSysRcvConfig ");
                        break;
                    case 103: //TFNTCoupon
                        loSb.AppendLine("TRUNCATE TABLE TFNTCouponHD ");
                        loSb.AppendLine("TRUNCATE TABLE TFNTCouponHD_L ");
                        loSb.AppendLine("TRUNCATE TABLE TFNTCouponHDBch ");
                        loSb.AppendLine("TRUNCATE TABLE TFNTCouponHDCstPri ");
                        loSb.AppendLine("TRUNCATE TABLE TFNTCouponHDPdt ");
                        loSb.AppendLine("TRUNCATE TABLE TFNTCouponDT ");
                        // Clearing coupons also empties the two coupon type tables, the same ones
                        // sequence 20 clears alone. It also deletes coupon images stored under the
                        // header table name.
                        loSb.AppendLine("TRUNCATE TABLE TFNMCouponType ");
                        loSb.AppendLine("TRUNCATE TABLE TFNMCouponType_L ");
                        loSb.AppendLine("DELETE TCNMImgObj WHERE FTImgTable='TFNTCouponHD' ");
                        break;
                    case 102: //TARTRedeemHD
                        loSb.AppendLine("TRUNCATE TABLE TARTRedeemHD ");
                        loSb.AppendLine("TRUNCATE TABLE TARTRedeemHD_L ");
                        loSb.AppendLine("TRUNCATE TABLE TARTRedeemHDBch ");
                        loSb.AppendLine("TRUNCATE TABLE TARTRedeemHDCstPri ");
                        loSb.AppendLine("TRUNCATE TABLE TARTRedeemDT ");
                        loSb.AppendLine("TRUNCATE TABLE TARTRedeemCD ");
                        break;
                    case 104: //TCNMTxnAPI
                        loSb.AppendLine("TRUNCATE TABLE TCNMTxnAPI ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMTxnAPI_L ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMTxnSpcAPI ");
                        break;
                    case 105: //TLKMWaHouse
                        loSb.AppendLine("TRUNCATE TABLE TLKMWaHouse ");
                        break;
                    case 106: //TSysDisPolicy
                        loSb.AppendLine("TRUNCATE TABLE TSysDisPolicy ");
                        loSb.AppendLine("TRUNCATE TABLE TSysDisPolicy_L ");
                        // TPSTDiscPolicy is cleared with the discount policy tables, and no other
                        // case names it.
                        loSb.AppendLine("TRUNCATE TABLE TPSTDiscPolicy ");
                        break;
                    case 107: //TCNMLimitRole
                        loSb.AppendLine("TRUNCATE TABLE TCNMLimitRole ");
                        break;
                    case 108: //TCNSLimitHD
                        loSb.AppendLine("TRUNCATE TABLE TCNSLimitHD ");
                        loSb.AppendLine("TRUNCATE TABLE TCNSLimitHD_L ");
                        loSb.AppendLine("TRUNCATE TABLE TCNSLimitDT ");
                        break;
                    case 109: //TCNTUrlObject
                        // These two lines, like the three in sequence 165, lack the trailing space
                        // the others carry. AppendLine ends each statement with a line break, so
                        // the statements still stay apart in the batch.
                        loSb.AppendLine("TRUNCATE TABLE TCNTUrlObject");
                        loSb.AppendLine("TRUNCATE TABLE TCNTUrlObjectLogin");
                        break;
                    case 110: //TFNTCrdPmtHD
                        loSb.AppendLine("TRUNCATE TABLE TFNTCrdPmtHD ");
                        loSb.AppendLine("TRUNCATE TABLE TFNTCrdPmtDT ");
                        loSb.AppendLine("TRUNCATE TABLE TFNTCrdPmtCD ");
                        loSb.AppendLine("TRUNCATE TABLE TFNTCrdPmtHD_L ");
                        loSb.AppendLine("TRUNCATE TABLE TFNTCrdPmtHDBch ");
                        break;
                    case 112: //TCNMChannel
                        loSb.AppendLine("TRUNCATE TABLE TCNMChannel ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMChannel_L ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMChannelSpc ");
                        break;
                    case 113: //TCNMAgency
                        loSb.AppendLine("TRUNCATE TABLE TCNMAgency ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMAgency_L ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMAgencySpc ");
                        loSb.AppendLine("DELETE TCNMImgObj WHERE FTImgTable='TCNMAgency' ");
                        break;
                    case 114: //TRGSFuncDTLic
                        loSb.AppendLine("TRUNCATE TABLE TRGSFuncDTLic ");
                        break;
                    case 115: //TFHMPdtFabric
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtFabric ");
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtFabric_L ");
                        break;
                    case 116: //TFHMPdtF4Group
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtF4Group ");
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtF4Group_L ");
                        break;
                    case 117: //TFHMPdtF5ComLines
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtF5ComLines ");
                        loSb.AppendLine("TRUNCATE TABLE TFHMPdtF5ComLines_L ");
                        break;
                    case 118: //TCNMNation
                        loSb.AppendLine("TRUNCATE TABLE TCNMNation ");
                        loSb.AppendLine("TRUNCATE TABLE TCNMNation_L ");
                        break;
                    case 129: //TCNMPdtScale
                        loSb.AppendLine("TRUNCATE TABLE TCNMPdtScale ");
                        break;
                    case 165: //TCNTPdtCalAlw
                        // Sequence 165 is the highest number handled. Gaps between handled
                        // numbers, such as 75 to 90 or 119 to 128, fall through to the
                        // empty-builder path.
                        loSb.AppendLine("TRUNCATE TABLE TCNTPdtCalAlwHD");
                        loSb.AppendLine("TRUNCATE TABLE TCNTPdtCalAlwHD_L");
                        loSb.AppendLine("TRUNCATE TABLE TCNTPdtCalAlwDT");
                        break;
                }

                // ToString builds the batch text. Every case appends at least one line, so the
                // text is empty only when FNSynSeqNo matched no case, and then no database call is
                // made. Otherwise the whole batch goes out in one call, with the statements in the
                // order they were appended, and the shared cVB.nVB_CmdTimeout is passed along with
                // it.
                if(!string.IsNullOrEmpty(loSb.ToString()))
                { loDatabase.C_SETxDataQuery(loSb.ToString(), cVB.nVB_CmdTimeout); }
            }
            catch (Exception ex)
            { new cLog().C_WRTxLog(GetType().Name, "C_PRCxClearData : " + ex.Message, true); }

            // These assignments run after a normal finish and after a caught exception. The catch
            // logs the class name, then the method name, then the exception message. They do not
            // run after the early return for a null entry.
            loDatabase = null;
            loSb = null;
        }
    }
}
