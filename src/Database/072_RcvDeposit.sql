-- Sale deposit documents kept at the POS (TARTRcvDepositHD, HDCst, DT): the receive-payment
-- lookup falls back to them when the back office has not the deposit (cRcvPayment
-- C_GEToRcvDepositFrmTrans), the document browser lists them (wBwsDoc); the columns of the
-- download copies (034_RcvDepositTmp.sql).
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TARTRcvDepositDT')
CREATE TABLE [dbo].[TARTRcvDepositDT] (
    [FTBchCode] varchar(50) NULL,
    [FTXshDocNo] varchar(50) NULL,
    [FNXsdSeqNo] int NULL,
    [FTXsdName] nvarchar(255) NULL,
    [FCXsdTotal] numeric(18, 4) NULL,
    [FTXsdVatType] varchar(50) NULL,
    [FTVatCode] varchar(50) NULL,
    [FTVatRate] varchar(50) NULL,
    [FCXsdVat] numeric(18, 4) NULL,
    [FCXsdVatable] numeric(18, 4) NULL,
    [FCXsdDeposit] numeric(18, 4) NULL,
    [FTXsdRmk] nvarchar(255) NULL,
    [FTXsdSoRef] varchar(50) NULL
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TARTRcvDepositHD')
CREATE TABLE [dbo].[TARTRcvDepositHD] (
    [FTBchCode] varchar(50) NULL,
    [FTXshDocNo] varchar(50) NULL,
    [FTShpCode] varchar(50) NULL,
    [FNXshDocType] int NULL,
    [FDXshDocDate] datetime NULL,
    [FTXshCshOrCrd] varchar(50) NULL,
    [FTXshVATInOrEx] varchar(50) NULL,
    [FTDptCode] varchar(50) NULL,
    [FTPosCode] varchar(50) NULL,
    [FTShfCode] varchar(50) NULL,
    [FNSdtSeqNo] int NULL,
    [FTUsrCode] varchar(50) NULL,
    [FTSpnCode] varchar(50) NULL,
    [FTXshApvCode] varchar(50) NULL,
    [FTCstCode] varchar(50) NULL,
    [FTXshDocVatFull] varchar(50) NULL,
    [FTXshRefExt] varchar(50) NULL,
    [FDXshRefExtDate] datetime NULL,
    [FTXshRefInt] varchar(50) NULL,
    [FDXshRefIntDate] datetime NULL,
    [FNXshDocPrint] int NULL,
    [FTRteCode] varchar(50) NULL,
    [FCXshRteFac] numeric(18, 4) NULL,
    [FCXshTotal] numeric(18, 4) NULL,
    [FCXshTotalNV] numeric(18, 4) NULL,
    [FCXshTotalNoDis] numeric(18, 4) NULL,
    [FCXshAmtV] numeric(18, 4) NULL,
    [FCXshAmtNV] numeric(18, 4) NULL,
    [FCXshVat] numeric(18, 4) NULL,
    [FCXshVatable] numeric(18, 4) NULL,
    [FCXshGrand] numeric(18, 4) NULL,
    [FCXshRnd] numeric(18, 4) NULL,
    [FTXshGndText] nvarchar(255) NULL,
    [FCXshPaid] numeric(18, 4) NULL,
    [FCXshLeft] numeric(18, 4) NULL,
    [FTXshRmk] nvarchar(255) NULL,
    [FTXshStaRefund] varchar(50) NULL,
    [FTXshStaDoc] varchar(50) NULL,
    [FTXshStaApv] varchar(50) NULL,
    [FTXshStaPrcDoc] varchar(50) NULL,
    [FTXshStaPaid] varchar(50) NULL,
    [FNXshStaDocAct] int NULL,
    [FNXshStaRef] int NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(50) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(50) NULL
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TARTRcvDepositHDCst')
CREATE TABLE [dbo].[TARTRcvDepositHDCst] (
    [FTBchCode] varchar(50) NULL,
    [FTXshDocNo] varchar(50) NULL,
    [FTCstCode] varchar(50) NULL,
    [FTXshCardID] varchar(50) NULL,
    [FTXshCstName] nvarchar(255) NULL,
    [FTXshCstTel] varchar(50) NULL,
    [FTXshCardNo] varchar(50) NULL,
    [FNXshCrTerm] int NULL,
    [FDXshDueDate] datetime NULL,
    [FDXshBillDue] datetime NULL,
    [FTXshCtrName] nvarchar(255) NULL,
    [FDXshTnfDate] datetime NULL,
    [FTXshRefTnfID] varchar(50) NULL,
    [FNXshAddrShip] int NULL,
    [FNXshAddrTax] int NULL
);

-- Function licences (cSyncData.C_DWNbFunctionLic): the dates of a licensed product code
-- (TPSMFuncDT.FTLicPdtCode) as "...;...;start;finish", read with the pay functions of
-- wPaymentDoc (cFunctionKeyboard.C_GETaFuncList).
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TRGSFuncDTLic')
CREATE TABLE [dbo].[TRGSFuncDTLic] (
    [FTLicPdtCode] varchar(50) NULL,
    [FTLicStartFinish] varchar(255) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(50) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(50) NULL
);
