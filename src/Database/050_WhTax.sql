-- Withholding-tax certificate: the certificate, its lines, customer, references
-- and address; the quotations it is made from; the tax addresses it saves; VAT rates and
-- price changes of the product search. The certificate's *Tmp copies are made here, since the
-- withholding-tax download fills only the copies that exist; the others are made by
-- cDatabase.C_PRCxCreateDatabaseTmp.

-- Withholding-tax certificate
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTWhTaxHD')
CREATE TABLE [dbo].[TPSTWhTaxHD] (
    [FTBchCode] varchar(50) NOT NULL,
    [FTXshDocNo] varchar(50) NOT NULL,
    [FDXshDocDate] datetime NULL,
    [FTXshCshOrCrd] nvarchar(255) NULL,
    [FTXshVATInOrEx] nvarchar(255) NULL,
    [FTPosCode] nvarchar(255) NULL,
    [FTShfCode] nvarchar(255) NULL,
    [FTUsrCode] nvarchar(255) NULL,
    [FTXshApvCode] nvarchar(255) NULL,
    [FTCstCode] nvarchar(255) NULL,
    [FTXshRefExt] nvarchar(255) NULL,
    [FDXshRefExtDate] datetime NULL,
    [FTXshRefInt] nvarchar(255) NULL,
    [FDXshRefIntDate] datetime NULL,
    [FNXshDocPrint] int NULL,
    [FTRteCode] nvarchar(255) NULL,
    [FCXshTotal] numeric(18,4) NULL,
    [FCXshVat] numeric(18,4) NULL,
    [FCXshVatable] numeric(18,4) NULL,
    [FTXshGndText] nvarchar(255) NULL,
    [FTXshRmk] nvarchar(255) NULL,
    [FTXshStaDoc] nvarchar(255) NULL,
    [FTXshStaApv] nvarchar(255) NULL,
    [FNXshStaDocAct] int NULL,
    [FNXshStaRef] int NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] nvarchar(255) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] nvarchar(255) NULL,
    [FCXshWpTax] numeric(18,4) NULL,
    [FCXshGrand] numeric(18,4) NULL,
    [FCXshPaid] numeric(18,4) NULL,
    [FCXshLeft] numeric(18,4) NULL,
    CONSTRAINT [PK_TPSTWhTaxHD] PRIMARY KEY ([FTBchCode], [FTXshDocNo])
);

-- Customer of a certificate
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTWhTaxHDCst')
CREATE TABLE [dbo].[TPSTWhTaxHDCst] (
    [FTBchCode] varchar(50) NOT NULL,
    [FTXshDocNo] varchar(50) NOT NULL,
    [FTXshCardID] nvarchar(255) NULL,
    [FTXshCstTel] nvarchar(255) NULL,
    [FTXshCstName] nvarchar(255) NULL,
    [FTXshCardNo] nvarchar(255) NULL,
    [FNXshCrTerm] int NULL,
    [FDXshDueDate] datetime NULL,
    [FDXshBillDue] datetime NULL,
    [FTXshCtrName] nvarchar(255) NULL,
    [FDXshTnfDate] datetime NULL,
    [FTXshRefTnfID] nvarchar(255) NULL,
    [FTXshAddrShip] nvarchar(255) NULL,
    [FTXshAddrTax] nvarchar(255) NULL,
    CONSTRAINT [PK_TPSTWhTaxHDCst] PRIMARY KEY ([FTBchCode], [FTXshDocNo])
);

