-- Full tax invoice (wFullTax, wCancelFullTax, wBwsDoc, cTax, cTaxCn): tax documents, their
-- back-office copies (*Tmp: the columns of the tables, no key), the short receipts (sales) they
-- are made from, tax addresses and the address / country / name lookups these screens read. The per-POS working tables
-- (TSTax*<POS>, TSABB*<POS>) are made at run time by cTax from these tables.

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTTaxHD')
CREATE TABLE [dbo].[TPSTTaxHD] (
    [FCXshAmtNV] decimal(18,4) NULL,
    [FCXshAmtV] decimal(18,4) NULL,
    [FCXshChg] decimal(18,4) NULL,
    [FCXshDis] decimal(18,4) NULL,
    [FCXshGrand] decimal(18,4) NULL,
    [FCXshRefAEAmt] decimal(18,4) NULL,
    [FCXshRnd] decimal(18,4) NULL,
    [FCXshTotal] decimal(18,4) NULL,
    [FCXshVatable] decimal(18,4) NULL,
    [FDXshDocDate] datetime NULL,
    [FTBchCode] nvarchar(255) NOT NULL,
    [FTPosCode] nvarchar(255) NULL,
    [FTUsrCode] nvarchar(255) NULL,
    [FTXshDocNo] nvarchar(255) NOT NULL,
    [FTXshRefInt] nvarchar(255) NULL,
    [FTAgnCode] nvarchar(255) NULL,
    [FTShpCode] nvarchar(255) NULL,
    [FNXshDocType] int NULL,
    [FTXshCshOrCrd] nvarchar(255) NULL,
    [FTXshVATInOrEx] nvarchar(255) NULL,
    [FTDptCode] nvarchar(255) NULL,
    [FTWahCode] nvarchar(255) NULL,
    [FTShfCode] nvarchar(255) NULL,
    [FNSdtSeqNo] int NULL,
    [FTSpnCode] nvarchar(255) NULL,
    [FTXshApvCode] nvarchar(255) NULL,
    [FTCstCode] nvarchar(255) NULL,
    [FTXshDocVatFull] nvarchar(255) NULL,
    [FTXshRefExt] nvarchar(255) NULL,
    [FDXshRefExtDate] datetime NULL,
    [FDXshRefIntDate] datetime NULL,
    [FTXshRefAE] nvarchar(255) NULL,
    [FNXshDocPrint] int NULL,
    [FTRteCode] nvarchar(255) NULL,
    [FCXshRteFac] decimal(18,4) NULL,
    [FCXshTotalNV] decimal(18,4) NULL,
    [FCXshTotalNoDis] decimal(18,4) NULL,
    [FCXshTotalB4DisChgV] decimal(18,4) NULL,
    [FCXshTotalB4DisChgNV] decimal(18,4) NULL,
    [FTXshDisChgTxt] nvarchar(255) NULL,
    [FCXshTotalAfDisChgV] decimal(18,4) NULL,
    [FCXshTotalAfDisChgNV] decimal(18,4) NULL,
    [FCXshVat] decimal(18,4) NULL,
    [FTXshWpCode] nvarchar(255) NULL,
    [FCXshWpTax] decimal(18,4) NULL,
    [FTXshGndText] nvarchar(255) NULL,
    [FCXshPaid] decimal(18,4) NULL,
    [FCXshLeft] decimal(18,4) NULL,
    [FTXshRmk] nvarchar(255) NULL,
    [FTXshStaRefund] nvarchar(255) NULL,
    [FTXshStaDoc] nvarchar(255) NULL,
    [FTXshStaApv] nvarchar(255) NULL,
    [FTXshStaPrcStk] nvarchar(255) NULL,
    [FTXshStaPaid] nvarchar(255) NULL,
    [FNXshStaDocAct] int NULL,
    [FNXshStaRef] int NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] nvarchar(255) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] nvarchar(255) NULL,
    [FTXshRefTax] nvarchar(255) NULL,
    [FTXshStaETax] nvarchar(255) NULL,
    [FTRsnCode] nvarchar(255) NULL,
    [FCXshLeftCN] decimal(18,4) NULL,
    [FCXshLeftDN] decimal(18,4) NULL,
    [FTXshETaxStatus] nvarchar(255) NULL,
    [FTXshStaLog] nvarchar(255) NULL,
    CONSTRAINT [PK_TPSTTaxHD] PRIMARY KEY ([FTBchCode], [FTXshDocNo])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTTaxHDCst')
