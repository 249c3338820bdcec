using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Resources;
using RabbitMQ.Client;

namespace TeldeVan.Class
{
    /// <summary>
    /// Global variables of the program (settings, session, colours, connections)
    /// </summary>
    public partial class cVB
    {
        /// <summary>
        /// Language codes : 1 Thai, 2 English, 4 Lao, 5 Vietnamese, 6 Khmer
        /// </summary>
        public enum ePOSLang
        {
            Thai = 1,
            English = 2,
            Laos = 4,
            Vietnam = 5,
            Cambodia = 6
        }

        //Connection
        public static SqlConnection oVB_ConnDB;
        public static ResourceManager oVB_GBResource;

        //Customer screen (second monitor), null when not shown
        public static TeldeVan.Forms.wCstScreen oVB_CstScreen;

        //Colour
        public static Color oVB_ColDark = Color.FromArgb(0, 84, 147);
        public static Color oVB_ColNormal = Color.FromArgb(0, 120, 200);
        public static Color oVB_ColLight = Color.FromArgb(220, 235, 250);

        //RabbitMQ
        public static ConnectionFactory oVB_MQFactory = new ConnectionFactory();
        public static IConnection oVB_MQConn;
        public static IModel oVB_MQModel;

        //Data
        public static DataTable oVB_CstPrivilege;
        public static DataTable oVB_GetPmt;
        public static DataTable oVB_PmtSug;
        public static DataTable oVB_CardType;

        /// <summary>
        /// Language codes of the reports : 1 Thai, 2 English, 4 Lao, 5 Vietnamese, 6 Khmer
        /// </summary>
        public enum tLanguage
        {
            Thai = 1,
            English = 2,
            Lao = 4,
            Vietnam = 5,
            CM = 6
        }
        public static string tVB_API2ARDoc;
        public static string tVB_API2FNWallet;
        public static string tVB_API2FNWalletHQ;
        public static string tVB_API2PSHook;
        public static string tVB_API2PSMaster;
        public static string tVB_API2PSSale;
        public static string tVB_APIHeader = "X-Api-Key";
        public static string tVB_AgnCode;
        public static string tVB_AgnKeyAPI;
        public static string tVB_ApiSVDoc;
        public static string tVB_BCHMQHost;
        public static string tVB_BCHMQPwd;
        public static string tVB_BCHMQUsr;
        public static string tVB_BCHMQVirtual;
        public static string tVB_BchCode;
        public static string tVB_BchName;
        public static string tVB_BchPriceGroup;
        public static string tVB_BillDocPrn;
        public static string tVB_BnkCode;
        public static string tVB_CmpCode;
        public static string tVB_ConStr;
        public static string tVB_CshOrCrd;
        public static string tVB_CstAddress;
        public static string tVB_CstBchCode;
        public static string tVB_CstCardID;
        public static string tVB_CstCode;
        public static string tVB_CstCredit;
        public static string tVB_CstDef;
        public static string tVB_CstDefName;
        public static string tVB_CstFCAgnCode;
        public static string tVB_CstFCBchCode;
        public static string tVB_CstFCBchName;
        public static string tVB_CstFax;
        public static string tVB_CstGeneral;
        public static string tVB_CstKey;
        public static string tVB_CstLevCode;
        public static string tVB_CstName;
        public static string tVB_CstTaxNo;
        public static string tVB_CstTel;
        public static string tVB_DisChgTxt;
        public static string tVB_DisCode;
        public static string tVB_DocNo;
        public static string tVB_DocNoPrn;
        public static string tVB_DocNoResetPrint;
        public static string tVB_DptCode;
        public static string tVB_ETaxCmpCode;
        public static string tVB_ETaxUrl;
        public static string tVB_ExpiredDate;
        public static string tVB_FmtPntSlip;
        public static string tVB_HQBchCode;
        public static string tVB_HQMQHost;
        public static string tVB_HQMQPwd;
        public static string tVB_HQMQUsr;
        public static string tVB_HQMQVirtual;
        public static string tVB_IsoCodeRteLocal;
        public static string tVB_KbdCallByName;
        public static string tVB_KbdScreen;
        /// <summary>
        /// Language codes by short name : th 1, en 2, lao 4, vn 5, khm 6
        /// </summary>
        public enum tVB_Language
        {
            th = 1,
            en = 2,
            lao = 4,
            vn = 5,
            khm = 6
        }
        public static string tVB_LicExpire;
        public static string tVB_MasterMQHost;
        public static string tVB_MasterMQPwd;
        public static string tVB_MasterMQUsr;
        public static string tVB_MasterMQVirtual;
        public static string tVB_MemCode;
        public static string tVB_Merchart;
        public static string tVB_ModeURL;
        public static string tVB_MonitorDocNo;
        public static string tVB_MsgResponse;
        public static string tVB_ParcelCode;
        public static string tVB_PathLogo;
        public static string tVB_PosCode;
        public static string tVB_PosRegNo;
        public static string tVB_PosType;
        public static string tVB_PriceGroup;
        public static string tVB_PrinterName;
        public static string tVB_QMemMsgID;
        public static string tVB_QueueLog;
        public static string tVB_RCCode;
        public static string tVB_RateCode;
        /// <summary>
        /// Rate chooser on screen: the rate tile (uExchangeRate) clicked hands its figures to it
        /// </summary>
        public static TeldeVan.Popup.wPayment.wChooseRate oVB_ChooseRate;
        public static string tVB_RateSign;
        public static string tVB_RefDocNo;
        public static string tVB_SaleDate;
        public static string tVB_SelRateChgCode;
        public static string tVB_SelRateCode;
        public static string tVB_ShfCode;
        public static string tVB_ShpCode;
        public static string tVB_ShpName;
        public static string tVB_SmgCodeBch;
        public static string tVB_StaDoc;
        public static string tVB_StaPrice;
        public static string tVB_TaxID;
        public static string tVB_TcgCodeDef;
        public static string tVB_TcgNameDef;
        public static string tVB_URLCNAda;
        public static string tVB_URLCNMaster;
        public static string tVB_URLCNPrinonia;
        public static string tVB_UUID;
        public static string tVB_UnitCodeDef;
        public static string tVB_UnitNameDef;
        public static string tVB_UsrBchCode;
        public static string tVB_UsrCode;
        public static string tVB_VATInOrEx;
        public static string tVB_VatCode;
        public static string tVB_WahStaPrcStk;
        public static string tVB_WhTaxText;