-- Lines of a certificate (amount, rate, amount withheld)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTWhTaxDT')
CREATE TABLE [dbo].[TPSTWhTaxDT] (
    [FTBchCode] varchar(50) NOT NULL,
    [FTXshDocNo] varchar(50) NOT NULL,
    [FNXsdSeqNo] int NOT NULL,
    [FTPdtCode] nvarchar(255) NULL,
    [FTXsdPdtName] nvarchar(255) NULL,
    [FTXsdWhType] nvarchar(255) NULL,
    [FCXsdNet] numeric(18,4) NULL,
    [FTXsdWhtCode] nvarchar(255) NULL,
    [FCXsdWhtRate] numeric(18,4) NULL,
    [FCXsdWhtAmt] numeric(18,4) NULL,
    [FTXsdRmk] nvarchar(255) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] nvarchar(255) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] nvarchar(255) NULL,
    [FTXsdBarCode] nvarchar(255) NULL,
    [FTPunCode] nvarchar(255) NULL,
    [FTPunName] nvarchar(255) NULL,
    [FCXsdFactor] numeric(18,4) NULL,
    [FCXsdQty] numeric(18,4) NULL,
    [FCXsdQtyAll] numeric(18,4) NULL,
    [FTXsdVatType] nvarchar(255) NULL,
    [FTVatCode] nvarchar(255) NULL,
    [FCXsdVatRate] numeric(18,4) NULL,
    [FTXsdSaleType] nvarchar(255) NULL,
    [FCXsdSetPrice] numeric(18,4) NULL,
    [FCXsdVat] numeric(18,4) NULL,
    [FCXsdVatable] numeric(18,4) NULL,
    CONSTRAINT [PK_TPSTWhTaxDT] PRIMARY KEY ([FTBchCode], [FTXshDocNo], [FNXsdSeqNo])
);

-- Documents a certificate refers to (1 quotation, 3 external)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTWhTaxHDDocRef')
CREATE TABLE [dbo].[TPSTWhTaxHDDocRef] (
    [FTBchCode] varchar(50) NOT NULL,
    [FTXshDocNo] varchar(50) NOT NULL,
    [FTXshRefDocNo] varchar(50) NOT NULL,
    [FTXshRefType] varchar(50) NOT NULL,
    [FTXshRefKey] nvarchar(255) NULL,
    [FDXshRefDocDate] datetime NULL,
    CONSTRAINT [PK_TPSTWhTaxHDDocRef] PRIMARY KEY ([FTBchCode], [FTXshDocNo], [FTXshRefType], [FTXshRefDocNo])
);

-- Working copies of a certificate (the columns of the tables above, no key, made as
-- cDatabase.C_PRCxCreateDatabaseTmp makes them): /WhTax/Download lands here (cSyncDoc.C_DWNtWhTax,
-- C_DWNtDoc fill the TPSTWhTax%Tmp tables that exist); wBwsDoc, wChooseDoc and cRcvPayment read
-- them, and cWhTax.C_PRCbMoveDataWhTaxTable copies a document from here to the tables above.
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTWhTaxHDTmp')
SELECT TOP 0 * INTO [dbo].[TPSTWhTaxHDTmp] FROM [dbo].[TPSTWhTaxHD];

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTWhTaxHDCstTmp')
SELECT TOP 0 * INTO [dbo].[TPSTWhTaxHDCstTmp] FROM [dbo].[TPSTWhTaxHDCst];

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTWhTaxDTTmp')
SELECT TOP 0 * INTO [dbo].[TPSTWhTaxDTTmp] FROM [dbo].[TPSTWhTaxDT];

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTWhTaxHDDocRefTmp')
SELECT TOP 0 * INTO [dbo].[TPSTWhTaxHDDocRefTmp] FROM [dbo].[TPSTWhTaxHDDocRef];

