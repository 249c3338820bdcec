-- Card top-up (cCard, wTopUpPop, wTopUp): top-up documents (header, cards, pay lines, promotions),
-- card movements, card shift documents, card promotions prepared for the branch, coupons printed
-- on the slip, and the slip messages of the branch.
-- The per-terminal work tables (TTopUpHD<POS> ...) are made from these by
-- cCard.C_PRCxCheckAndCreateTableTemp (SELECT TOP 0 * INTO), so the column order is the one the
-- work tables get.

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNTCrdTopUpHD')
CREATE TABLE [dbo].[TFNTCrdTopUpHD] (
    [FTBchCode] varchar(5) NOT NULL,
    [FTShfCode] varchar(20) NULL,
    [FTXshDocNo] varchar(20) NOT NULL,
    [FNXshDocType] int NULL,
    [FDXshDocDate] datetime NULL,
    [FTShpCode] varchar(5) NULL,
    [FTPosCode] varchar(5) NULL,
    [FNSdtSeqNo] int NULL,
    [FTUsrCode] varchar(20) NULL,
    [FTSpnCode] varchar(20) NULL,
    [FTXshApvCode] varchar(20) NULL,
    [FTXshRefInt] varchar(20) NULL,
    [FDXshRefIntDate] datetime NULL,
    [FNXshDocPrint] int NULL,
    [FCXshTotal] decimal(18, 4) NULL,
    [FCXshToalPmt] decimal(18, 4) NULL,
    [FTXshStaDoc] varchar(1) NULL,
    [FTXshStaApv] varchar(1) NULL,
    [FNXshStaDocAct] int NULL,
    [FNXshStaRef] int NULL,
    [FTXshRmk] nvarchar(200) NULL,
    [FTRsnCode] varchar(5) NULL,
    [FTXshAppVer] varchar(20) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    [FNXshCardQty] int NULL,
    [FTXshStaPrcDoc] varchar(1) NULL,
    CONSTRAINT [PK_TFNTCrdTopUpHD] PRIMARY KEY ([FTBchCode], [FTXshDocNo])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNTCrdTopUpDT')
CREATE TABLE [dbo].[TFNTCrdTopUpDT] (
    [FTBchCode] varchar(5) NOT NULL,
    [FTXshDocNo] varchar(20) NOT NULL,
    [FNXsdSeqNo] int NOT NULL,
    [FTCrdCode] varchar(30) NULL,
    [FCXsdAmt] decimal(18, 4) NULL,
    [FCXsdAmtPmt] decimal(18, 4) NULL,
    [FTPmhDocNo] varchar(20) NULL,
    [FTXsdStaPrc] varchar(1) NULL,
    [FTXsdRmk] nvarchar(200) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    CONSTRAINT [PK_TFNTCrdTopUpDT] PRIMARY KEY ([FTBchCode], [FTXshDocNo], [FNXsdSeqNo])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNTCrdTopUpRC')
CREATE TABLE [dbo].[TFNTCrdTopUpRC] (
    [FTBchCode] varchar(5) NOT NULL,
    [FTXshDocNo] varchar(20) NOT NULL,
    [FNXrcSeqNo] int NOT NULL,
    [FTRcvCode] varchar(5) NULL,
    [FTRcvName] nvarchar(100) NULL,
    [FTXrcRefNo1] varchar(30) NULL,
    [FTXrcRefNo2] varchar(30) NULL,
    [FDXrcRefDate] datetime NULL,
    [FTXrcRefDesc] nvarchar(200) NULL,
    [FTBnkCode] varchar(5) NULL,
    [FTRteCode] varchar(5) NULL,
    [FCXrcRteFac] decimal(18, 4) NULL,
    [FCXrcFrmLeftAmt] decimal(18, 4) NULL,
    [FCXrcUsrPayAmt] decimal(18, 4) NULL,
    [FCXrcNet] decimal(18, 4) NULL,
    [FCXrcChg] decimal(18, 4) NULL,
    [FTXrcRmk] nvarchar(200) NULL,
    [FTPhwCode] varchar(5) NULL,
    [FTXrcRetDocRef] varchar(20) NULL,
    [FTXrcStaPayOffline] varchar(1) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    CONSTRAINT [PK_TFNTCrdTopUpRC] PRIMARY KEY ([FTBchCode], [FTXshDocNo], [FNXrcSeqNo])
);

-- FNXpdQty is read as a 64-bit count (cQtySolvenix) by the slip.
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNTCrdTopUpPD')
CREATE TABLE [dbo].[TFNTCrdTopUpPD] (
    [FTBchCode] varchar(5) NOT NULL,
    [FTXshDocNo] varchar(20) NOT NULL,
    [FTPmhDocNo] varchar(20) NOT NULL,
    [FNXsdSeqNo] bigint NOT NULL,
    [FTCrdCode] varchar(30) NULL,
    [FCXpdAmtPay] decimal(18, 4) NULL,
    [FCXpdAmtGet] decimal(18, 4) NULL,
    [FTXpdRef1] varchar(20) NULL,
    [FTXpdRef2] varchar(20) NULL,
    [FNXpdQty] bigint NULL,
    CONSTRAINT [PK_TFNTCrdTopUpPD] PRIMARY KEY ([FTBchCode], [FTXshDocNo], [FTPmhDocNo], [FNXsdSeqNo])
);

-- Card movements (FTTxnDocType 1 top-up, 2 void top-up, 5 checkout) sent to the wallet.
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNTCrdTopUp')
CREATE TABLE [dbo].[TFNTCrdTopUp] (
    [FNTxnID] bigint NOT NULL,
    [FTTxnDocType] varchar(2) NULL,
    [FDTxnDocDate] datetime NULL,
    [FTBchCode] varchar(5) NULL,
    [FTTxnDocNoRef] varchar(20) NULL,
    [FTCrdCode] varchar(30) NULL,
    [FTShpCode] varchar(5) NULL,
    [FTTxnPosCode] varchar(5) NULL,
    [FCTxnCrdValue] decimal(18, 4) NULL,
    [FCTxnValue] decimal(18, 4) NULL,
    [FCTxnPmt] decimal(18, 4) NULL,
    [FNTxnIDRef] bigint NULL,
    [FTTxnStaPrc] varchar(1) NULL,
    [FTTxnStaCancel] varchar(1) NULL,
    [FCTxnNoRfn] decimal(18, 4) NULL,
    [FTUsrCode] varchar(20) NULL,
    CONSTRAINT [PK_TFNTCrdTopUp] PRIMARY KEY ([FNTxnID])
);

-- Card shift documents (document type 2)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNTCrdShiftHD')
CREATE TABLE [dbo].[TFNTCrdShiftHD] (
    [FTBchCode] varchar(5) NOT NULL,
    [FTXshDocNo] varchar(20) NOT NULL,
    [FNXshDocType] int NULL,
    [FDXshDocDate] datetime NULL,
    [FTUsrCode] varchar(20) NULL,
    [FNXshCardQty] int NULL,
    [FTXshStaDoc] varchar(1) NULL,
    CONSTRAINT [PK_TFNTCrdShiftHD] PRIMARY KEY ([FTBchCode], [FTXshDocNo])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNTCrdShiftDT')
CREATE TABLE [dbo].[TFNTCrdShiftDT] (
    [FTBchCode] varchar(5) NOT NULL,
    [FTXshDocNo] varchar(20) NOT NULL,
    [FNXsdSeqNo] int NOT NULL,
    [FTCrdCode] varchar(30) NULL,
    CONSTRAINT [PK_TFNTCrdShiftDT] PRIMARY KEY ([FTBchCode], [FTXshDocNo], [FNXsdSeqNo])
);

-- Card top-up promotions of the branch (prepared by STP_PRCxPreparePmtCard), read by
-- cCard.C_PRCcPromotion: FCPmcAmtGet given per whole FCPmcAmtPay paid; times as 'HH:mm:ss'.
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNTCrdPmtColTmp')
CREATE TABLE [dbo].[TFNTCrdPmtColTmp] (
    [FTBchCode] varchar(5) NULL,
    [FTPmhDocNo] varchar(20) NOT NULL,
    [FDPmhDocDate] datetime NULL,
    [FTPmhDocType] varchar(1) NULL,
    [FTPmhCalType] varchar(1) NULL,
    [FDPmhDStart] datetime NULL,
    [FDPmhDStop] datetime NULL,
    [FTPmhTStart] varchar(8) NULL,
    [FTPmhTStop] varchar(8) NULL,
    [FTPmhStaAlwRetMnyPay] varchar(1) NULL,
    [FTPmhStaAlwRetMnyGet] varchar(1) NULL,
    [FTCtyCode] varchar(5) NOT NULL,
    [FTCtyStaType] varchar(1) NULL,
    [FCPmcAmtPay] decimal(18, 4) NULL,
    [FCPmcAmtGet] decimal(18, 4) NULL,
    [FTPmhBchTo] varchar(5) NULL,
    [FTPmhMerTo] varchar(10) NULL,
    [FTPmhShpTo] varchar(5) NULL,
    [FTPmhStaType] varchar(1) NULL,
    [FTPmhName] nvarchar(200) NULL,
    [FTPmcRefIn] varchar(20) NULL,
    CONSTRAINT [PK_TFNTCrdPmtColTmp] PRIMARY KEY ([FTPmhDocNo], [FTCtyCode])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNTCrdPmtHD_L')
CREATE TABLE [dbo].[TFNTCrdPmtHD_L] (
    [FTPmhDocNo] varchar(20) NOT NULL,
    [FNLngID] int NOT NULL,
    [FTPmhName] nvarchar(200) NULL,
    [FTPmhNameSlip] nvarchar(100) NULL,
    CONSTRAINT [PK_TFNTCrdPmtHD_L] PRIMARY KEY ([FTPmhDocNo], [FNLngID])
);

-- Coupons given by a top-up promotion (printed on the slip)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNTCouponDT')
CREATE TABLE [dbo].[TFNTCouponDT] (
    [FTBchCode] varchar(5) NOT NULL,
    [FTCphDocNo] varchar(20) NOT NULL,
    [FNCpdSeqNo] int NOT NULL,
    [FTCpdBarSolvenix] varchar(30) NULL,
    [FNCpdAlwMaxUse] int NULL,
    CONSTRAINT [PK_TFNTCouponDT] PRIMARY KEY ([FTBchCode], [FTCphDocNo], [FNCpdSeqNo])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNTCouponHD_L')
CREATE TABLE [dbo].[TFNTCouponHD_L] (
    [FTBchCode] varchar(5) NOT NULL,
    [FTCphDocNo] varchar(20) NOT NULL,
    [FNLngID] int NOT NULL,
    [FTSolvenixName] nvarchar(200) NULL,
    [FTSolvenixMsg1] nvarchar(200) NULL,
    [FTSolvenixMsg2] nvarchar(200) NULL,
    [FTSolvenixCond] nvarchar(200) NULL,
    CONSTRAINT [PK_TFNTCouponHD_L] PRIMARY KEY ([FTBchCode], [FTCphDocNo], [FNLngID])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMSlipMsgDT_L')
CREATE TABLE [dbo].[TCNMSlipMsgDT_L] (
    [FTSmgCode] varchar(5) NOT NULL,
    [FTSmgType] varchar(1) NOT NULL,
    [FNSmgSeq] int NOT NULL,
    [FNLngID] int NOT NULL,
    [FTSmgName] nvarchar(200) NULL,
    CONSTRAINT [PK_TCNMSlipMsgDT_L] PRIMARY KEY ([FTSmgCode], [FTSmgType], [FNSmgSeq], [FNLngID])
);

-- Number of the top-up documents (wTopUp.W_PRCxNewDoc, cCard.C_GETtFormatDoc): document type 3
-- top-up TU, 4 void TV, then the branch, the POS, '-' and a running number of 5 digits
-- (TU00001T17-00001). Each INSERT adds its row only when it is not there.
INSERT INTO TCNTAuto (FTSatTblName, FTSatStaDocType, FTSatStaDefUsage, FTSatDefChar, FTSatDefBch, FTSatDefPosShp, FTSatDefYear,
    FTSatDefMonth, FTSatDefDay, FTSatDefSep, FTSatDefNum)
SELECT 'TFNTCrdTopUpHD', '3', '1', 'TU', '1', '1', '0', '0', '0', '1', '00000'
WHERE NOT EXISTS (SELECT 1 FROM TCNTAuto WHERE FTSatTblName = 'TFNTCrdTopUpHD' AND FTSatStaDocType = '3');
INSERT INTO TCNTAuto (FTSatTblName, FTSatStaDocType, FTSatStaDefUsage, FTSatDefChar, FTSatDefBch, FTSatDefPosShp, FTSatDefYear,
    FTSatDefMonth, FTSatDefDay, FTSatDefSep, FTSatDefNum)
SELECT 'TFNTCrdTopUpHD', '4', '1', 'TV', '1', '1', '0', '0', '0', '1', '00000'
WHERE NOT EXISTS (SELECT 1 FROM TCNTAuto WHERE FTSatTblName = 'TFNTCrdTopUpHD' AND FTSatStaDocType = '4');
