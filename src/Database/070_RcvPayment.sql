-- Receive payment: the receipt of documents (TARTSp*), its pay types, rates,
-- bank notes, functions of the payment screen, number format, printers of documents.
-- The per-POS work tables (TSPHD<pos> ...) and TARTSp*Tmp are copied from these by the program.

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TARTSpHD')
CREATE TABLE [dbo].[TARTSpHD] (
    [cmlTARTSpHD] VARCHAR(100) NULL,
    [FTAgnCode] VARCHAR(50) NOT NULL,
    [FTBchCode] VARCHAR(50) NOT NULL,
    [FTXshDocNo] VARCHAR(50) NOT NULL,
    [FDXshDocDate] DATETIME NULL,
    [FTXshDocTime] VARCHAR(100) NULL,
    [FDXshDueDate] DATETIME NULL,
    [FTDptCode] VARCHAR(50) NULL,
    [FTUsrCode] VARCHAR(50) NULL,
    [FTSplCode] VARCHAR(50) NULL,
    [FTCstCode] VARCHAR(50) NULL,
    [FTPrdCode] VARCHAR(50) NULL,
    [FTXshApvCode] VARCHAR(50) NULL,
    [FTXshCtrName] VARCHAR(100) NULL,
    [FNXshDocPrint] BIGINT NULL,
    [FCXshTotal] DECIMAL(18,4) NULL,
    [FCXshWht] DECIMAL(18,4) NULL,
    [FCXshAfWht] DECIMAL(18,4) NULL,
    [FCXshInterest] DECIMAL(18,4) NULL,
    [FCXshDisc] DECIMAL(18,4) NULL,
    [FCXshAfDisc] DECIMAL(18,4) NULL,
    [FCXshAmt] DECIMAL(18,4) NULL,
    [FCXshPay] DECIMAL(18,4) NULL,
    [FCXshChgCredit] DECIMAL(18,4) NULL,
    [FCXshGnd] DECIMAL(18,4) NULL,
    [FTXshGndText] VARCHAR(500) NULL,
    [FCXshMnyCsh] DECIMAL(18,4) NULL,
    [FCXshMnyChq] DECIMAL(18,4) NULL,
    [FCXshMnyCrd] DECIMAL(18,4) NULL,
    [FCXshMnyCtf] DECIMAL(18,4) NULL,
    [FCXshMnySolvenix] DECIMAL(18,4) NULL,
    [FCXshMnyCls] DECIMAL(18,4) NULL,
    [FCXshMnyCxx] DECIMAL(18,4) NULL,
    [FTXshStaPaid] VARCHAR(100) NULL,
    [FTXshStaDoc] VARCHAR(100) NULL,
    [FTXshStaPrcDoc] VARCHAR(100) NULL,
    [FTXshRmk] VARCHAR(500) NULL,
    [FTXshCond] VARCHAR(100) NULL,
    [FNXshStaDocAct] INT NULL,
    [FNXshStaRef] INT NULL,
    [FDLastUpdOn] DATETIME NULL,
    [FTLastUpdBy] VARCHAR(100) NULL,
    [FDCreateOn] DATETIME NULL,
    [FTCreateBy] VARCHAR(100) NULL,
    CONSTRAINT [PK_TARTSpHD] PRIMARY KEY ([FTAgnCode], [FTBchCode], [FTXshDocNo])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TARTSpHDCst')
CREATE TABLE [dbo].[TARTSpHDCst] (
    [cmlTARTSpHDCst] VARCHAR(100) NULL,
    [FTAgnCode] VARCHAR(50) NOT NULL,
    [FTBchCode] VARCHAR(50) NOT NULL,
    [FTXshDocNo] VARCHAR(50) NOT NULL,
    [FTXshCardID] VARCHAR(100) NULL,
    [FTXshCardNo] VARCHAR(100) NULL,
    [FNXshCrTerm] INT NULL,
    [FDXshDueDate] DATETIME NULL,
    [FDXshBillDue] DATETIME NULL,
    [FTXshCtrName] VARCHAR(100) NULL,
    [FDXshTnfDate] DATETIME NULL,
    [FTXshRefTnfID] VARCHAR(100) NULL,
    [FNXshAddrShip] BIGINT NULL,
    [FTXshAddrTax] VARCHAR(100) NULL,
    CONSTRAINT [PK_TARTSpHDCst] PRIMARY KEY ([FTAgnCode], [FTBchCode], [FTXshDocNo])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TARTSpHDDocRef')
CREATE TABLE [dbo].[TARTSpHDDocRef] (
    [cmlTARTSpHDDocRef] VARCHAR(100) NULL,
    [FTXshRefDocNo] VARCHAR(50) NOT NULL,
    [FTXshRefKey] VARCHAR(100) NULL,
    [FTXshRefType] VARCHAR(100) NULL,
    [FTAgnCode] VARCHAR(50) NOT NULL,
    [FTBchCode] VARCHAR(50) NOT NULL,
    [FTXshDocNo] VARCHAR(50) NOT NULL,
    [FDXshRefDocDate] DATETIME NULL,
    CONSTRAINT [PK_TARTSpHDDocRef] PRIMARY KEY ([FTAgnCode], [FTBchCode], [FTXshDocNo], [FTXshRefDocNo])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TARTSpDT')
CREATE TABLE [dbo].[TARTSpDT] (
    [cmlTARTSpDT] VARCHAR(100) NULL,
    [FTAgnCode] VARCHAR(50) NOT NULL,
    [FTBchCode] VARCHAR(50) NOT NULL,
    [FTXshDocNo] VARCHAR(50) NOT NULL,
    [FNXsdSeqNo] BIGINT NOT NULL,
    [FTXsdInvNo] VARCHAR(50) NULL,
    [FNXsdInvType] BIGINT NULL,
    [FTXsdRefExt] VARCHAR(100) NULL,
    [FDXsdInvDate] DATETIME NULL,
    [FDXsdDueDate] DATETIME NULL,
    [FCXsdInvGrand] DECIMAL(18,4) NULL,
    [FCXsdInvPaid] DECIMAL(18,4) NULL,
    [FCXsdInvRem] DECIMAL(18,4) NULL,
    [FCXsdInvPay] DECIMAL(18,4) NULL,
    [FTXsdCtrCode] VARCHAR(50) NULL,
    [FTXsdStaInvB4] VARCHAR(100) NULL,
    [FTXsdStaInvNo] VARCHAR(50) NULL,
    [FNXsdLevel] BIGINT NULL,
    [FTXsdRmk] VARCHAR(500) NULL,
    [FDLastUpdOn] DATETIME NULL,
    [FTLastUpdBy] VARCHAR(100) NULL,
    [FDCreateOn] DATETIME NULL,
    [FTCreateBy] VARCHAR(100) NULL,
    CONSTRAINT [PK_TARTSpDT] PRIMARY KEY ([FTAgnCode], [FTBchCode], [FTXshDocNo], [FNXsdSeqNo])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TARTSpRC')
CREATE TABLE [dbo].[TARTSpRC] (
    [cmlTARTSpRC] VARCHAR(100) NULL,
    [FTAgnCode] VARCHAR(50) NOT NULL,
    [FTBchCode] VARCHAR(50) NOT NULL,
    [FTXshDocNo] VARCHAR(50) NOT NULL,
    [FNXrcSeqNo] BIGINT NOT NULL,
    [FTXphDocType] VARCHAR(100) NULL,
    [FDXphDocDate] DATETIME NULL,
    [FTRcvCode] VARCHAR(50) NULL,
    [FTRcvName] VARCHAR(100) NULL,
    [FTXrcRefNo1] VARCHAR(100) NULL,
    [FTXrcRefNo2] VARCHAR(100) NULL,
    [FTBnkCode] VARCHAR(50) NULL,
    [FTBnkName] VARCHAR(100) NULL,
    [FTXrcBnkBch] VARCHAR(100) NULL,
    [FDXrcRefDate] DATETIME NULL,
    [FCXrcChgCreditPer] DECIMAL(18,4) NULL,
    [FCXrcChgCreditAmt] DECIMAL(18,4) NULL,
    [FCXrcFAmt] DECIMAL(18,4) NULL,
    [FCXrcAmt] DECIMAL(18,4) NULL,
    [FCXrcNet] DECIMAL(18,4) NULL,
    [FCXrcChg] DECIMAL(18,4) NULL,
    [FTXrcStaPrc] VARCHAR(100) NULL,
    [FTXrcRmk] VARCHAR(500) NULL,
    [FTRteCode] VARCHAR(50) NULL,
    [FCXrcRteAmt] DECIMAL(18,4) NULL,
    [FCXrcRteFac] DECIMAL(18,4) NULL,
    [FTXrcStaChg] VARCHAR(100) NULL,
    [FDLastUpdOn] DATETIME NULL,
    [FTLastUpdBy] VARCHAR(100) NULL,
    [FDCreateOn] DATETIME NULL,
    [FTCreateBy] VARCHAR(100) NULL,
    CONSTRAINT [PK_TARTSpRC] PRIMARY KEY ([FTAgnCode], [FTBchCode], [FTXshDocNo], [FNXrcSeqNo])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNMRate_L')
CREATE TABLE [dbo].[TFNMRate_L] (
    [FTRteCode] VARCHAR(10) NOT NULL,
    [FNLngID] INT NOT NULL,
    [FTRteName] VARCHAR(100) NULL,
    CONSTRAINT [PK_TFNMRate_L] PRIMARY KEY ([FTRteCode], [FNLngID])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNMRcv')
CREATE TABLE [dbo].[TFNMRcv] (
    [FTRcvCode] VARCHAR(10) NOT NULL,
    [FTAgnCode] VARCHAR(10) NULL,
    [FTFmtCode] VARCHAR(10) NULL,
    [FTRcvStaUse] VARCHAR(1) NULL,
    [FTAppStaAlwRet] VARCHAR(1) NULL,
    [FTAppStaAlwCancel] VARCHAR(1) NULL,
    [FTAppStaPayLast] VARCHAR(1) NULL,
    [FTRcvStaReason] VARCHAR(1) NULL,
    [FNRcvQtySlip] INT NULL,
    [FNRcvQtyCopy] INT NULL,
    [FTRcvStaCshOrCrd] VARCHAR(1) NULL,
    [FTRcvRefDoc] VARCHAR(50) NULL,
    [FTObjCode] VARCHAR(10) NULL,
    [FDLastUpdOn] DATETIME NULL,
    [FTLastUpdBy] VARCHAR(20) NULL,
    [FDCreateOn] DATETIME NULL,
    [FTCreateBy] VARCHAR(20) NULL,
    CONSTRAINT [PK_TFNMRcv] PRIMARY KEY ([FTRcvCode])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSMFuncHD')
CREATE TABLE [dbo].[TPSMFuncHD] (
    [FTGhdCode] VARCHAR(10) NOT NULL,
    [FTGhdApp] VARCHAR(10) NULL,
    [FTKbdScreen] VARCHAR(20) NULL,
    [FTKbdGrpName] VARCHAR(100) NULL,
    CONSTRAINT [PK_TPSMFuncHD] PRIMARY KEY ([FTGhdCode])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSMFuncDT')
CREATE TABLE [dbo].[TPSMFuncDT] (
    [FTGhdCode] VARCHAR(10) NOT NULL,
    [FTSysCode] VARCHAR(20) NOT NULL,
    [FTGdtCallByName] VARCHAR(100) NULL,
    [FNGdtPage] INT NULL,
    [FNGdtUsrSeq] INT NULL,
    [FNGdtBtnSizeX] INT NULL,
    [FNGdtBtnSizeY] INT NULL,
    [FTGdtSysUse] VARCHAR(1) NULL,
    [FTGdtStaUse] VARCHAR(1) NULL,
    CONSTRAINT [PK_TPSMFuncDT] PRIMARY KEY ([FTGhdCode], [FTSysCode])
);
-- The licensed product of a function (cSyncData.C_PRCaListFuncDT): its dates are in TRGSFuncDTLic.
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTLicPdtCode' AND object_id = OBJECT_ID('TPSMFuncDT'))
ALTER TABLE [dbo].[TPSMFuncDT] ADD [FTLicPdtCode] VARCHAR(50) NULL;

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSMFuncDT_L')
CREATE TABLE [dbo].[TPSMFuncDT_L] (
    [FTGhdCode] VARCHAR(10) NOT NULL,
    [FTSysCode] VARCHAR(20) NOT NULL,
    [FNLngID] INT NOT NULL,
    [FTGdtName] VARCHAR(100) NULL,
    CONSTRAINT [PK_TPSMFuncDT_L] PRIMARY KEY ([FTGhdCode], [FTSysCode], [FNLngID])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNMBankNote')
CREATE TABLE [dbo].[TFNMBankNote] (
    [FTAgnCode] VARCHAR(10) NULL,
    [FTBntCode] VARCHAR(10) NOT NULL,
    [FTRteCode] VARCHAR(10) NULL,
    [FCBntRateAmt] DECIMAL(18,4) NULL,
    [FTBntStaShw] VARCHAR(1) NULL,
    CONSTRAINT [PK_TFNMBankNote] PRIMARY KEY ([FTBntCode])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNTAuto')
CREATE TABLE [dbo].[TCNTAuto] (
    [FTSatTblName] VARCHAR(50) NOT NULL,
    [FTSatStaDocType] VARCHAR(5) NOT NULL,
    [FTSatStaDefUsage] VARCHAR(1) NULL,
    [FTSatDefChar] VARCHAR(10) NULL,
    [FTSatDefBch] VARCHAR(1) NULL,
    [FTSatDefPosShp] VARCHAR(1) NULL,
    [FTSatDefYear] VARCHAR(1) NULL,
    [FTSatDefMonth] VARCHAR(1) NULL,
    [FTSatDefDay] VARCHAR(1) NULL,
    [FTSatDefSep] VARCHAR(1) NULL,
    [FTSatDefNum] VARCHAR(20) NULL,
    [FTSatUsrChar] VARCHAR(10) NULL,
    [FTSatUsrBch] VARCHAR(1) NULL,
    [FTSatUsrPosShp] VARCHAR(1) NULL,
    [FTSatUsrYear] VARCHAR(1) NULL,
    [FTSatUsrMonth] VARCHAR(1) NULL,
    [FTSatUsrDay] VARCHAR(1) NULL,
    [FTSatUsrSep] VARCHAR(1) NULL,
    [FTSatUsrNum] VARCHAR(20) NULL,
    CONSTRAINT [PK_TCNTAuto] PRIMARY KEY ([FTSatTblName], [FTSatStaDocType])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMPrnDoc')
CREATE TABLE [dbo].[TCNMPrnDoc] (
    [FTPdcTable] VARCHAR(50) NOT NULL,
    [FTPdcField] VARCHAR(50) NOT NULL,
    [FTPdcDocType] VARCHAR(5) NOT NULL,
    [FTPrnDriver] VARCHAR(200) NULL,
    CONSTRAINT [PK_TCNMPrnDoc] PRIMARY KEY ([FTPdcTable], [FTPdcField], [FTPdcDocType])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMImgPerson')
CREATE TABLE [dbo].[TCNMImgPerson] (
    [FTImgRefID] VARCHAR(50) NOT NULL,
    [FTImgTable] VARCHAR(50) NOT NULL,
    [FNImgSeq] INT NOT NULL,
    [FTImgObj] VARCHAR(500) NULL,
    CONSTRAINT [PK_TCNMImgPerson] PRIMARY KEY ([FTImgRefID], [FTImgTable], [FNImgSeq])
);