-- Tax addresses used on certificates
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTWhTaxAddress_L')
CREATE TABLE [dbo].[TPSTWhTaxAddress_L] (
    [FTAddTaxNo] varchar(50) NOT NULL,
    [FNLngID] int NOT NULL,
    [FNAddSeqNo] int IDENTITY(1,1) NOT NULL,
    [FTCstCode] nvarchar(255) NULL,
    [FTAddName] nvarchar(255) NULL,
    [FTAddRmk] nvarchar(255) NULL,
    [FTAddCountry] nvarchar(255) NULL,
    [FTAreCode] nvarchar(255) NULL,
    [FTZneCode] nvarchar(255) NULL,
    [FTAddVersion] nvarchar(255) NULL,
    [FTAddV1No] nvarchar(255) NULL,
    [FTAddV1Soi] nvarchar(255) NULL,
    [FTAddV1Village] nvarchar(255) NULL,
    [FTAddV1Road] nvarchar(255) NULL,
    [FTAddV1SubDist] nvarchar(255) NULL,
    [FTAddV1DstCode] nvarchar(255) NULL,
    [FTAddV1PvnCode] nvarchar(255) NULL,
    [FTAddV1PostCode] nvarchar(255) NULL,
    [FTAddV2Desc1] nvarchar(255) NULL,
    [FTAddV2Desc2] nvarchar(255) NULL,
    [FTAddWebsite] nvarchar(255) NULL,
    [FTAddLongitude] nvarchar(255) NULL,
    [FTAddLatitude] nvarchar(255) NULL,
    [FTAddStaBusiness] nvarchar(255) NULL,
    [FTAddStaHQ] nvarchar(255) NULL,
    [FTAddStaBchCode] nvarchar(255) NULL,
    [FTAddTel] nvarchar(255) NULL,
    [FTAddFax] nvarchar(255) NULL,
    [FTAddRefNo] nvarchar(255) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] nvarchar(255) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] nvarchar(255) NULL,
    CONSTRAINT [PK_TPSTWhTaxAddress_L] PRIMARY KEY ([FTAddTaxNo], [FNLngID])
);

-- Working copy of a certificate's address as /WhTax/Download serves it (list aoTPSTWhTaxAddress, as
-- the upload sends it): the columns of TPSTWhTaxAddress_L with no key and no numbering, so a
-- downloaded row keeps its values; cWhTax.C_PRCbMoveDataWhTaxTable copies it to TPSTWhTaxAddress_L.
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTWhTaxAddressTmp')
CREATE TABLE [dbo].[TPSTWhTaxAddressTmp] (
    [FTAddTaxNo] varchar(50) NULL,
    [FNLngID] int NULL,
    [FNAddSeqNo] int NULL,
    [FTCstCode] nvarchar(255) NULL,
    [FTAddName] nvarchar(255) NULL,
    [FTAddRmk] nvarchar(255) NULL,
    [FTAddCountry] nvarchar(255) NULL,
    [FTAreCode] nvarchar(255) NULL,
    [FTZneCode] nvarchar(255) NULL,
    [FTAddVersion] nvarchar(255) NULL,
    [FTAddV1No] nvarchar(255) NULL,
    [FTAddV1Soi] nvarchar(255) NULL,
    [FTAddV1Village] nvarchar(255) NULL,
    [FTAddV1Road] nvarchar(255) NULL,
    [FTAddV1SubDist] nvarchar(255) NULL,
    [FTAddV1DstCode] nvarchar(255) NULL,
    [FTAddV1PvnCode] nvarchar(255) NULL,
    [FTAddV1PostCode] nvarchar(255) NULL,
    [FTAddV2Desc1] nvarchar(255) NULL,
    [FTAddV2Desc2] nvarchar(255) NULL,
    [FTAddWebsite] nvarchar(255) NULL,
    [FTAddLongitude] nvarchar(255) NULL,
    [FTAddLatitude] nvarchar(255) NULL,
    [FTAddStaBusiness] nvarchar(255) NULL,
    [FTAddStaHQ] nvarchar(255) NULL,
    [FTAddStaBchCode] nvarchar(255) NULL,
    [FTAddTel] nvarchar(255) NULL,
    [FTAddFax] nvarchar(255) NULL,
    [FTAddRefNo] nvarchar(255) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] nvarchar(255) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] nvarchar(255) NULL
);

