/*
 * Loads one downloaded JSON package into the local database and records the outcome as a user
 * notice. The package's FNSynSeqNo picks a response model; Newtonsoft.Json fills that model from
 * ptJson, and the matching loader on this class writes it. Some sequences then run a follow-up
 * step on another class. Each successful load adds one to the shared counter cVB.nVB_SyncSuccess
 * and, for most sequences, updates the last-sync time through C_UPDxSyncLast. A cMsgRemind notice
 * is prepared before the switch and inserted after it, with its type and English and Thai text
 * chosen by the result, while an exception skips the notice and is logged instead.
 */
using System;
using System.Reflection;
using TeldeVan.Models.Database;
using TeldeVan.Models.Webservice.Respond;
using Newtonsoft.Json;
using TeldeVan.Models.Webservice.Respond.Company;
using TeldeVan.Models.Other;
using TeldeVan.Models.Webservice.Respond.Branch;
using TeldeVan.Models.Webservice.Respond.Shop;
using TeldeVan.Models.Webservice.Respond.VatRate;
using TeldeVan.Models.Webservice.Respond.Warehouse;
using TeldeVan.Models.Webservice.Respond.Zone;
using TeldeVan.Models.Webservice.Respond.Area;
using TeldeVan.Models.Webservice.Respond.Province;
using TeldeVan.Models.Webservice.Respond.District;
using TeldeVan.Models.Webservice.Respond.SubDistrict;
using TeldeVan.Models.Webservice.Respond.User;
using TeldeVan.Models.Webservice.Respond.Role;
using TeldeVan.Models.Webservice.Respond.UserDepart;
using TeldeVan.Models.Webservice.Respond.UserRole;
using TeldeVan.Models.Webservice.Respond.SalePerson;
using TeldeVan.Models.Webservice.Respond.Reason;
using TeldeVan.Models.Webservice.Respond.Receive;
using TeldeVan.Models.Webservice.Respond.Bank;
using TeldeVan.Models.Webservice.Respond.CreditCard;
using TeldeVan.Models.Webservice.Respond.Coupon;
using TeldeVan.Models.Webservice.Respond.Voucher;
using TeldeVan.Models.Webservice.Respond.Rate;
using TeldeVan.Models.Webservice.Respond.Banknote;
using TeldeVan.Models.Webservice.Respond.Card;
using TeldeVan.Models.Webservice.Respond.CardType;
using TeldeVan.Models.Webservice.Respond.CardCouponList;
using TeldeVan.Models.Webservice.Respond.Pos;
using TeldeVan.Models.Webservice.Respond.SlipMsg;
using TeldeVan.Models.Webservice.Respond.Function;
using TeldeVan.Models.Webservice.Respond.AdMsg;
using TeldeVan.Models.Webservice.Respond.Customer;
using TeldeVan.Models.Webservice.Respond.CustomerGroup;
using TeldeVan.Models.Webservice.Respond.CustomerType;
using TeldeVan.Models.Webservice.Respond.CustomerLevel;
using TeldeVan.Models.Webservice.Respond.CustomerAddress;
using TeldeVan.Models.Webservice.Respond.CustomerOccupation;
using TeldeVan.Models.Webservice.Respond.Product;
using TeldeVan.Models.Webservice.Respond.ProductUnit;
using TeldeVan.Models.Webservice.Respond.ProductGroup;
using TeldeVan.Models.Webservice.Respond.ProductPriceList;
using TeldeVan.Models.Webservice.Respond.ProductPromotionGroup;
using TeldeVan.Models.Webservice.Respond.ProductTouchGroup;
using TeldeVan.Models.Webservice.Respond.ProductType;
using TeldeVan.Models.Webservice.Respond.ProductBrand;
using TeldeVan.Models.Webservice.Respond.ProductModel;
using TeldeVan.Models.Webservice.Respond.ProductColor;
using TeldeVan.Models.Webservice.Respond.ProductSize;
using TeldeVan.Models.Webservice.Respond.Events;
using TeldeVan.Models.Webservice.Respond.ProductPromotion;
using TeldeVan.Models.Webservice.Respond.ProductFashion;
using TeldeVan.Models.Webservice.Respond.ProductFashionSeason;
using TeldeVan.Models.Webservice.Respond.ProductFashionDCS;
using TeldeVan.Models.Webservice.Respond.ProductFashionDepart;
using TeldeVan.Models.Webservice.Respond.ProductFashionClass;
using TeldeVan.Models.Webservice.Respond.ProductFashionSubClass;
using TeldeVan.Models.Webservice.Respond.Supplier;
using TeldeVan.Models.Webservice.Respond.SupplierContact;
using TeldeVan.Models.Webservice.Respond.SupplierLevel;
using TeldeVan.Models.Webservice.Respond.SupplierType;
using TeldeVan.Models.Webservice.Respond.SupplierShipVia;
using TeldeVan.Models.Webservice.Respond.SupplierAddress;
using TeldeVan.Models.Webservice.Respond.System;
using TeldeVan.Models.Webservice.Respond.Download;
using TeldeVan.Models.Webservice.Respond.ProductPrice;
using TeldeVan.Models.Webservice.Respond.Merchant;
using TeldeVan.Models.Webservice.Respond.RedeemPoint;
using TeldeVan.Models.Webservice.Respond.TxnAPI;
using TeldeVan.Models.Webservice.Respond.Interface;
using TeldeVan.Models.Webservice.Respond.LimitRole;
using TeldeVan.Models.Webservice.Respond.UrlCenter;
using TeldeVan.Models.Webservice.Respond.CardPromotion;
using TeldeVan.Models.Webservice.Respond.Channel;
using TeldeVan.Models.Webservice.Respond.Agency;
using TeldeVan.Models.Webservice.Respond.ProductFashionFabric;
using TeldeVan.Models.Webservice.Respond.ProductFashionGroup;
using TeldeVan.Models.Webservice.Respond.ProductFashionComLines;
using TeldeVan.Models.Webservice.Respond.Nation;
using TeldeVan.Models.Webservice.Respond.ProductScale;
using TeldeVan.Models.Webservice.Respond.AdjustPrice;
using TeldeVan.Models.Webservice.Respond.Country;
using TeldeVan.Models.Webservice.Respond.JobTask;
using TeldeVan.Models.Webservice.Respond.PdtCalAlw;