        public static int nVB_AddPdtTimeout = 30;
        public static int nVB_AddressTypeCst;
        public static int nVB_ApiResTimeout = 30;
        public static int nVB_ChkShowBarQR;
        public static int nVB_CmdTimeout = 60;
        public static int nVB_CstPiontB4Used;
        public static int nVB_CstPiontB4UsedPrn;
        public static int nVB_CstPoint;
        public static int nVB_DecSave = 4;
        public static int nVB_DecSaveRate = 4;
        public static int nVB_DecShow = 2;
        public static int nVB_DecShowRate = 2;
        public static int nVB_FmtShwPdt;
        public static int nVB_Language = 2;
        public static int nVB_LanguageLocal = 2;
        public static int nVB_LastBillR;
        public static int nVB_LastBillS;
        public static int nVB_MaxData = 1000;
        public static int nVB_MaxRcvQtySlip = 1;
        public static int nVB_MsgDBCnt;
        public static int nVB_NotRealtimeLog;
        public static int nVB_OptionSyncLog;
        public static int nVB_PaperSize;
        public static int nVB_PdtPerPage;
        public static int nVB_PdtRow = 500;
        public static int nVB_PrnRefundCopy;
        public static int nVB_PrnRefundMaster;
        public static int nVB_PrnSNPdt;
        public static int nVB_PrnSlipCopy;
        public static int nVB_PrnSlipMaster;
        public static int nVB_PrnTaxCopy;
        public static int nVB_PrnTaxMaster;
        public static int nVB_StaSumPrn;
        public static int nVB_StartRowPdt;
        public static int nVB_StartY;
        public static int nVB_SyncMax;
        public static int nVB_SyncSuccess;

        public static bool bVB_AlwPnt;
        public static bool bVB_AlwPrnDeposit;
        public static bool bVB_AlwPrnLog;
        public static bool bVB_LicExpire;
        public static bool bVB_LicensePos;
        public static bool bVB_ManualSync;
        public static bool bVB_PaySuccess;
        public static bool bVB_PriceConfirm;
        public static bool bVB_PrnRownum;
        public static bool bVB_PrnTaxInvoiceCopy;
        public static bool bVB_ScanQR;
        public static bool bVB_StaDeleteSync;
        public static bool bVB_StaDoc;
        public static bool bVB_StaPreviewSlip;
        public static bool bVB_StaRateChange;
        public static bool bVB_StaReqDwnMaster;
        public static bool bVB_StaResetPrint;
        public static bool bVB_StaSolvenixChkAPI;
        public static bool bVB_UseAot;