-- Tax addresses by language
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMTaxAddress_L')
CREATE TABLE [dbo].[TCNMTaxAddress_L] (
    [FTAddTaxNo] varchar(50) NOT NULL,
    [FNLngID] int NOT NULL,
    [FTCstCode] nvarchar(255) NULL,
    [FTAddName] nvarchar(255) NULL,
    [FTAddRmk] nvarchar(255) NULL,
    [FTAddCountry] nvarchar(255) NULL,
    [FTAreCode] nvarchar(255) NULL,
    [FTZneCode] nvarchar(255) NULL,
    [FTAddVersion] nvarchar(255) NULL,
    [FTAddV1No] nvarchar(255) NULL,
    [FTAddV1Soi] nvarchar(255) NULL,
    [FTAddV1Village] nvarchar(255) NULL,
    [FTAddV1Road] nvarchar(255) NULL,
    [FTAddV1SubDist] nvarchar(255) NULL,
    [FTAddV1DstCode] nvarchar(255) NULL,
    [FTAddV1PvnCode] nvarchar(255) NULL,
    [FTAddV1PostCode] nvarchar(255) NULL,
    [FTAddV2Desc1] nvarchar(255) NULL,
    [FTAddV2Desc2] nvarchar(255) NULL,
    [FTAddWebsite] nvarchar(255) NULL,
    [FTAddLongitude] nvarchar(255) NULL,
    [FTAddLatitude] nvarchar(255) NULL,
    [FTAddStaBusiness] nvarchar(255) NULL,
    [FTAddStaHQ] nvarchar(255) NULL,
    [FTAddStaBchCode] nvarchar(255) NULL,
    [FTAddTel] nvarchar(255) NULL,
    [FTAddFax] nvarchar(255) NULL,
    [FTAddRefNo] nvarchar(255) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] nvarchar(255) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] nvarchar(255) NULL,
    [FTVatStaOffline] nvarchar(255) NULL,
    [FTAgnCode] nvarchar(255) NULL,
    [FTAddEmail] nvarchar(255) NULL,
    [FTAddPostCode] nvarchar(255) NULL,
    CONSTRAINT [PK_TCNMTaxAddress_L] PRIMARY KEY ([FTAddTaxNo], [FNLngID])
);