namespace TeldeVan.Class
{
    public partial class cSyncData
    {
        /// <summary>
        /// Loads one downloaded package into the local database. FNSynSeqNo picks both the JSON
        /// model and the loader. Returns true only when that loader reports success. If a loader
        /// throws, the method returns false with the exception text in ptMsgErr, and no notice is
        /// posted.
        /// </summary>
        private bool C_PRCbInsertJSONintoTable(TeldeVan.Models.Database.cmlTSysSyncData poSync, string ptJson, out string ptMsgErr, string ptTranscationName = "")
        {
            // Starts false, so an unmatched sequence number or a loader that reports failure
            // reaches the failure notice without any extra branch.
            bool plResult = false;
            // Everything from building the notice to inserting it sits inside this try. A throw
            // while reading the next sequence, deserializing, loading, running a follow-up step or
            // inserting the notice ends in the same catch and returns false.
            try
            {
                // Cleared first so a successful run returns an empty error text. Cases 37, 49, 73,
                // 103 and 134 pass ptMsgErr to their loader as an out argument, so the loader's
                // text replaces this value.
                ptMsgErr = "";
                // The same cMsgRemind instance is used twice: it reads the current maximum
                // sequence before loading and inserts the finished notice after the switch.
                cMsgRemind oNMsgRemind = new cMsgRemind();
                // Holds the English and Thai notice texts, which are set only after the switch,
                // once the result is known.
                cmlMsgLng oMsgLang = new cmlMsgLng();
                // The notice row itself. Its sequence, group, creator and time are set now, and
                // its type is set after the switch from plResult.
                cmlTCNTMsgRemind oMsg = new cmlTCNTMsgRemind();
                oMsgLang = new cmlMsgLng();
                // The timestamp is taken before the package is loaded, so a long load is stamped
                // with its start time, not its finish.
                oMsg.FDCreateOn = DateTime.Now;
                // The sequence is read as the current maximum plus one before any loading starts.
                // If another notice is inserted while this package loads, both notices can get the
                // same number.
                oMsg.FNMsgSeq = oNMsgRemind.C_GETnMaxSeq() + 1;
                // Notices are grouped by the sync table name, so each kind of download shows up
                // under its own group.
                oMsg.FTMsgGroup = poSync.FTSynTable;
                // The notice is attributed to whatever user code cVB.tVB_UsrCode holds at the
                // moment of the call.
                oMsg.FTCreateBy = cVB.tVB_UsrCode;
                // A sequence number with no case here leaves plResult false. It still posts a
                // failure notice, does not touch the success counter and does not update the
                // last-sync time. Each case adds one to cVB.nVB_SyncSuccess only when its loader
                // returns true, so a package adds at most one to the count.
                switch (poSync.FNSynSeqNo)
                {
                    // Each case follows one pattern: deserialize ptJson into the model its loader
                    // expects, call the loader, set plResult from its bool, drop the local
                    // reference and count the success. With default settings Json.NET leaves
                    // members that are missing from the JSON at their defaults, so a package with
                    // missing fields does not throw here and reaches the loader partly empty.
                    case 1:
                        // If ptJson is the literal "null", DeserializeObject returns null and the
                        // loader receives null. What happens next depends on that loader.
                        cmlResItemOfcmlResCompDwn oCompDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResCompDwn>(ptJson);
                        // The loader's bool is the only measure of success; nothing in this method
                        // inspects the company data itself.
                        if (C_DWNbCompany(oCompDwn))
                        {
                            plResult = true;
                        }
                        // Clearing the local only drops this method's reference; it does not undo
                        // anything the loader has written.
                        oCompDwn = null;
                        // Reached only when the loader returns normally. A throw inside
                        // C_DWNbCompany jumps to the catch and leaves the counter unchanged.
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 2:
                        // If ptJson is a null reference rather than JSON text, DeserializeObject
                        // throws and every case alike ends in the catch with false.
                        cmlResItemOfcmlResBchDwn oBchDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResBchDwn>(ptJson);
                        if (C_DWNbBranch(oBchDwn))
                        {
                            plResult = true;
                        }
                        oBchDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Shops follow the same path, and a false from C_DWNbShop still reaches the
                    // failure notice below.
                    case 3:
                        cmlResItemOfcmlResShopDwn oShopDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResShopDwn>(ptJson);
                        if (C_DWNbShop(oShopDwn))
                        {
                            plResult = true;
                        }
                        oShopDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Unlike cases 1 to 3, VAT rates arrive in a list-shaped model,
                    // cmlResListOfcmlResInfoVatRate, so the JSON has to fit that list wrapper
                    // rather than an item wrapper.
                    case 4:
                        cmlResListOfcmlResInfoVatRate oVatRateDwn = JsonConvert.DeserializeObject<cmlResListOfcmlResInfoVatRate>(ptJson);
                        if (C_DWNbVatRate(oVatRateDwn))
                        {
                            plResult = true;
                        }
                        oVatRateDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // When C_DWNbWarehouse succeeds, this package later triggers
                    // C_UPDxSyncLast(5), because sequence 5 is not in the exclusion list.
                    case 5:
                        cmlResItemOfcmlResWahDwn oWarehouse = JsonConvert.DeserializeObject<cmlResItemOfcmlResWahDwn>(ptJson);
                        if (C_DWNbWarehouse(oWarehouse))
                        {
                            plResult = true;
                        }
                        oWarehouse = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Cases 6 to 10 each load one location table under its own sequence number, so
                    // a failure in one package does not affect the count or last-sync time of
                    // another.
                    case 6:
                        cmlResItemOfcmlResZoneDwn oZone = JsonConvert.DeserializeObject<cmlResItemOfcmlResZoneDwn>(ptJson);
                        if (C_DWNbZone(oZone))
                        {
                            plResult = true;
                        }
                        oZone = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 7:
                        cmlResItemOfcmlResAreaDwn oArea = JsonConvert.DeserializeObject<cmlResItemOfcmlResAreaDwn>(ptJson);
                        if (C_DWNbArea(oArea))
                        {
                            plResult = true;
                        }
                        oArea = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 8:
                        cmlResItemOfcmlResPvnDwn oProvince = JsonConvert.DeserializeObject<cmlResItemOfcmlResPvnDwn>(ptJson);
                        if (C_DWNbProvince(oProvince))
                        {
                            plResult = true;
                        }
                        oProvince = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 9:
                        cmlResItemOfcmlResDistrictDwn oDistrict = JsonConvert.DeserializeObject<cmlResItemOfcmlResDistrictDwn>(ptJson);
                        if (C_DWNbDistrict(oDistrict))
                        {
                            plResult = true;
                        }
                        oDistrict = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 10:
                        cmlResItemOfcmlResSubDistDwn oSubDistrict = JsonConvert.DeserializeObject<cmlResItemOfcmlResSubDistDwn>(ptJson);
                        if (C_DWNbSubDistrict(oSubDistrict))
                        {
                            plResult = true;
                        }
                        oSubDistrict = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Cases 11 to 15 cover users, roles, user departments, user roles and sales
                    // persons. Each is a separate package with a separate success count and
                    // notice.
                    case 11:
                        cmlResItemOfcmlResUserDwn oUser = JsonConvert.DeserializeObject<cmlResItemOfcmlResUserDwn>(ptJson);
                        if (C_DWNbUser(oUser))
                        {
                            plResult = true;
                        }
                        oUser = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 12:
                        cmlResItemOfcmlResRoleDwn oRole = JsonConvert.DeserializeObject<cmlResItemOfcmlResRoleDwn>(ptJson);
                        if (C_DWNbRole(oRole))
                        {
                            plResult = true;
                        }
                        oRole = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 13:
                        cmlResItemOfcmlResUsrDepDwn oUserDepart = JsonConvert.DeserializeObject<cmlResItemOfcmlResUsrDepDwn>(ptJson);
                        if (C_DWNbUsrDepart(oUserDepart))
                        {
                            plResult = true;
                        }
                        oUserDepart = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 14:
                        cmlResItemOfcmlResUserRoleDwn oUserRole = JsonConvert.DeserializeObject<cmlResItemOfcmlResUserRoleDwn>(ptJson);
                        if (C_DWNbUsrRole(oUserRole))
                        {
                            plResult = true;
                        }
                        oUserRole = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 15:
                        cmlResItemOfcmlResSpnDwn oSalePerson = JsonConvert.DeserializeObject<cmlResItemOfcmlResSpnDwn>(ptJson);
                        if (C_DWNbSalePerson(oSalePerson))
                        {
                            plResult = true;
                        }
                        oSalePerson = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Reasons and receive types use the item-wrapper pattern with no Count check
                    // here, so a missing list inside the model is left for the loader to handle.
                    case 16:
                        cmlResItemOfcmlResRsnDwn oReason = JsonConvert.DeserializeObject<cmlResItemOfcmlResRsnDwn>(ptJson);
                        if (C_DWNbReason(oReason))
                        {
                            plResult = true;
                        }
                        oReason = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 17:
                        cmlResItemOfcmlResRcvDwn oReceive = JsonConvert.DeserializeObject<cmlResItemOfcmlResRcvDwn>(ptJson);
                        if (C_DWNbReceive(oReceive))
                        {
                            plResult = true;
                        }
                        oReceive = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Banks, credit cards and coupon types, 18 to 20, run no follow-up step, so
                    // their effect is only what each loader writes.
                    case 18:
                        cmlResItemOfcmlResBankDwn oBank = JsonConvert.DeserializeObject<cmlResItemOfcmlResBankDwn>(ptJson);
                        if (C_DWNbBank(oBank))
                        {
                            plResult = true;
                        }
                        oBank = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 19:
                        cmlResItemOfcmlResCreditCardDwn oCredit = JsonConvert.DeserializeObject<cmlResItemOfcmlResCreditCardDwn>(ptJson);
                        if (C_DWNbCredit(oCredit))
                        {
                            plResult = true;
                        }
                        oCredit = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 20:
                        cmlResItemOfcmlResSolvenixTypeDwn oCouponType = JsonConvert.DeserializeObject<cmlResItemOfcmlResSolvenixTypeDwn>(ptJson);
                        if (C_DWNbCouponType(oCouponType))
                        {
                            plResult = true;
                        }
                        oCouponType = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 21:
                        cmlResItemOfcmlResVchDwn oVoucher = JsonConvert.DeserializeObject<cmlResItemOfcmlResVchDwn>(ptJson);
                        if (C_DWNbVoucher(oVoucher))
                        {
                            plResult = true;
                        }
                        oVoucher = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Rate packages are the first case in which another class is called after the
                    // loader.
                    case 22:
                        cmlResItemOfcmlResRateDwn oRate = JsonConvert.DeserializeObject<cmlResItemOfcmlResRateDwn>(ptJson);
                        if (C_DWNbRate(oRate))
                        {
                            plResult = true;
                        }
                        oRate = null;
                        // The local currency is read again after every rate download, even a
                        // failed one. Whatever the loader managed to write is picked up at once.
                        cRate oCRate = new cRate();
                        // Runs on a new cRate each time. It is reached even when C_DWNbRate
                        // returns false, but not when it throws, because a throw goes straight to
                        // the catch.
                        oCRate.C_GETxCurrencyLocal();
                        // The counter is updated after the currency refresh, so a throw from
                        // C_GETxCurrencyLocal leaves a successful rate load uncounted and makes
                        // the method return false.
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 23:
                        cmlResItemOfcmlResBankNoteDwn oBanknote = JsonConvert.DeserializeObject<cmlResItemOfcmlResBankNoteDwn>(ptJson);
                        if (C_DWNbBankNote(oBanknote))
                        {
                            plResult = true;
                        }
                        oBanknote = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Cards, card types and card coupon lists arrive as three separate packages,
                    // 24 to 26, and each is counted on its own.
                    case 24:
                        cmlResItemOfcmlResCardDwn oCard = JsonConvert.DeserializeObject<cmlResItemOfcmlResCardDwn>(ptJson);
                        if (C_DWNbCard(oCard))
                        {
                            plResult = true;
                        }
                        oCard = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 25:
                        cmlResItemOfcmlResCardTypeDwn oCardType = JsonConvert.DeserializeObject<cmlResItemOfcmlResCardTypeDwn>(ptJson);
                        if (C_DWNbCardType(oCardType))
                        {
                            plResult = true;
                        }
                        oCardType = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 26:
                        cmlResItemOfcmlResCrdSolvenixListDwn oCouponList = JsonConvert.DeserializeObject<cmlResItemOfcmlResCrdSolvenixListDwn>(ptJson);
                        if (C_DWNbCouponList(oCouponList))
                        {
                            plResult = true;
                        }
                        oCouponList = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 27:
                        cmlResItemOfcmlResPosDwn oPos = JsonConvert.DeserializeObject<cmlResItemOfcmlResPosDwn>(ptJson);
                        if (C_DWNbPos(oPos))
                        {
                            plResult = true;
                        }
                        oPos = null;
                        cPos oPosActive = new cPos();
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Slip messages, functions and ad messages, 28 to 30, are plain loads with no
                    // follow-up step.
                    case 28:
                        cmlResItemOfcmlResSlipMsgDwn oSlipMsg = JsonConvert.DeserializeObject<cmlResItemOfcmlResSlipMsgDwn>(ptJson);
                        if (C_DWNbSlipMsg(oSlipMsg))
                        {
                            plResult = true;
                        }
                        oSlipMsg = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 29:
                        cmlResItemOfcmlResFuncDwn oFunction = JsonConvert.DeserializeObject<cmlResItemOfcmlResFuncDwn>(ptJson);
                        if (C_DWNbFunction(oFunction))
                        {
                            plResult = true;
                        }
                        oFunction = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 30:
                        cmlResItemOfcmlResAdvMsgDwn oAdMsg = JsonConvert.DeserializeObject<cmlResItemOfcmlResAdvMsgDwn>(ptJson);
                        if (C_DWNbAdMsg(oAdMsg))
                        {
                            plResult = true;
                        }
                        oAdMsg = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Customer data spans cases 31 to 36, and all of these use item wrappers
                    // except the address package, 35.
                    case 31:
                        cmlResItemOfcmlResCstDwn OItemCst = JsonConvert.DeserializeObject<cmlResItemOfcmlResCstDwn>(ptJson);
                        if (C_DWNbCustomer(OItemCst))
                        {
                            plResult = true;
                        }
                        OItemCst = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 32:
                        cmlResItemOfcmlResCstGrpDwn OItemCstGrp = JsonConvert.DeserializeObject<cmlResItemOfcmlResCstGrpDwn>(ptJson);
                        if (C_DWNbCstGroup(OItemCstGrp))
                        {
                            plResult = true;
                        }
                        OItemCstGrp = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 33:
                        cmlResItemOfcmlResCstTypeDwn OItemCstType = JsonConvert.DeserializeObject<cmlResItemOfcmlResCstTypeDwn>(ptJson);
                        if (C_DWNbCstType(OItemCstType))
                        {
                            plResult = true;
                        }
                        OItemCstType = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 34:
                        cmlResItemOfcmlResCstLevDwn OItemCstLev = JsonConvert.DeserializeObject<cmlResItemOfcmlResCstLevDwn>(ptJson);
                        if (C_DWNbCstLevel(OItemCstLev))
                        {
                            plResult = true;
                        }
                        OItemCstLev = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // The customer address model is cmlResListOfcmlResInfoCstAddrLng, the only
                    // list wrapper among the customer cases.
                    case 35:
                        cmlResListOfcmlResInfoCstAddrLng OItemCstAddress = JsonConvert.DeserializeObject<cmlResListOfcmlResInfoCstAddrLng>(ptJson);
                        if (C_DWNbCstAddress(OItemCstAddress))
                        {
                            plResult = true;
                        }
                        OItemCstAddress = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 36:
                        cmlResItemOfcmlResCstOcpDwn OItemCstOccupa = JsonConvert.DeserializeObject<cmlResItemOfcmlResCstOcpDwn>(ptJson);
                        if (C_DWNbCstOccupation(OItemCstOccupa))
                        {
                            plResult = true;
                        }
                        OItemCstOccupa = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Because the Count check comes before the loader, a package with no raPdt
                    // never reaches C_DWNbProduct and no product row is written. An empty but
                    // present list is different: Count returns 0 without throwing, and the loader
                    // is still called.
                    case 37:
                        cmlResItemOfcmlResPdtItemDwn oPdtItemDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResPdtItemDwn>(ptJson);
                        // Reading Count throws when the JSON has no item or product list. The
                        // catch then returns false, and no notice is posted for this package.
                        int tcount37 = oPdtItemDwn.roItem.raPdt.Count;
                        // This loader and the other loaders that take ptTranscationName receive
                        // the caller's transaction name. They also report their own error text
                        // through ptMsgErr.
                        if (C_DWNbProduct(oPdtItemDwn, out ptMsgErr, ptTranscationName))
                        { plResult = true; }
                        oPdtItemDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // From 38 to 48 the product reference packages (units, groups, price lists,
                    // promotion groups, touch groups, types, brands, models, colors, sizes and
                    // events) are plain loads with no Count check, so an absent list inside them
                    // reaches the loader.
                    case 38:
                        cmlResItemOfcmlResPdtUnitDwn oPdtUnitDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResPdtUnitDwn>(ptJson);
                        if (C_DWNbPdtUnit(oPdtUnitDwn))
                        {
                            plResult = true;
                        }
                        oPdtUnitDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 39:
                        cmlResItemOfcmlResPdtGrpDwn oPdtGroupDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResPdtGrpDwn>(ptJson);
                        if (C_DWNbPdtGroup(oPdtGroupDwn))
                        {
                            plResult = true;
                        }
                        oPdtGroupDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 40:
                        cmlResItemOfcmlResPdtPriListDwn oPdtPriListDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResPdtPriListDwn>(ptJson);
                        if (C_DWNbPdtPriList(oPdtPriListDwn))
                        {
                            plResult = true;
                        }
                        oPdtPriListDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 41:
                        cmlResItemOfcmlResPdtPmtGrpDwn oPdtPmtGrpDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResPdtPmtGrpDwn>(ptJson);
                        if (C_DWNbPdtPmtGrp(oPdtPmtGrpDwn))
                        {
                            plResult = true;
                        }
                        oPdtPmtGrpDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 42:
                        cmlResItemOfcmlResPdtTouchGrpDwn oPdtTouchGrpDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResPdtTouchGrpDwn>(ptJson);
                        if (C_DWNbPdtTouchGrp(oPdtTouchGrpDwn))
                        {
                            plResult = true;
                        }
                        oPdtTouchGrpDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 43:
                        cmlResItemOfcmlResPdtTypeDwn oPdtTypeDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResPdtTypeDwn>(ptJson);
                        if (C_DWNbPdtType(oPdtTypeDwn))
                        {
                            plResult = true;
                        }
                        oPdtTypeDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 44:
                        cmlResItemOfcmlResPdtBrandDwn oPdtBrandDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResPdtBrandDwn>(ptJson);
                        if (C_DWNbPdtBrand(oPdtBrandDwn))
                        {
                            plResult = true;
                        }
                        oPdtBrandDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 45:
                        cmlResItemOfcmlResPdtModelDwn oPdtModelDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResPdtModelDwn>(ptJson);
                        if (C_DWNbPdtModel(oPdtModelDwn))
                        {
                            plResult = true;
                        }
                        oPdtModelDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 46:
                        cmlResItemOfcmlResPdtColorDwn oPdtColorDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResPdtColorDwn>(ptJson);
                        if (C_DWNbPdtColor(oPdtColorDwn))
                        {
                            plResult = true;
                        }
                        oPdtColorDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 47:
                        cmlResItemOfcmlResPdtSizeDwn oPdtSizeDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResPdtSizeDwn>(ptJson);
                        if (C_DWNbPdtSize(oPdtSizeDwn))
                        {
                            plResult = true;
                        }
                        oPdtSizeDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Events go to C_DWNbPdtEvent, and no promotion processing follows, unlike the
                    // next case.
                    case 48:
                        cmlResItemOfcmlResEventDwn oPdtEventDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResEventDwn>(ptJson);
                        if (C_DWNbPdtEvent(oPdtEventDwn))
                        {
                            plResult = true;
                        }
                        oPdtEventDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Promotions combine every extra step used in this method: a header Count
                    // check, a loader that takes an out argument and the transaction name, a
                    // processing step afterwards, and exclusion from the last-sync update.
                    case 49:
                        cmlResItemOfcmlResPdtPmtDwn oPdtPmtDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResPdtPmtDwn>(ptJson);
                        // Reading Count throws when the package has no promotion header list. The
                        // catch then returns false.
                        int tcount49 = oPdtPmtDwn.roItem.raPdtPmtHD.Count;
                        // If the loader returns false, ptMsgErr keeps whatever text the loader
                        // assigned, and the method still reprocesses promotions and posts a
                        // failure notice.
                        if (C_DWNbPdtPromotion(oPdtPmtDwn, out ptMsgErr, ptTranscationName))
                        { plResult = true; }
                        oPdtPmtDwn = null;
                        // Promotions are reprocessed after every promotion download, whether or
                        // not the load succeeded, so the prepared data matches whatever is now in
                        // the tables.
                        cPdtPmt oPdtPmt = new cPdtPmt();
                        // A throw from C_DWNbPdtPromotion skips this call because control goes
                        // straight to the catch; a false return does not skip it.
                        oPdtPmt.C_PRCxPdtPmt();
                        // The counter moves only after reprocessing, so a throw in C_PRCxPdtPmt
                        // leaves a good promotion load uncounted and returns false with that
                        // exception's message.
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Fashion attributes run from 50 to 55. Each is a separate package, and none
                    // of them runs a follow-up step.
                    case 50:
                        cmlResItemOfcmlResPdtFhnDwn oPdtFhn = JsonConvert.DeserializeObject<cmlResItemOfcmlResPdtFhnDwn>(ptJson);
                        if (C_DWNbPdtFashion(oPdtFhn))
                        {
                            plResult = true;
                        }
                        oPdtFhn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 51:
                        cmlResItemOfcmlResPdtSeasonDwn oPdtSeason = JsonConvert.DeserializeObject<cmlResItemOfcmlResPdtSeasonDwn>(ptJson);
                        if (C_DWNbPdtFSeason(oPdtSeason))
                        {
                            plResult = true;
                        }
                        oPdtSeason = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 52:
                        cmlResItemOfcmlResPdtDCSDwn oPdtDCS = JsonConvert.DeserializeObject<cmlResItemOfcmlResPdtDCSDwn>(ptJson);
                        if (C_DWNbPdtF0DCS(oPdtDCS))
                        {
                            plResult = true;
                        }
                        oPdtDCS = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 53:
                        cmlResItemOfcmlResPdtDepartDwn oPdtDepart = JsonConvert.DeserializeObject<cmlResItemOfcmlResPdtDepartDwn>(ptJson);
                        if (C_DWNbPdtF1Depart(oPdtDepart))
                        {
                            plResult = true;
                        }
                        oPdtDepart = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 54:
                        cmlResItemOfcmlResPdtClassDwn oPdtClass = JsonConvert.DeserializeObject<cmlResItemOfcmlResPdtClassDwn>(ptJson);
                        if (C_DWNbPdtF2Class(oPdtClass))
                        {
                            plResult = true;
                        }
                        oPdtClass = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 55:
                        cmlResItemOfcmlResPdtSubClassDwn oPdtSubClass = JsonConvert.DeserializeObject<cmlResItemOfcmlResPdtSubClassDwn>(ptJson);
                        if (C_DWNbPdtF3SubClass(oPdtSubClass))
                        {
                            plResult = true;
                        }
                        oPdtSubClass = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Supplier data spans 56 to 62. Contacts, 57, and addresses, 62, use list
                    // wrappers, and the others use item wrappers.
                    case 56:
                        cmlResItemOfcmlResSplItemDwn oSupplier = JsonConvert.DeserializeObject<cmlResItemOfcmlResSplItemDwn>(ptJson);
                        if (C_DWNbSupplier(oSupplier))
                        {
                            plResult = true;
                        }
                        oSupplier = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // The contact model is cmlResListOfcmlResSplContactDwn, a list wrapper, so its
                    // JSON has to fit that shape.
                    case 57:
                        cmlResListOfcmlResSplContactDwn oSplContact = JsonConvert.DeserializeObject<cmlResListOfcmlResSplContactDwn>(ptJson);
                        if (C_DWNbSplContact(oSplContact))
                        {
                            plResult = true;
                        }
                        oSplContact = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 58:
                        cmlResItemOfcmlResSplGrpDwn oSplGroup = JsonConvert.DeserializeObject<cmlResItemOfcmlResSplGrpDwn>(ptJson);
                        if (C_DWNbSplGrp(oSplGroup))
                        {
                            plResult = true;
                        }
                        oSplGroup = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 59:
                        cmlResItemOfcmlResSplLevelDwn oSplLevel = JsonConvert.DeserializeObject<cmlResItemOfcmlResSplLevelDwn>(ptJson);
                        if (C_DWNbSplLevel(oSplLevel))
                        {
                            plResult = true;
                        }
                        oSplLevel = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 60:
                        cmlResItemOfcmlResSplTypeDwn oSplType = JsonConvert.DeserializeObject<cmlResItemOfcmlResSplTypeDwn>(ptJson);
                        if (C_DWNbSplType(oSplType))
                        {
                            plResult = true;
                        }
                        oSplType = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 61:
                        cmlResItemOfcmlResSplShipViaDwn oShipVia = JsonConvert.DeserializeObject<cmlResItemOfcmlResSplShipViaDwn>(ptJson);
                        if (C_DWNbShipVia(oShipVia))
                        {
                            plResult = true;
                        }
                        oShipVia = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 62:
                        cmlResListOfcmlResSplAddrDwn oSplAddress = JsonConvert.DeserializeObject<cmlResListOfcmlResSplAddrDwn>(ptJson);
                        if (C_DWNbSplAddress(oSplAddress))
                        {
                            plResult = true;
                        }
                        oSplAddress = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Cases 63 to 71 load system tables, from C_DWNbSysDocType to
                    // C_DWNbSysScaleMap. The list-shaped models among them are 63, 64, 65, 67, 70
                    // and 71, and the rest are item wrappers.
                    case 63:
                        cmlResListOfcmlResInfoSysDocType oSysDoctype = JsonConvert.DeserializeObject<cmlResListOfcmlResInfoSysDocType>(ptJson);
                        if (C_DWNbSysDocType(oSysDoctype))
                        {
                            plResult = true;
                        }
                        oSysDoctype = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 64:
                        cmlResListOfcmlResInfoSysEdc oSysEdc = JsonConvert.DeserializeObject<cmlResListOfcmlResInfoSysEdc>(ptJson);
                        if (C_DWNbSysEdc(oSysEdc))
                        {
                            plResult = true;
                        }
                        oSysEdc = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 65:
                        cmlResListOfcmlResInfoSysLang oSysLang = JsonConvert.DeserializeObject<cmlResListOfcmlResInfoSysLang>(ptJson);
                        if (C_DWNbSysLanguage(oSysLang))
                        {
                            plResult = true;
                        }
                        oSysLang = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 66:
                        cmlResItemOfcmlResSysPmtDwn oSysPMT = JsonConvert.DeserializeObject<cmlResItemOfcmlResSysPmtDwn>(ptJson);
                        if (C_DWNbSysPmt(oSysPMT))
                        {
                            plResult = true;
                        }
                        oSysPMT = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 67:
                        TeldeVan.Models.Database.cmlTSysSyncData oSyncData = new TeldeVan.Models.Database.cmlTSysSyncData();
                        cmlResListOfcmlResInfoSysPosHW oSysPMTDW = JsonConvert.DeserializeObject<cmlResListOfcmlResInfoSysPosHW>(ptJson);
                        if (C_DWNbSysPosHW(oSysPMTDW))
                        {
                            plResult = true;
                        }
                        oSysPMTDW = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // No follow-up step runs after C_DWNbSysConfig, unlike the rate case, so this
                    // method refreshes nothing from the new configuration.
                    case 68:
                        cmlResItemOfcmlResSysConfigDwn oSysCfg = JsonConvert.DeserializeObject<cmlResItemOfcmlResSysConfigDwn>(ptJson);
                        if (C_DWNbSysConfig(oSysCfg))
                        {
                            plResult = true;
                        }
                        oSysCfg = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 69:
                        cmlResItemOfcmlResSysRcvFmtDwn oSysRcvFmt = JsonConvert.DeserializeObject<cmlResItemOfcmlResSysRcvFmtDwn>(ptJson);
                        if (C_DWNbSysRcvFmt(oSysRcvFmt))
                        {
                            plResult = true;
                        }
                        oSysRcvFmt = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 70:
                        cmlResListOfcmlResInfoSysScale oScale = JsonConvert.DeserializeObject<cmlResListOfcmlResInfoSysScale>(ptJson);
                        if (C_DWNbSysScale(oScale))
                        {
                            plResult = true;
                        }
                        oScale = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 71:
                        cmlResListOfcmlResInfoSysScaleMap oScaleMap = JsonConvert.DeserializeObject<cmlResListOfcmlResInfoSysScaleMap>(ptJson);
                        if (C_DWNbSysScaleMap(oScaleMap))
                        {
                            plResult = true;
                        }
                        oScaleMap = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Sequence 72 loads the sync-data table itself through C_DWNbSysSyncData. Its
                    // notice is still grouped under poSync.FTSynTable like any other package.
                    case 72:
                        cmlResItemOfcmlResSyncDataDwn oSyncDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResSyncDataDwn>(ptJson);
                        if (C_DWNbSysSyncData(oSyncDwn))
                        {
                            plResult = true;
                        }
                        oSyncDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Product prices use a list wrapper whose items sit directly in raItems,
                    // rather than under roItem as in cases 37, 49, 103 and 134.
                    case 73:
                        cmlResListOfcmlResInfoPdtApv4Pdt oPdt = JsonConvert.DeserializeObject<cmlResListOfcmlResInfoPdtApv4Pdt>(ptJson);
                        // Reading Count throws when raItems is missing or the JSON is null. The
                        // catch then returns false.
                        int reccount = oPdt.raItems.Count;
                        // A throw here skips the price processing below because control leaves for
                        // the catch. A false return still lets that processing run.
                        if (C_DWNbPdtPrice4PDT(oPdt, out ptMsgErr, ptTranscationName))
                        {
                            plResult = true;
                        }
                        oPdt = null;
                        // Local price processing runs only when no API2PSHook value is set. When
                        // one is set, this step is skipped after a price download.
                        if (string.IsNullOrEmpty(cVB.tVB_API2PSHook))
                        {
                            // Each case that needs promotion or price processing builds its own
                            // cPdtPmt, so this instance is separate from the one in case 49.
                            cPdtPmt oPmt = new cPdtPmt();
                            // Runs whatever the price load result was, as long as the hook value
                            // is empty. For example, a failed load with no hook set still triggers
                            // it, while a successful load with a hook set does not.
                            oPmt.C_PRCxPdtPrice();
                        }
                        // Counting comes after the optional processing, so a throw from
                        // C_PRCxPdtPrice leaves a good price load uncounted and returns false.
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Customer prices, 74, use cmlResListOfcmlResInfoPdtApv4Cst with no Count
                    // check, no out argument and no processing step, which makes this case much
                    // lighter than 73.
                    case 74:
                        cmlResListOfcmlResInfoPdtApv4Cst oPdtC = JsonConvert.DeserializeObject<cmlResListOfcmlResInfoPdtApv4Cst>(ptJson);
                        if (C_DWNbPdtPrice4CST(oPdtC))
                        {
                            plResult = true;
                        }
                        oPdtC = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Numbers between cases have no label. For example, a package with FNSynSeqNo
                    // 80 (anywhere from 75 to 90) matches nothing, leaves plResult false and is
                    // reported as a failed download.
                    case 91:
                        cmlResItemOfcmlResMerchant oMerchant = JsonConvert.DeserializeObject<cmlResItemOfcmlResMerchant>(ptJson);
                        if (C_DWNbMerchant(oMerchant))
                        {
                            plResult = true;
                        }
                        oMerchant = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Average costs arrive as cmlResListOfcmlTCNMPdtCostAvg and go to
                    // C_DWNbCostAvg.
                    case 92:
                        cmlResListOfcmlTCNMPdtCostAvg oCostAvg = JsonConvert.DeserializeObject<cmlResListOfcmlTCNMPdtCostAvg>(ptJson);
                        if (C_DWNbCostAvg(oCostAvg))
                        {
                            plResult = true;
                        }
                        oCostAvg = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Sequence 93 has no case, so it falls to the failure notice like any other
                    // unknown number.
                    case 94:
                        cmlResListOfcmlTCNMPosAds oPosAds = JsonConvert.DeserializeObject<cmlResListOfcmlTCNMPosAds>(ptJson);
                        if (C_DWNbPosAds(oPosAds))
                        {
                            plResult = true;
                        }
                        oPosAds = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Sequence 95 has its own model, cmlResItemOfcmlResRcvSpcDwn, which is
                    // separate from the receive model used in case 17.
                    case 95:
                        cmlResItemOfcmlResRcvSpcDwn oReceiveX = JsonConvert.DeserializeObject<cmlResItemOfcmlResRcvSpcDwn>(ptJson);
                        if (C_DWNbRcvSpc(oReceiveX))
                        {
                            plResult = true;
                        }
                        oReceiveX = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 96:
                        cmlResListOfcmlTSysRcvConfig oSysRcvConfig = JsonConvert.DeserializeObject<cmlResListOfcmlTSysRcvConfig>(ptJson);
                        if (C_DWNbSysRcvConfig(oSysRcvConfig))
                        {
                            plResult = true;
                        }
                        oSysRcvConfig = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Coupons, 103, follow the product pattern: a header Count check, a loader
                    // with an out argument and the transaction name, and no last-sync update on
                    // success.
                    case 103:
                        cmlResItemOfcmlResSolvenixDwn oSolvenixDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResSolvenixDwn>(ptJson);
                        // Reading Count throws when the coupon header list is missing. The catch
                        // then returns false.
                        int tcount103 = oSolvenixDwn.roItem.raSolvenixHD.Count;
                        // Unlike cases 49 and 73, no processing step follows, so the result of
                        // this package is only what C_DWNbCoupon wrote.
                        if (C_DWNbCoupon(oSolvenixDwn, out ptMsgErr, ptTranscationName))
                        {
                            plResult = true;
                        }
                        oSolvenixDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Case labels are matched by value, so placing 102 after 103 has no effect on
                    // which case runs.
                    case 102:
                        cmlResItemOfcmlResRedeemPointDwn oRedeemPointDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResRedeemPointDwn>(ptJson);
                        if (C_DWNboRedeem(oRedeemPointDwn))
                        {
                            plResult = true;
                        }
                        oRedeemPointDwn = null;
                        // The counter is updated before W_PRCbGetRedeem2Tmp runs. If that copy
                        // step throws, this package stays counted even though the method then
                        // returns false.
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        // The redeem data is copied to the temporary store after every redeem
                        // download, even one that failed, and after the counter has been updated.
                        W_PRCbGetRedeem2Tmp();
                        break;
                    // Sequences 104 to 109 are plain loads with no Count check; 105 alone uses a
                    // list wrapper, cmlResListOfcmlResInfoLinkWahouse.
                    case 104:
                        cmlResItemOfcmlResTxnAPIDwn oTxnApiDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResTxnAPIDwn>(ptJson);
                        if (C_DWNboTxnAPI(oTxnApiDwn))
                        {
                            plResult = true;
                        }
                        oTxnApiDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 105:
                        cmlResListOfcmlResInfoLinkWahouse oInterfaceWahDwn = JsonConvert.DeserializeObject<cmlResListOfcmlResInfoLinkWahouse>(ptJson);
                        if (C_DWNboInterfaceWahouse(oInterfaceWahDwn))
                        {
                            plResult = true;
                        }
                        oInterfaceWahDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 106:
                        cmlResItemOfcmlResDisPolicyDwn oSysDisPolicyDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResDisPolicyDwn>(ptJson);
                        if (C_DWNboSysDisPolicy(oSysDisPolicyDwn))
                        {
                            plResult = true;
                        }
                        oSysDisPolicyDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 107:
                        cmlResItemOfcmlResLimitRoleDwn oLimitRoleDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResLimitRoleDwn>(ptJson);
                        if (C_DWNbLimitRole(oLimitRoleDwn))
                        {
                            plResult = true;
                        }
                        oLimitRoleDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 108:
                        cmlResItemOfcmlResSysLimitDwn oSysLimitDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResSysLimitDwn>(ptJson);
                        if (C_DWNbSysLimit(oSysLimitDwn))
                        {
                            plResult = true;
                        }
                        oSysLimitDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 109:
                        cmlResItemOfcmlResUrlCenterDwn oUrlCenterDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResUrlCenterDwn>(ptJson);
                        if (C_DWNboDownloadUrlCenter(oUrlCenterDwn))
                        {
                            plResult = true;
                        }
                        oUrlCenterDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Card promotions, 110, run C_PRCxPreparePromot after the loader. A throw from
                    // the loader skips that step, but a false return does not.
                    case 110:
                        cmlResItemOfcmlResCardPmtDwn oCardPmtDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResCardPmtDwn>(ptJson);
                        if (C_DWNboDownloadCardPromotion(oCardPmtDwn))
                        {
                            plResult = true;
                        }
                        oCardPmtDwn = null;
                        // Card promotions are prepared again after every card promotion download,
                        // whatever the load result was.
                        cCard oCard1 = new cCard();
                        oCard1.C_PRCxPreparePromot();
                        // A success here is counted only if C_PRCxPreparePromot also returns
                        // without throwing.
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Sequence 111 has no case; 112 and 113 load channels and agencies through
                    // their own models.
                    case 112:
                        cmlResItemOfcmlResChnDwn oCnDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResChnDwn>(ptJson);
                        if (C_DWNboChannel(oCnDwn))
                        {
                            plResult = true;
                        }
                        oCnDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 113:
                        cmlResItemOfcmlResAgnDwn oAgnDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResAgnDwn>(ptJson);
                        if (C_DWNbAgency(oAgnDwn))
                        {
                            plResult = true;
                        }
                        oAgnDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Function licenses, 114, use a third wrapper shape, cmlResLicOfcmlResFuncLic,
                    // rather than the item or list wrappers.
                    case 114:
                        cmlResLicOfcmlResFuncLic oFncLicDwn = JsonConvert.DeserializeObject<cmlResLicOfcmlResFuncLic>(ptJson);
                        if (C_DWNbFunctionLic(oFncLicDwn))
                        {
                            plResult = true;
                        }
                        oFunction = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Sequences 115 to 118 load fabric, fashion product groups, com lines and
                    // nations, each with its own model and loader.
                    case 115:
                        cmlResItemOfcmlResPdtFabricDwn oFabricItemDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResPdtFabricDwn>(ptJson);
                        if (C_DWNbPdtFabric(oFabricItemDwn))
                        {
                            plResult = true;
                        }
                        oFabricItemDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 116:
                        cmlResItemOfcmlResFhmPdtGroupDwn oFhmItemDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResFhmPdtGroupDwn>(ptJson);
                        if (C_DWNbPdtFGroup(oFhmItemDwn))
                        {
                            plResult = true;
                        }
                        oFabricItemDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 117:
                        cmlResItemOfcmlResFhmPdtComLinesDwn oComItemDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResFhmPdtComLinesDwn>(ptJson);
                        if (C_DWNbPdtComLines(oComItemDwn))
                        {
                            plResult = true;
                        }
                        oFabricItemDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 118:
                        cmlResItemOfcmlResNationDwn oNationItemDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResNationDwn>(ptJson);
                        if (C_DWNbNation(oNationItemDwn))
                        {
                            plResult = true;
                        }
                        oFabricItemDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Product scales, 129, come as cmlResListOfcmlResPdtScale; numbers 119 to 128
                    // have no case.
                    case 129:
                        cmlResListOfcmlResPdtScale oPdtScaleItemDwn = JsonConvert.DeserializeObject<cmlResListOfcmlResPdtScale>(ptJson);
                        if (C_DWNbPdtScale(oPdtScaleItemDwn))
                        {
                            plResult = true;
                        }
                        oPdtScaleItemDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Adjust-price packages, 134, share the heavier pattern: a header Count check,
                    // a loader with an out argument and the transaction name, and no last-sync
                    // update on success.
                    case 134:
                        cmlResItemOfcmlResAdjPriDwn oAdjPriceDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResAdjPriDwn>(ptJson);
                        // Reading Count throws when the adjust price header list is missing. The
                        // catch then returns false.
                        int tcount134 = oAdjPriceDwn.roItem.raAdjPriHD.Count;
                        // As in case 103, no processing step follows this loader.
                        if (C_DWNbAdjustPrice(oAdjPriceDwn, out ptMsgErr, ptTranscationName))
                        { plResult = true; }
                        oFunction = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Countries, 146, and job tasks, 147, are plain loads with no Count check.
                    case 146:
                        cmlResItemOfcmlResCountryDwn oCountryItemDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResCountryDwn>(ptJson);
                        if (C_DWNbCountry(oCountryItemDwn))
                        {
                            plResult = true;
                        }
                        oAgnDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    case 147:
                        cmlResItemOfcmlResJobTaskDwn oJobTaskItemDwn = JsonConvert.DeserializeObject<cmlResItemOfcmlResJobTaskDwn>(ptJson);
                        if (C_DWNbJobTask(oJobTaskItemDwn))
                        {
                            plResult = true;
                        }
                        oAgnDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                    // Sequence 165 checks its header list like the heavier cases, but its loader
                    // takes only the model, so ptMsgErr stays empty even when C_DWNbPdtCalAlw
                    // returns false.
                    case 165:
                        cmlResItempofcmlPdtCalAlw oPdtCalAlwDwn = JsonConvert.DeserializeObject<cmlResItempofcmlPdtCalAlw>(ptJson);
                        // Reading Count throws when the PdtCalAlw header list is missing. The
                        // catch then returns false.
                        int tcount165 = oPdtCalAlwDwn.roItem.raPdtCalAlwHD.Count;
                        // Sequence 165 is not in the exclusion list below, so a successful load
                        // here does update the last-sync time, unlike the other cases that check
                        // Count first.
                        if (C_DWNbPdtCalAlw(oPdtCalAlwDwn))
                        {
                            plResult = true;
                        }
                        oPdtCalAlwDwn = null;
                        if (plResult) { cVB.nVB_SyncSuccess++; }
                        break;
                }
                // This one flag drives three things: whether the last-sync time is updated, which
                // notice type is used, and which notice text is built.
                if (plResult)
                {
                    // The last-sync time is updated here for every successful package except
                    // sequences 37, 49, 72, 73, 103 and 134. For those six, a success does not
                    // update the last-sync time in this method.
                    if (poSync.FNSynSeqNo != 37 &&
                            poSync.FNSynSeqNo != 49 &&
                            poSync.FNSynSeqNo != 72 &&
                            poSync.FNSynSeqNo != 73 &&
                            poSync.FNSynSeqNo != 103 &&
                            poSync.FNSynSeqNo != 134)
                    {
                        // For example, a successful warehouse package calls C_UPDxSyncLast(5),
                        // while a successful product package, 37, skips this call.
                        C_UPDxSyncLast(poSync.FNSynSeqNo);
                    }
                    // Type 1 marks a success notice and type 6 marks a failure notice. The two
                    // types keep the notices apart for whatever reads them.
                    oMsg.FNMsgType = 1;
                    // The English and Thai texts keep a literal {0} between the resource words.
                    // This method does not fill it in.
                    oMsgLang.ptNameEN = oC_ResourceEN.GetString("tDownload") + " {0} " + oC_ResourceEN.GetString("tSuccess");
                    // If a resource key were missing and GetString returned null, string
                    // concatenation would treat it as empty and the text would hold only the other
                    // parts.
                    oMsgLang.ptNameTH = oC_ResourceTH.GetString("tDownload") + " {0} " + oC_ResourceTH.GetString("tSuccess");
                }
                else
                {
                    // Reached both when a loader returned false and when no case matched the
                    // sequence number, so the notice alone cannot tell these two apart.
                    oMsg.FNMsgType = 6;
                    // The failure text swaps tSuccess for tMsgFail and keeps the same {0} slot, so
                    // both resource sets need tDownload, tSuccess and tMsgFail.
                    oMsgLang.ptNameEN = oC_ResourceEN.GetString("tDownload") + " {0} " + oC_ResourceEN.GetString("tMsgFail");
                    oMsgLang.ptNameTH = oC_ResourceTH.GetString("tDownload") + " {0} " + oC_ResourceTH.GetString("tMsgFail");
                }
                // A notice is posted on both success and failure, but never when an exception was
                // thrown above. If this insert throws, a package that loaded correctly still ends
                // up returning false.
                oNMsgRemind.C_INSxMsgRemind(oMsg, oMsgLang);
            }
            catch (Exception ex)
            {
                // C# requires an out parameter to be assigned on every path, and assignments
                // inside the try do not count here. This line also overwrites any text a loader
                // had already put in ptMsgErr.
                ptMsgErr = ex.Message;
                // The error is logged with the class and method name, and the call returns false
                // without posting a notice.
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + ":" + ex.Message, true);
                // Returning here bypasses the final return, so false comes back even if a loader
                // had already succeeded and the counter had already been raised.
                return false;
            }
            // For the cases that pass ptMsgErr to their loader, a true result may come back with
            // non-empty ptMsgErr if the loader put text there.
            return plResult;
        }
    }
}