        public static decimal cVB_AftAmtRateChg;
        public static decimal cVB_Amount;
        public static decimal cVB_AmtRate;
        public static decimal cVB_AmtTotalCal;
        public static decimal cVB_AmtTotalPay;
        public static decimal cVB_AmtTotalShw;
        public static decimal cVB_Change;
        public static decimal? cVB_Latitude;
        public static decimal? cVB_Longitude;
        public static decimal cVB_MaxChg;
        public static decimal? cVB_MonitorSalGrand;
        public static decimal cVB_QRPayAmt;
        public static decimal cVB_RfnStoreDebit;
        public static decimal cVB_RoundDiff;
        public static decimal cVB_WhTaxValue;

        public static DateTime dVB_MaxDateDwn;
        public static DateTime dVB_TimeStamp;

        /// <summary>
        /// Database settings used by the sync and upload jobs (built from tVB_ConStr on each read)
        /// </summary>
        public static SqlConnectionStringBuilder oVB_Config
        {
            get { return new SqlConnectionStringBuilder(tVB_ConStr ?? ""); }
        }

        /// <summary>
        /// RabbitMQ connection settings in use (host, user, password, virtual host)
        /// </summary>
        public static cmlRabbitMQConnSetting oVB_RabbitMQConfig = new cmlRabbitMQConnSetting();

        /// <summary>
        /// RabbitMQ connection settings
        /// </summary>
        public class cmlRabbitMQConnSetting
        {
            public string tHostName;
            public string tUserName;
            public string tPassword;
            public string tVirtual;
            public string tHostPort;
        }

        //Notification, sale order reference, limits (cNotiNews, cReferSO, cLimit)
        /// <summary>
        /// <c>tVB_UsrName</c> Name of the signed-in user (placeholder {tUsrCode} of notification links).
        /// </summary>
        public static string tVB_UsrName;
        /// <summary>
        /// <c>tVB_StoreBack</c> Base URL of the store back office (prefix of notification links).
        /// </summary>
        public static string tVB_StoreBack;
        /// <summary>
        /// <c>oVB_ReferSO</c> Sale order loaded by cReferSO.C_GETxOrdersByDoc.
        /// </summary>
        public static TeldeVan.Models.Webservice.Respond.SaleOrder.cmlDataOrdersByDoc oVB_ReferSO;
        /// <summary>
        /// <c>oVB_CashLimit</c> Cash drawer limits of the user's roles (cLimit.C_GETxLimitConfig).
        /// </summary>
        public static System.Collections.Generic.List<TeldeVan.Models.Other.cmlLimitRole> oVB_CashLimit;