-- Quotations
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TARTSqHD')
CREATE TABLE [dbo].[TARTSqHD] (
    [FTAgnCode] nvarchar(255) NULL,
    [FTBchCode] varchar(50) NOT NULL,
    [FTXshDocNo] varchar(50) NOT NULL,
    [FTShpCode] nvarchar(255) NULL,
    [FNXshDocType] int NULL,
    [FDXshDocDate] datetime NULL,
    [FTXshCshOrCrd] nvarchar(255) NULL,
    [FTXshVATInOrEx] nvarchar(255) NULL,
    [FTDptCode] nvarchar(255) NULL,
    [FTWahCode] nvarchar(255) NULL,
    [FTPosCode] nvarchar(255) NULL,
    [FTShfCode] nvarchar(255) NULL,
    [FNSdtSeqNo] int NULL,
    [FTUsrCode] nvarchar(255) NULL,
    [FTSpnCode] nvarchar(255) NULL,
    [FTXshApvCode] nvarchar(255) NULL,
    [FTCstCode] nvarchar(255) NULL,
    [FTXshDocVatFull] nvarchar(255) NULL,
    [FTXshRefExt] nvarchar(255) NULL,
    [FDXshRefExtDate] datetime NULL,
    [FTXshRefInt] nvarchar(255) NULL,
    [FDXshRefIntDate] datetime NULL,
    [FTXshRefAE] nvarchar(255) NULL,
    [FNXshDocPrint] int NULL,
    [FTRteCode] nvarchar(255) NULL,
    [FCXshRteFac] numeric(18,4) NULL,
    [FCXshTotal] numeric(18,4) NULL,
    [FCXshTotalNV] numeric(18,4) NULL,
    [FCXshTotalNoDis] numeric(18,4) NULL,
    [FCXshTotalB4DisChgV] numeric(18,4) NULL,
    [FCXshTotalB4DisChgNV] numeric(18,4) NULL,
    [FTXshDisChgTxt] nvarchar(255) NULL,
    [FCXshDis] numeric(18,4) NULL,
    [FCXshChg] numeric(18,4) NULL,
    [FCXshTotalAfDisChgV] numeric(18,4) NULL,
    [FCXshTotalAfDisChgNV] numeric(18,4) NULL,
    [FCXshRefAEAmt] numeric(18,4) NULL,
    [FCXshAmtV] numeric(18,4) NULL,
    [FCXshAmtNV] numeric(18,4) NULL,
    [FCXshVat] numeric(18,4) NULL,
    [FCXshVatable] numeric(18,4) NULL,
    [FTXshWpCode] nvarchar(255) NULL,
    [FCXshWpTax] numeric(18,4) NULL,
    [FCXshGrand] numeric(18,4) NULL,
    [FCXshRnd] numeric(18,4) NULL,
    [FTXshGndText] nvarchar(255) NULL,
    [FCXshPaid] numeric(18,4) NULL,
    [FCXshLeft] numeric(18,4) NULL,
    [FTXshRmk] nvarchar(255) NULL,
    [FTXshStaRefund] nvarchar(255) NULL,
    [FTXshStaDoc] nvarchar(255) NULL,
    [FTXshStaApv] nvarchar(255) NULL,
    [FTXshStaPrcDoc] nvarchar(255) NULL,
    [FTXshStaPaid] nvarchar(255) NULL,
    [FNXshStaDocAct] int NULL,
    [FNXshStaRef] int NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] nvarchar(255) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] nvarchar(255) NULL,
    [FTXshDocTime] nvarchar(255) NULL,
    [FDXshDueDate] datetime NULL,
    [FTSplCode] nvarchar(255) NULL,
    [FTPrdCode] nvarchar(255) NULL,
    [FTXshCtrName] nvarchar(255) NULL,
    [FCXshWht] numeric(18,4) NULL,
    [FCXshAfWht] numeric(18,4) NULL,
    [FCXshInterest] numeric(18,4) NULL,
    [FCXshDisc] numeric(18,4) NULL,
    [FCXshAfDisc] numeric(18,4) NULL,
    [FCXshAmt] numeric(18,4) NULL,
    [FCXshPay] numeric(18,4) NULL,
    [FCXshChgCredit] numeric(18,4) NULL,
    [FCXshGnd] numeric(18,4) NULL,
    [FCXshMnyCsh] numeric(18,4) NULL,
    [FCXshMnyChq] numeric(18,4) NULL,
    [FCXshMnyCrd] numeric(18,4) NULL,
    [FCXshMnyCtf] numeric(18,4) NULL,
    [FCXshMnySolvenix] numeric(18,4) NULL,
    [FCXshMnyCls] numeric(18,4) NULL,
    [FCXshMnyCxx] numeric(18,4) NULL,
    [FTXshCond] nvarchar(255) NULL,
    CONSTRAINT [PK_TARTSqHD] PRIMARY KEY ([FTBchCode], [FTXshDocNo])
);

-- Customer of a quotation
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TARTSqHDCst')
CREATE TABLE [dbo].[TARTSqHDCst] (
    [FTAgnCode] nvarchar(255) NULL,
    [FTBchCode] varchar(50) NOT NULL,
    [FTXshDocNo] varchar(50) NOT NULL,
    [FTXshCardID] nvarchar(255) NULL,
    [FTCstCode] nvarchar(255) NULL,
    [FNXshCrTerm] int NULL,
    [FDXshDueDate] datetime NULL,
    [FDXshBillDue] datetime NULL,
    [FTXshCtrName] nvarchar(255) NULL,
    [FDXshTnfDate] datetime NULL,
    [FTXshRefTnfID] nvarchar(255) NULL,
    [FNXshAddrShip] int NULL,
    [FTXshAddrTax] nvarchar(255) NULL,
    [FTXshCardNo] nvarchar(255) NULL,
    CONSTRAINT [PK_TARTSqHDCst] PRIMARY KEY ([FTBchCode], [FTXshDocNo])
);