CREATE TABLE [dbo].[TPSTTaxHDCst] (
    [FTAgnCode] nvarchar(255) NULL,
    [FTBchCode] nvarchar(255) NOT NULL,
    [FTXshDocNo] nvarchar(255) NOT NULL,
    [FTXshCardID] nvarchar(255) NULL,
    [FTXshCardNo] nvarchar(255) NULL,
    [FNXshCrTerm] int NULL,
    [FDXshDueDate] datetime NULL,
    [FDXshBillDue] datetime NULL,
    [FTXshCtrName] nvarchar(255) NULL,
    [FDXshTnfDate] datetime NULL,
    [FTXshRefTnfID] nvarchar(255) NULL,
    [FNXshAddrShip] bigint NULL,
    [FTXshAddrTax] nvarchar(255) NULL,
    [FTXshCstTel] nvarchar(255) NULL,
    [FTXshCstName] nvarchar(255) NULL,
    [FTXshCourier] nvarchar(255) NULL,
    [FTXshCourseID] nvarchar(255) NULL,
    [FTXshCstEmail] nvarchar(255) NULL,
    CONSTRAINT [PK_TPSTTaxHDCst] PRIMARY KEY ([FTBchCode], [FTXshDocNo])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTTaxHDDis')
CREATE TABLE [dbo].[TPSTTaxHDDis] (
    [FTAgnCode] nvarchar(255) NULL,
    [FTBchCode] nvarchar(255) NULL,
    [FTXshDocNo] nvarchar(255) NULL,
    [FDXhdDateIns] datetime NULL,
    [FTXhdDisChgTxt] nvarchar(255) NULL,
    [FTXhdDisChgType] nvarchar(255) NULL,
    [FCXhdTotalAfDisChg] decimal(18,4) NULL,
    [FCXhdDisChg] decimal(18,4) NULL,
    [FCXhdAmt] decimal(18,4) NULL
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTTaxHDDocRef')
CREATE TABLE [dbo].[TPSTTaxHDDocRef] (
    [FTBchCode] nvarchar(255) NULL,
    [FTXshDocNo] nvarchar(255) NULL,
    [FTXshRefDocNo] nvarchar(255) NULL,
    [FTXshRefKey] nvarchar(255) NULL,
    [FTXshRefType] nvarchar(255) NULL,
    [FTAgnCode] nvarchar(255) NULL,
    [FDXshRefDocDate] datetime NULL
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTTaxHDAddress')
CREATE TABLE [dbo].[TPSTTaxHDAddress] (
    [FTAddV1DstCode] nvarchar(255) NULL,
    [FTAddV1No] nvarchar(255) NULL,
    [FTAddV1PostCode] nvarchar(255) NULL,
    [FTAddV1PvnCode] nvarchar(255) NULL,
    [FTAddV1Road] nvarchar(255) NULL,
    [FTAddV1Soi] nvarchar(255) NULL,
    [FTAddV1SubDist] nvarchar(255) NULL,
    [FTAddV1Village] nvarchar(255) NULL,
    [FTAddV2Desc1] nvarchar(255) NULL,
    [FTAddV2Desc2] nvarchar(255) NULL,
    [FTAgnCode] nvarchar(255) NULL,
    [FTBchCode] nvarchar(255) NULL,
    [FTXshDocNo] nvarchar(255) NULL,
    [FTAddTaxNo] nvarchar(255) NULL,
    [FTAddName] nvarchar(255) NULL,
    [FTAddRmk] nvarchar(255) NULL,
    [FTAddCountry] nvarchar(255) NULL,
    [FTAreCode] nvarchar(255) NULL,
    [FTZneCode] nvarchar(255) NULL,
    [FTAddVersion] nvarchar(255) NULL,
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
    [FTAddPostCode] nvarchar(255) NULL,
    [FTAddEmail] nvarchar(255) NULL
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTTaxDT')
CREATE TABLE [dbo].[TPSTTaxDT] (
    [FCXsdChg] decimal(18,4) NULL,
    [FCXsdDis] decimal(18,4) NULL,
    [FCXsdNet] decimal(18,4) NULL,
    [FCXsdQty] decimal(18,4) NULL,
    [FCXsdSalePrice] decimal(18,4) NULL,
    [FCXsdSetPrice] decimal(18,4) NULL,
    [FCXsdVat] decimal(18,4) NULL,
    [FCXsdVatRate] decimal(18,4) NULL,
    [FNXsdSeqNo] int NULL,
    [FTPdtCode] nvarchar(255) NULL,
    [FTPunName] nvarchar(255) NULL,
    [FTXsdBarCode] nvarchar(255) NULL,
    [FTXsdPdtName] nvarchar(255) NULL,
    [FTAgnCode] nvarchar(255) NULL,
    [FTBchCode] nvarchar(255) NULL,
    [FTXshDocNo] nvarchar(255) NULL,
    [FTPunCode] nvarchar(255) NULL,
    [FTPplCode] nvarchar(255) NULL,
    [FCXsdFactor] decimal(18,4) NULL,
    [FTSrnCode] nvarchar(255) NULL,
    [FTXsdVatType] nvarchar(255) NULL,
    [FTVatCode] nvarchar(255) NULL,
    [FTXsdSaleType] nvarchar(255) NULL,
    [FCXsdQtyAll] decimal(18,4) NULL,
    [FCXsdAmtB4DisChg] decimal(18,4) NULL,
    [FTXsdDisChgTxt] nvarchar(255) NULL,
    [FCXsdNetAfHD] decimal(18,4) NULL,
    [FCXsdVatable] decimal(18,4) NULL,
    [FCXsdWhtAmt] decimal(18,4) NULL,
    [FTXsdWhtCode] nvarchar(255) NULL,
    [FCXsdWhtRate] decimal(18,4) NULL,
    [FCXsdCostIn] decimal(18,4) NULL,
    [FCXsdCostEx] decimal(18,4) NULL,
    [FTXsdStaPdt] nvarchar(255) NULL,
    [FCXsdQtyLef] decimal(18,4) NULL,
    [FCXsdQtyRfn] decimal(18,4) NULL,
    [FTXsdStaPrcStk] nvarchar(255) NULL,
    [FTXsdStaAlwDis] nvarchar(255) NULL,
    [FNXsdPdtLevel] int NULL,
    [FTXsdPdtParent] nvarchar(255) NULL,
    [FCXsdQtySet] decimal(18,4) NULL,
    [FTPdtStaSet] nvarchar(255) NULL,
    [FTXsdRmk] nvarchar(255) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] nvarchar(255) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] nvarchar(255) NULL
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTTaxDTDis')
CREATE TABLE [dbo].[TPSTTaxDTDis] (
    [FCXddDisChgVal] decimal(18,4) NULL,
    [FCXddValue] decimal(18,4) NULL,
    [FNXddSeq] int NULL,
    [FNXddStaDis] int NULL,
    [FNXsdSeqNo] int NULL,
    [FTXddDisChgTxt] nvarchar(255) NULL,
    [FTXddDisChgType] nvarchar(255) NULL,
    [FTXsdSeqNo] int NULL,
    [FTAgnCode] nvarchar(255) NULL,
    [FTBchCode] nvarchar(255) NULL,
    [FTXshDocNo] nvarchar(255) NULL,
    [FDXddDateIns] datetime NULL,
    [FCXddNet] decimal(18,4) NULL
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTTaxRC')
CREATE TABLE [dbo].[TPSTTaxRC] (
    [FCXrcNet] decimal(18,4) NULL,
    [FTRcvCode] nvarchar(255) NULL,
    [FTAgnCode] nvarchar(255) NULL,
    [FTBchCode] nvarchar(255) NULL,
    [FTXshDocNo] nvarchar(255) NULL,
    [FNXrcSeqNo] int NULL,
    [FTRcvName] nvarchar(255) NULL,
    [FTXrcRefNo1] nvarchar(255) NULL,
    [FTXrcRefNo2] nvarchar(255) NULL,
    [FDXrcRefDate] datetime NULL,
    [FTXrcRefDesc] nvarchar(255) NULL,
    [FTBnkCode] nvarchar(255) NULL,
    [FTRteCode] nvarchar(255) NULL,
    [FCXrcRteFac] decimal(18,4) NULL,
    [FCXrcFrmLeftAmt] decimal(18,4) NULL,
    [FCXrcUsrPayAmt] decimal(18,4) NULL,
    [FCXrcDep] decimal(18,4) NULL,
    [FCXrcChg] decimal(18,4) NULL,
    [FTXrcRmk] nvarchar(255) NULL,
    [FTPhwCode] nvarchar(255) NULL,
    [FTXrcRetDocRef] nvarchar(255) NULL,
    [FTXrcStaPayOffline] nvarchar(255) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] nvarchar(255) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] nvarchar(255) NULL
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTTaxHDTmp')
SELECT TOP 0 * INTO [dbo].[TPSTTaxHDTmp] FROM [dbo].[TPSTTaxHD];

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTTaxHDCstTmp')
SELECT TOP 0 * INTO [dbo].[TPSTTaxHDCstTmp] FROM [dbo].[TPSTTaxHDCst];

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTTaxHDDisTmp')
SELECT TOP 0 * INTO [dbo].[TPSTTaxHDDisTmp] FROM [dbo].[TPSTTaxHDDis];

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTTaxHDDocRefTmp')
SELECT TOP 0 * INTO [dbo].[TPSTTaxHDDocRefTmp] FROM [dbo].[TPSTTaxHDDocRef];

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTTaxHDAddressTmp')
SELECT TOP 0 * INTO [dbo].[TPSTTaxHDAddressTmp] FROM [dbo].[TPSTTaxHDAddress];

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTTaxDTTmp')
SELECT TOP 0 * INTO [dbo].[TPSTTaxDTTmp] FROM [dbo].[TPSTTaxDT];

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTTaxDTDisTmp')
SELECT TOP 0 * INTO [dbo].[TPSTTaxDTDisTmp] FROM [dbo].[TPSTTaxDTDis];

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTTaxRCTmp')
SELECT TOP 0 * INTO [dbo].[TPSTTaxRCTmp] FROM [dbo].[TPSTTaxRC];

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTTaxDTSN')
CREATE TABLE [dbo].[TPSTTaxDTSN] (
    [FTAgnCode] nvarchar(255) NULL,
    [FTBchCode] nvarchar(255) NULL,
    [FTXshDocNo] nvarchar(255) NULL,
    [FNXsdSeqNo] int NULL,
    [FTPdtSerial] nvarchar(255) NULL
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTSalHD')
CREATE TABLE [dbo].[TPSTSalHD] (
    [FTAgnCode] nvarchar(255) NULL,
    [FTBchCode] nvarchar(255) NOT NULL,
    [FTShfCode] nvarchar(255) NULL,
    [FTXshDocNo] nvarchar(255) NOT NULL,
    [FTShpCode] nvarchar(255) NULL,
    [FNXshDocType] int NULL,
    [FDXshDocDate] datetime NULL,
    [FTXshCshOrCrd] nvarchar(255) NULL,
    [FTXshVATInOrEx] nvarchar(255) NULL,
    [FTDptCode] nvarchar(255) NULL,
    [FTWahCode] nvarchar(255) NULL,
    [FTPosCode] nvarchar(255) NULL,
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
    [FCXshRteFac] decimal(18,4) NULL,
    [FCXshTotal] decimal(18,4) NULL,
    [FCXshTotalNV] decimal(18,4) NULL,
    [FCXshTotalNoDis] decimal(18,4) NULL,
    [FCXshTotalB4DisChgV] decimal(18,4) NULL,
    [FCXshTotalB4DisChgNV] decimal(18,4) NULL,
    [FTXshDisChgTxt] nvarchar(255) NULL,
    [FCXshDis] decimal(18,4) NULL,
    [FCXshChg] decimal(18,4) NULL,
    [FCXshTotalAfDisChgV] decimal(18,4) NULL,
    [FCXshTotalAfDisChgNV] decimal(18,4) NULL,
    [FCXshRefAEAmt] decimal(18,4) NULL,
    [FCXshAmtV] decimal(18,4) NULL,
    [FCXshAmtNV] decimal(18,4) NULL,
    [FCXshVat] decimal(18,4) NULL,
    [FCXshVatable] decimal(18,4) NULL,
    [FTXshWpCode] nvarchar(255) NULL,
    [FCXshWpTax] decimal(18,4) NULL,
    [FCXshGrand] decimal(18,4) NULL,
    [FCXshRnd] decimal(18,4) NULL,
    [FTXshGndText] nvarchar(255) NULL,
    [FCXshPaid] decimal(18,4) NULL,
    [FCXshLeft] decimal(18,4) NULL,
    [FTXshRmk] nvarchar(255) NULL,
    [FTXshStaRefund] nvarchar(255) NULL,
    [FTXshStaDoc] nvarchar(255) NULL,
    [FTXshStaApv] nvarchar(255) NULL,
    [FTXshStaPrcStk] nvarchar(255) NULL,
    [FTXshStaPaid] nvarchar(255) NULL,
    [FNXshStaDocAct] int NULL,
    [FNXshStaRef] int NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] nvarchar(255) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] nvarchar(255) NULL,
    [FTRsnCode] nvarchar(255) NULL,
    [FTXshAppVer] nvarchar(255) NULL,
    [FTChnCode] nvarchar(255) NULL,
    [FTAppCode] nvarchar(255) NULL,
    [FTXshRefTax] nvarchar(255) NULL,
    [FTXshStaETax] nvarchar(255) NULL,
    [FTXshStaPrcDoc] nvarchar(255) NULL,
    [FTXshStaDelMQ] nvarchar(255) NULL,
    [FTXshETaxStatus] nvarchar(255) NULL,
    CONSTRAINT [PK_TPSTSalHD] PRIMARY KEY ([FTBchCode], [FTXshDocNo])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTSalHDCst')
CREATE TABLE [dbo].[TPSTSalHDCst] (
    [FTAgnCode] nvarchar(255) NULL,
    [FTBchCode] nvarchar(255) NULL,
    [FTXshDocNo] nvarchar(255) NULL,
    [FTXshCardID] nvarchar(255) NULL,
    [FTXshCardNo] nvarchar(255) NULL,
    [FNXshCrTerm] int NULL,
    [FDXshDueDate] datetime NULL,
    [FDXshBillDue] datetime NULL,
    [FTXshCtrName] nvarchar(255) NULL,
    [FDXshTnfDate] datetime NULL,
    [FTXshRefTnfID] nvarchar(255) NULL,
    [FNXshAddrShip] int NULL,
    [FTXshAddrTax] nvarchar(255) NULL,
    [FTXshCstName] nvarchar(255) NULL,
    [FTXshCstTel] nvarchar(255) NULL,
    [FCXshCstPnt] decimal(18,4) NULL,
    [FCXshCstPntPmt] decimal(18,4) NULL,
    [FTXshCourier] nvarchar(255) NULL,
    [FTXshCourseID] nvarchar(255) NULL,
    [FTXshCstRef] nvarchar(255) NULL,
    [FTXshCstEmail] nvarchar(255) NULL,
    [FCXshCstPntUse] decimal(18,4) NULL,
    [FCXshCstPntOld] decimal(18,4) NULL
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTSalHDDis')
CREATE TABLE [dbo].[TPSTSalHDDis] (
    [FTAgnCode] nvarchar(255) NULL,
    [FTBchCode] nvarchar(255) NULL,
    [FTXshDocNo] nvarchar(255) NULL,
    [FDXhdDateIns] datetime NULL,
    [FTXhdDisChgTxt] nvarchar(255) NULL,
    [FTXhdDisChgType] nvarchar(255) NULL,
    [FCXhdTotalAfDisChg] decimal(18,4) NULL,
    [FCXhdDisChg] decimal(18,4) NULL,
    [FCXhdAmt] decimal(18,4) NULL,
    [FTXhdRefCode] nvarchar(255) NULL,
    [FTDisCode] nvarchar(255) NULL,
    [FTRsnCode] nvarchar(255) NULL
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTSalDT')
CREATE TABLE [dbo].[TPSTSalDT] (
    [FTAgnCode] nvarchar(255) NULL,
    [FTBchCode] nvarchar(255) NULL,
    [FTXshDocNo] nvarchar(255) NULL,
    [FNXsdSeqNo] int NULL,
    [FTPdtCode] nvarchar(255) NULL,
    [FTXsdPdtName] nvarchar(255) NULL,
    [FTPunCode] nvarchar(255) NULL,
    [FTPunName] nvarchar(255) NULL,
    [FCXsdFactor] decimal(18,4) NULL,
    [FTXsdBarCode] nvarchar(255) NULL,
    [FTSrnCode] nvarchar(255) NULL,
    [FTPplCode] nvarchar(255) NULL,
    [FTXsdVatType] nvarchar(255) NULL,
    [FTVatCode] nvarchar(255) NULL,
    [FCXsdVatRate] decimal(18,4) NULL,
    [FTXsdSaleType] nvarchar(255) NULL,
    [FCXsdSalePrice] decimal(18,4) NULL,
    [FCXsdQty] decimal(18,4) NULL,
    [FCXsdQtyAll] decimal(18,4) NULL,
    [FCXsdSetPrice] decimal(18,4) NULL,
    [FCXsdAmtB4DisChg] decimal(18,4) NULL,
    [FTXsdDisChgTxt] nvarchar(255) NULL,
    [FCXsdDis] decimal(18,4) NULL,
    [FCXsdChg] decimal(18,4) NULL,
    [FCXsdNet] decimal(18,4) NULL,
    [FCXsdNetAfHD] decimal(18,4) NULL,
    [FCXsdVat] decimal(18,4) NULL,
    [FCXsdVatable] decimal(18,4) NULL,
    [FCXsdWhtAmt] decimal(18,4) NULL,
    [FTXsdWhtCode] nvarchar(255) NULL,
    [FCXsdWhtRate] decimal(18,4) NULL,
    [FCXsdCostIn] decimal(18,4) NULL,
    [FCXsdCostEx] decimal(18,4) NULL,
    [FTXsdStaPdt] nvarchar(255) NULL,
    [FCXsdQtyLef] decimal(18,4) NULL,
    [FCXsdQtyRfn] decimal(18,4) NULL,
    [FTXsdStaPrcStk] nvarchar(255) NULL,
    [FTXsdStaAlwDis] nvarchar(255) NULL,
    [FNXsdPdtLevel] int NULL,
    [FTXsdPdtParent] nvarchar(255) NULL,
    [FCXsdQtySet] decimal(18,4) NULL,
    [FTPdtStaSet] nvarchar(255) NULL,
    [FTXsdRmk] nvarchar(255) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] nvarchar(255) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] nvarchar(255) NULL,
    [FTWahCode] nvarchar(255) NULL
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTSalDTDis')
CREATE TABLE [dbo].[TPSTSalDTDis] (
    [FTAgnCode] nvarchar(255) NULL,
    [FTBchCode] nvarchar(255) NULL,
    [FTXshDocNo] nvarchar(255) NULL,
    [FNXsdSeqNo] int NULL,
    [FDXddDateIns] datetime NULL,
    [FNXddStaDis] int NULL,
    [FTXddDisChgTxt] nvarchar(255) NULL,
    [FTXddDisChgType] nvarchar(255) NULL,
    [FCXddNet] decimal(18,4) NULL,
    [FCXddValue] decimal(18,4) NULL,
    [FTXddRefCode] nvarchar(255) NULL,
    [FTDisCode] nvarchar(255) NULL,
    [FTRsnCode] nvarchar(255) NULL,
    [FTXddRmk] nvarchar(255) NULL
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTSalRC')
CREATE TABLE [dbo].[TPSTSalRC] (
    [FTAgnCode] nvarchar(255) NULL,
    [FTBchCode] nvarchar(255) NULL,
    [FTXshDocNo] nvarchar(255) NULL,
    [FNXrcSeqNo] int NULL,
    [FTRcvCode] nvarchar(255) NULL,
    [FTRcvName] nvarchar(255) NULL,
    [FTXrcRefNo1] nvarchar(255) NULL,
    [FTXrcRefNo2] nvarchar(255) NULL,
    [FDXrcRefDate] datetime NULL,
    [FTXrcRefDesc] nvarchar(255) NULL,
    [FTBnkCode] nvarchar(255) NULL,
    [FTRteCode] nvarchar(255) NULL,
    [FCXrcRteFac] decimal(18,4) NULL,
    [FCXrcFrmLeftAmt] decimal(18,4) NULL,
    [FCXrcUsrPayAmt] decimal(18,4) NULL,
    [FCXrcDep] decimal(18,4) NULL,
    [FCXrcNet] decimal(18,4) NULL,
    [FCXrcChg] decimal(18,4) NULL,
    [FTXrcRmk] nvarchar(255) NULL,
    [FTPhwCode] nvarchar(255) NULL,
    [FTXrcRetDocRef] nvarchar(255) NULL,
    [FTXrcStaPayOffline] nvarchar(255) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] nvarchar(255) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] nvarchar(255) NULL,
    [FTRsnCode] nvarchar(255) NULL,
    [FTXrcRteChg] nvarchar(255) NULL,
    [FCXrcRteChgFac] decimal(18,4) NULL,
    [FCXrcChgRnd] decimal(18,4) NULL,
    [FCXrcRteChgAmt] decimal(18,4) NULL
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTSalHDDocRef')
CREATE TABLE [dbo].[TPSTSalHDDocRef] (
    [FTAgnCode] nvarchar(255) NULL,
    [FTBchCode] nvarchar(255) NULL,
    [FTXshDocNo] nvarchar(255) NULL,
    [FTXshRefDocNo] nvarchar(255) NULL,
    [FTXshRefType] nvarchar(255) NULL,
    [FTXshRefKey] nvarchar(255) NULL,
    [FDXshRefDocDate] datetime NULL
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTSalHDTmp')
SELECT TOP 0 * INTO [dbo].[TPSTSalHDTmp] FROM [dbo].[TPSTSalHD];

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTSalHDCstTmp')
SELECT TOP 0 * INTO [dbo].[TPSTSalHDCstTmp] FROM [dbo].[TPSTSalHDCst];

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTSalHDDisTmp')
SELECT TOP 0 * INTO [dbo].[TPSTSalHDDisTmp] FROM [dbo].[TPSTSalHDDis];

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTSalDTTmp')
SELECT TOP 0 * INTO [dbo].[TPSTSalDTTmp] FROM [dbo].[TPSTSalDT];

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTSalDTDisTmp')
SELECT TOP 0 * INTO [dbo].[TPSTSalDTDisTmp] FROM [dbo].[TPSTSalDTDis];

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTSalRCTmp')
SELECT TOP 0 * INTO [dbo].[TPSTSalRCTmp] FROM [dbo].[TPSTSalRC];

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTSalHDDocRefTmp')
SELECT TOP 0 * INTO [dbo].[TPSTSalHDDocRefTmp] FROM [dbo].[TPSTSalHDDocRef];

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMCountry')
CREATE TABLE [dbo].[TCNMCountry] (
    [FTCtyCode] nvarchar(255) NOT NULL,
    [FTCtyCode2] nvarchar(255) NULL,
    CONSTRAINT [PK_TCNMCountry] PRIMARY KEY ([FTCtyCode])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMCountry_L')
CREATE TABLE [dbo].[TCNMCountry_L] (
    [FTCtyCode] nvarchar(255) NOT NULL,
    [FNLngID] int NOT NULL,
    [FTCtyName] nvarchar(255) NULL,
    CONSTRAINT [PK_TCNMCountry_L] PRIMARY KEY ([FTCtyCode], [FNLngID])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMProvince')
CREATE TABLE [dbo].[TCNMProvince] (
    [FTPvnCode] nvarchar(255) NOT NULL,
    CONSTRAINT [PK_TCNMProvince] PRIMARY KEY ([FTPvnCode])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMProvince_L')
CREATE TABLE [dbo].[TCNMProvince_L] (
    [FTPvnCode] nvarchar(255) NOT NULL,
    [FNLngID] int NOT NULL,
    [FTPvnName] nvarchar(255) NULL,
    CONSTRAINT [PK_TCNMProvince_L] PRIMARY KEY ([FTPvnCode], [FNLngID])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMDistrict')
CREATE TABLE [dbo].[TCNMDistrict] (
    [FTDstCode] nvarchar(255) NOT NULL,
    [FTPvnCode] nvarchar(255) NULL,
    CONSTRAINT [PK_TCNMDistrict] PRIMARY KEY ([FTDstCode])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMDistrict_L')
CREATE TABLE [dbo].[TCNMDistrict_L] (
    [FTDstCode] nvarchar(255) NOT NULL,
    [FNLngID] int NOT NULL,
    [FTDstName] nvarchar(255) NULL,
    CONSTRAINT [PK_TCNMDistrict_L] PRIMARY KEY ([FTDstCode], [FNLngID])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMSubDistrict')
CREATE TABLE [dbo].[TCNMSubDistrict] (
    [FTSudCode] nvarchar(255) NOT NULL,
    [FTDstCode] nvarchar(255) NULL,
    CONSTRAINT [PK_TCNMSubDistrict] PRIMARY KEY ([FTSudCode])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMSubDistrict_L')
CREATE TABLE [dbo].[TCNMSubDistrict_L] (
    [FTSudCode] nvarchar(255) NOT NULL,
    [FNLngID] int NOT NULL,
    [FTSudName] nvarchar(255) NULL,
    CONSTRAINT [PK_TCNMSubDistrict_L] PRIMARY KEY ([FTSudCode], [FNLngID])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNMRcv_L')
CREATE TABLE [dbo].[TFNMRcv_L] (
    [FTRcvCode] nvarchar(255) NOT NULL,
    [FNLngID] int NOT NULL,
    [FTRcvName] nvarchar(255) NULL,
    CONSTRAINT [PK_TFNMRcv_L] PRIMARY KEY ([FTRcvCode], [FNLngID])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMUser_L')
CREATE TABLE [dbo].[TCNMUser_L] (
    [FTUsrCode] nvarchar(255) NOT NULL,
    [FNLngID] int NOT NULL,
    [FTUsrName] nvarchar(255) NULL,
    CONSTRAINT [PK_TCNMUser_L] PRIMARY KEY ([FTUsrCode], [FNLngID])
);

-- Change log read by the upload sync (cSale.C_PRCxAdd2TmpLogChg queues 90 / 121 for a tax document)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNTTmpLogChg')
CREATE TABLE [dbo].[TCNTTmpLogChg] (
    [FNLogType] int NOT NULL,
    [FTLogCode] nvarchar(50) NULL,
    [FTLogDocNo] nvarchar(50) NULL,
    [FTLogStaPrc] nvarchar(1) NULL,
    [FDLastUpdOn] datetime NULL,
    [FDCreateOn] datetime NULL
);

-- Reasons (wReason, wSearch2Column "TCNMRsn_L": group 017 cancel full tax, 018 credit note)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMRsn')
CREATE TABLE [dbo].[TCNMRsn] (
    [FTRsnCode] nvarchar(20) NOT NULL,
    [FTRsgCode] nvarchar(20) NULL,
    CONSTRAINT [PK_TCNMRsn] PRIMARY KEY ([FTRsnCode])
);
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMRsn_L')
CREATE TABLE [dbo].[TCNMRsn_L] (
    [FTRsnCode] nvarchar(20) NOT NULL,
    [FNLngID] int NOT NULL,
    [FTRsnName] nvarchar(255) NULL,
    CONSTRAINT [PK_TCNMRsn_L] PRIMARY KEY ([FTRsnCode], [FNLngID])
);

-- Customers (wCstSearch, cCustomer)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMCst')
CREATE TABLE [dbo].[TCNMCst] (
    [FTCstCode] nvarchar(20) NOT NULL,
    [FTCstTel] nvarchar(50) NULL,
    [FTCstFax] nvarchar(50) NULL,
    [FTCstEmail] nvarchar(100) NULL,
    [FTCstTaxNo] nvarchar(30) NULL,
    [FTCstCardID] nvarchar(30) NULL,
    [FTCstType] nvarchar(5) NULL,
    [FTCstStaActive] nvarchar(1) NULL,
    CONSTRAINT [PK_TCNMCst] PRIMARY KEY ([FTCstCode])
);
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMCst_L')
CREATE TABLE [dbo].[TCNMCst_L] (
    [FTCstCode] nvarchar(20) NOT NULL,
    [FNLngID] int NOT NULL,
    [FTCstName] nvarchar(255) NULL,
    CONSTRAINT [PK_TCNMCst_L] PRIMARY KEY ([FTCstCode], [FNLngID])
);
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMCstAddress_L')
CREATE TABLE [dbo].[TCNMCstAddress_L] (
    [FTCstCode] nvarchar(20) NOT NULL,
    [FNLngID] int NOT NULL,
    [FNAddSeqNo] int IDENTITY(1,1) NOT NULL,
    [FTAddName] nvarchar(255) NULL,
    [FTAddVersion] nvarchar(1) NULL,
    [FTAddV1No] nvarchar(50) NULL,
    [FTAddV1Soi] nvarchar(100) NULL,
    [FTAddV1Village] nvarchar(100) NULL,
    [FTAddV1Road] nvarchar(100) NULL,
    [FTAddV1SubDist] nvarchar(20) NULL,
    [FTAddV1DstCode] nvarchar(20) NULL,
    [FTAddV1PvnCode] nvarchar(20) NULL,
    [FTAddV1PostCode] nvarchar(10) NULL,
    [FTAddV2Desc1] nvarchar(255) NULL,
    [FTAddV2Desc2] nvarchar(255) NULL,
    CONSTRAINT [PK_TCNMCstAddress_L] PRIMARY KEY ([FTCstCode], [FNLngID], [FNAddSeqNo])
);