        //Receive payment, payment of a document (wRcvPayment, wPaymentDoc, popups of Popup/wPayment)
        /// <summary>
        /// <c>oVB_RcvPayment</c> Receipt being made by wRcvPayment (read by wPaymentDoc and the pay functions).
        /// </summary>
        public static cRcvPayment oVB_RcvPayment;
        /// <summary>
        /// <c>oVB_Payment</c> Payment screen open now (pay lines and bill discounts are added to it).
        /// </summary>
        public static TeldeVan.Forms.wPaymentDoc oVB_Payment;
        /// <summary>
        /// <c>oVB_PayType</c> Pay types of the payment screen (cFunctionKeyboard.C_GETaFuncList("031")).
        /// </summary>
        public static System.Collections.Generic.List<TeldeVan.Models.Database.cmlTPSMFunc> oVB_PayType;
        /// <summary>
        /// <c>oVB_QuickAmt</c> Bank notes shown as quick amounts (cBankNote.C_GETaBanknote).
        /// </summary>
        public static System.Collections.Generic.List<TeldeVan.Models.Database.cmlTFNMBankNote> oVB_QuickAmt;
        /// <summary>
        /// <c>aoVB_PosHW</c> Hardware of this terminal (TCNMPosHW).
        /// </summary>
        public static System.Collections.Generic.List<TeldeVan.Models.Database.cmlTCNMPosHW> aoVB_PosHW;
        /// <summary>
        /// <c>oVB_CardInfo</c> Store card read last (wStoreDebit).
        /// </summary>
        public static TeldeVan.Models.Webservice.Respond.Card.cmlResCrdInfoData oVB_CardInfo;
        /// <summary>
        /// <c>aoVB_VoidPayTxn</c> Card pay transactions answered by the wallet (void / refund).
        /// </summary>
        public static System.Collections.Generic.List<TeldeVan.Models.RabbitMQ.cmlResVoidPayTxn> aoVB_VoidPayTxn;
        /// <summary>
        /// <c>oVB_Wallet</c> Consumer of the wallet's answer queue.
        /// </summary>
        public static cRabbitMQ oVB_Wallet;
        /// <summary>
        /// <c>oVB_Coupon</c> Consumer of the coupon answer queue (FN_PayRetCoupon + branch + POS).
        /// </summary>
        public static cRabbitMQ oVB_Coupon;
        /// <summary>
        /// <c>oVB_FullTax</c> Full tax invoice screen that is open (wFullTax).
        /// </summary>
        public static TeldeVan.Forms.wFullTax oVB_FullTax;
        /// <summary>
        /// <c>oVB_Reason</c> Reason picked last in wReason (code and name), null when none.
        /// </summary>
        public static TeldeVan.Models.Other.cmlSearch oVB_Reason;
        /// <summary>
        /// <c>oVB_TaxAddr</c> Tax address picked last in wTaxAddrSearch.
        /// </summary>
        public static TeldeVan.Models.Database.cmlTCNMTaxAddress oVB_TaxAddr;
        /// <summary>
        /// <c>oVB_AddPdt</c> Consumer of the product upload answer queue (RESADDPDT_ + agency, branch, POS).
        /// </summary>
        public static cRabbitMQ oVB_AddPdt;

        /// <summary>Product chosen in the product search popup (wSearchPdt), read by the screen that opened it.</summary>
        public static TeldeVan.Models.Other.cmlPdtOrder oVB_PdtOrder;

        /// <summary>
        /// <c>aoVB_SpotCheck</c> Card transactions of the last card history read (cCard.C_GETxCardHistory, /Card/CardSpotCheck).
        /// </summary>
        public static System.Collections.Generic.List<TeldeVan.Models.Webservice.Respond.Card.cmlResDataSportCheck> aoVB_SpotCheck;
        /// <summary>
        /// <c>aoVB_PInvLayout</c> Fonts of the slip lines (0 title, 1 header, 2 item, 3 item amount, 4 total, 5 total amount, 6 pay type, 7 pay amount, 8 small).
        /// </summary>
        public static Font[] aoVB_PInvLayout = new Font[]
        {
            new Font("Tahoma", 9F, FontStyle.Bold), new Font("Tahoma", 8F), new Font("Tahoma", 8F), new Font("Tahoma", 8F),
            new Font("Tahoma", 8F, FontStyle.Bold), new Font("Tahoma", 8F, FontStyle.Bold), new Font("Tahoma", 8F), new Font("Tahoma", 8F),
            new Font("Tahoma", 7F)
        };
        /// <summary>
        /// <c>aoVB_PdtRdDocType1</c>, <c>aoVB_PdtRdDocType2</c>, <c>aoVB_PdtRefund</c>, <c>aoVB_PdtReferSO</c>, <c>aoVB_PdtDisChgRefund</c>
        /// Items of the bill in progress taken from a redeem, refund or sale-order document; cleared when a bill completes.
        /// </summary>
        public static DataTable aoVB_PdtRdDocType1, aoVB_PdtRdDocType2, aoVB_PdtRefund, aoVB_PdtReferSO, aoVB_PdtDisChgRefund;
        /// <summary>
        /// <c>oVB_TopUp</c> Card top-up screen that is open (wTopUp).
        /// </summary>
        public static TeldeVan.Forms.wTopUp oVB_TopUp;
        /// <summary>
        /// <c>aoVB_CfgSlipHD</c> Sections of the sale slip in print order; <c>aoVB_CfgSlipDT</c> their items.
        /// </summary>
        public static System.Collections.Generic.List<TeldeVan.Models.Other.cmlCfgSlipHD> aoVB_CfgSlipHD;
        public static System.Collections.Generic.List<TeldeVan.Models.Other.cmlCfgSlipDT> aoVB_CfgSlipDT;
    }
}