-- Discounts of a quotation
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TARTSqHDDis')
CREATE TABLE [dbo].[TARTSqHDDis] (
    [FTAgnCode] nvarchar(255) NULL,
    [FTBchCode] varchar(50) NOT NULL,
    [FTXshDocNo] varchar(50) NOT NULL,
    [FDXhdDateIns] datetime NOT NULL,
    [FTXhdDisChgTxt] nvarchar(255) NULL,
    [FTXhdDisChgType] nvarchar(255) NULL,
    [FCXhdTotalAfDisChg] numeric(18,4) NULL,
    [FCXhdDisChg] numeric(18,4) NULL,
    [FCXhdAmt] numeric(18,4) NULL,
    CONSTRAINT [PK_TARTSqHDDis] PRIMARY KEY ([FTBchCode], [FTXshDocNo], [FDXhdDateIns])
);

-- Lines of a quotation
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TARTSqDT')
CREATE TABLE [dbo].[TARTSqDT] (
    [FTAgnCode] nvarchar(255) NULL,
    [FTBchCode] varchar(50) NOT NULL,
    [FTXshDocNo] varchar(50) NOT NULL,
    [FNXsdSeqNo] int NOT NULL,
    [FTPdtCode] nvarchar(255) NULL,
    [FTXsdPdtName] nvarchar(255) NULL,
    [FTPunCode] nvarchar(255) NULL,
    [FTPunName] nvarchar(255) NULL,
    [FCXsdFactor] numeric(18,4) NULL,
    [FTXsdBarCode] nvarchar(255) NULL,
    [FTSrnCode] nvarchar(255) NULL,
    [FTXsdVatType] nvarchar(255) NULL,
    [FTVatCode] nvarchar(255) NULL,
    [FCXsdVatRate] numeric(18,4) NULL,
    [FTXsdSaleType] nvarchar(255) NULL,
    [FCXsdSalePrice] numeric(18,4) NULL,
    [FCXsdQty] numeric(18,4) NULL,
    [FCXsdQtyAll] numeric(18,4) NULL,
    [FCXsdSetPrice] numeric(18,4) NULL,
    [FCXsdAmtB4DisChg] numeric(18,4) NULL,
    [FTXsdDisChgTxt] nvarchar(255) NULL,
    [FCXsdDis] numeric(18,4) NULL,
    [FCXsdChg] numeric(18,4) NULL,
    [FCXsdNet] numeric(18,4) NULL,
    [FCXsdNetAfHD] numeric(18,4) NULL,
    [FCXsdVat] numeric(18,4) NULL,
    [FCXsdVatable] numeric(18,4) NULL,
    [FCXsdWhtAmt] numeric(18,4) NULL,
    [FTXsdWhtCode] nvarchar(255) NULL,
    [FCXsdWhtRate] numeric(18,4) NULL,
    [FCXsdCostIn] numeric(18,4) NULL,
    [FCXsdCostEx] numeric(18,4) NULL,
    [FTXsdStaPdt] nvarchar(255) NULL,
    [FCXsdQtyLef] numeric(18,4) NULL,
    [FCXsdQtyRfn] numeric(18,4) NULL,
    [FTXsdStaPrcStk] nvarchar(255) NULL,
    [FTXsdStaAlwDis] nvarchar(255) NULL,
    [FNXsdPdtLevel] int NULL,
    [FTXsdPdtParent] nvarchar(255) NULL,
    [FCXsdQtySet] numeric(18,4) NULL,
    [FTPdtStaSet] nvarchar(255) NULL,
    [FTXsdRmk] nvarchar(255) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] nvarchar(255) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] nvarchar(255) NULL,
    [FTXsdStaFollow] nvarchar(255) NULL,
    CONSTRAINT [PK_TARTSqDT] PRIMARY KEY ([FTBchCode], [FTXshDocNo], [FNXsdSeqNo])
);

-- Discounts of a quotation line
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TARTSqDTDis')
CREATE TABLE [dbo].[TARTSqDTDis] (
    [FTAgnCode] nvarchar(255) NULL,
    [FTBchCode] varchar(50) NOT NULL,
    [FTXshDocNo] varchar(50) NOT NULL,
    [FNXsdSeqNo] int NOT NULL,
    [FDXddDateIns] datetime NOT NULL,
    [FNXddStaDis] int NULL,
    [FTXddDisChgTxt] nvarchar(255) NULL,
    [FTXddDisChgType] nvarchar(255) NULL,
    [FCXddNet] numeric(18,4) NULL,
    [FCXddValue] numeric(18,4) NULL,
    [FTXddRefCode] nvarchar(255) NULL,
    CONSTRAINT [PK_TARTSqDTDis] PRIMARY KEY ([FTBchCode], [FTXshDocNo], [FNXsdSeqNo], [FDXddDateIns])
);

-- VAT rates of a VAT code, one a start date
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMVatRate')
CREATE TABLE [dbo].[TCNMVatRate] (
    [FTVatCode] varchar(50) NOT NULL,
    [FDVatStart] datetime NOT NULL,
    [FCVatRate] numeric(18,4) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] nvarchar(255) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] nvarchar(255) NULL,
    CONSTRAINT [PK_TCNMVatRate] PRIMARY KEY ([FTVatCode], [FDVatStart])
);

-- Price changes of product units (FTAprStaAdj 1 = approved)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNTPdtPriceOff')
CREATE TABLE [dbo].[TCNTPdtPriceOff] (
    [FTSpePdtCode] varchar(50) NOT NULL,
    [FTUnitCode] varchar(50) NOT NULL,
    [FCB4PriOff] numeric(18,4) NULL,
    [FCPriVal] numeric(18,4) NULL,
    [FCAfPriOff] numeric(18,4) NULL,
    [FTAprStaAdj] nvarchar(255) NULL,
    [FTRemark] nvarchar(255) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] nvarchar(255) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] nvarchar(255) NULL,
    CONSTRAINT [PK_TCNTPdtPriceOff] PRIMARY KEY ([FTSpePdtCode], [FTUnitCode])
);

-- Columns added after the tables above were first made: databases made before get them here.
-- Quotations: every property of the download models (cmlResInfoTARTSq*), which
-- cSyncDoc.C_INSxTmp inserts into the TARTSq*Tmp copies (made from these tables by
-- C_PRCxCreateDatabaseTmp, which makes them again when the column count differs).
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTXshDocTime' AND object_id = OBJECT_ID('TARTSqHD'))
ALTER TABLE [dbo].[TARTSqHD] ADD [FTXshDocTime] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FDXshDueDate' AND object_id = OBJECT_ID('TARTSqHD'))
ALTER TABLE [dbo].[TARTSqHD] ADD [FDXshDueDate] datetime NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTSplCode' AND object_id = OBJECT_ID('TARTSqHD'))
ALTER TABLE [dbo].[TARTSqHD] ADD [FTSplCode] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTPrdCode' AND object_id = OBJECT_ID('TARTSqHD'))
ALTER TABLE [dbo].[TARTSqHD] ADD [FTPrdCode] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTXshCtrName' AND object_id = OBJECT_ID('TARTSqHD'))
ALTER TABLE [dbo].[TARTSqHD] ADD [FTXshCtrName] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FCXshWht' AND object_id = OBJECT_ID('TARTSqHD'))
ALTER TABLE [dbo].[TARTSqHD] ADD [FCXshWht] numeric(18,4) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FCXshAfWht' AND object_id = OBJECT_ID('TARTSqHD'))
ALTER TABLE [dbo].[TARTSqHD] ADD [FCXshAfWht] numeric(18,4) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FCXshInterest' AND object_id = OBJECT_ID('TARTSqHD'))
ALTER TABLE [dbo].[TARTSqHD] ADD [FCXshInterest] numeric(18,4) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FCXshDisc' AND object_id = OBJECT_ID('TARTSqHD'))
ALTER TABLE [dbo].[TARTSqHD] ADD [FCXshDisc] numeric(18,4) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FCXshAfDisc' AND object_id = OBJECT_ID('TARTSqHD'))
ALTER TABLE [dbo].[TARTSqHD] ADD [FCXshAfDisc] numeric(18,4) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FCXshAmt' AND object_id = OBJECT_ID('TARTSqHD'))
ALTER TABLE [dbo].[TARTSqHD] ADD [FCXshAmt] numeric(18,4) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FCXshPay' AND object_id = OBJECT_ID('TARTSqHD'))
ALTER TABLE [dbo].[TARTSqHD] ADD [FCXshPay] numeric(18,4) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FCXshChgCredit' AND object_id = OBJECT_ID('TARTSqHD'))
ALTER TABLE [dbo].[TARTSqHD] ADD [FCXshChgCredit] numeric(18,4) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FCXshGnd' AND object_id = OBJECT_ID('TARTSqHD'))
ALTER TABLE [dbo].[TARTSqHD] ADD [FCXshGnd] numeric(18,4) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FCXshMnyCsh' AND object_id = OBJECT_ID('TARTSqHD'))
ALTER TABLE [dbo].[TARTSqHD] ADD [FCXshMnyCsh] numeric(18,4) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FCXshMnyChq' AND object_id = OBJECT_ID('TARTSqHD'))
ALTER TABLE [dbo].[TARTSqHD] ADD [FCXshMnyChq] numeric(18,4) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FCXshMnyCrd' AND object_id = OBJECT_ID('TARTSqHD'))
ALTER TABLE [dbo].[TARTSqHD] ADD [FCXshMnyCrd] numeric(18,4) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FCXshMnyCtf' AND object_id = OBJECT_ID('TARTSqHD'))
ALTER TABLE [dbo].[TARTSqHD] ADD [FCXshMnyCtf] numeric(18,4) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FCXshMnySolvenix' AND object_id = OBJECT_ID('TARTSqHD'))
ALTER TABLE [dbo].[TARTSqHD] ADD [FCXshMnySolvenix] numeric(18,4) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FCXshMnyCls' AND object_id = OBJECT_ID('TARTSqHD'))
ALTER TABLE [dbo].[TARTSqHD] ADD [FCXshMnyCls] numeric(18,4) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FCXshMnyCxx' AND object_id = OBJECT_ID('TARTSqHD'))
ALTER TABLE [dbo].[TARTSqHD] ADD [FCXshMnyCxx] numeric(18,4) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTXshCond' AND object_id = OBJECT_ID('TARTSqHD'))
ALTER TABLE [dbo].[TARTSqHD] ADD [FTXshCond] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTXshCardNo' AND object_id = OBJECT_ID('TARTSqHDCst'))
ALTER TABLE [dbo].[TARTSqHDCst] ADD [FTXshCardNo] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTXsdStaFollow' AND object_id = OBJECT_ID('TARTSqDT'))
ALTER TABLE [dbo].[TARTSqDT] ADD [FTXsdStaFollow] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTXddRefCode' AND object_id = OBJECT_ID('TARTSqDTDis'))
ALTER TABLE [dbo].[TARTSqDTDis] ADD [FTXddRefCode] nvarchar(255) NULL;

-- Certificate header: paid and left amounts, which cRcvPayment.C_GEToWHTaxFrmTrans and
-- C_GEToWHTaxFrmAPI read from TPSTWhTaxHD and TPSTWhTaxHDTmp.
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FCXshPaid' AND object_id = OBJECT_ID('TPSTWhTaxHD'))
ALTER TABLE [dbo].[TPSTWhTaxHD] ADD [FCXshPaid] numeric(18,4) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FCXshLeft' AND object_id = OBJECT_ID('TPSTWhTaxHD'))
ALTER TABLE [dbo].[TPSTWhTaxHD] ADD [FCXshLeft] numeric(18,4) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FCXshPaid' AND object_id = OBJECT_ID('TPSTWhTaxHDTmp'))
ALTER TABLE [dbo].[TPSTWhTaxHDTmp] ADD [FCXshPaid] numeric(18,4) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FCXshLeft' AND object_id = OBJECT_ID('TPSTWhTaxHDTmp'))
ALTER TABLE [dbo].[TPSTWhTaxHDTmp] ADD [FCXshLeft] numeric(18,4) NULL;
