-- Sales dashboard (uDashboardSale, cDashboard) and exchange-rate tiles (uExchangeRate, cSP round difference)

-- Sale / return bills (FNXshDocType 1 = sale, other = return)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTSalHD')
CREATE TABLE [dbo].[TPSTSalHD] (
    [FTBchCode] varchar(5) NOT NULL,
    [FTXshDocNo] varchar(20) NOT NULL,
    [FNXshDocType] int NULL,
    [FDXshDocDate] datetime NULL,
    [FCXshTotal] numeric(18, 4) NULL,
    [FCXshDis] numeric(18, 4) NULL,
    [FCXshChg] numeric(18, 4) NULL,
    [FCXshVat] numeric(18, 4) NULL,
    [FCXshVatable] numeric(18, 4) NULL,
    [FCXshGrand] numeric(18, 4) NULL,
    [FCXshRnd] numeric(18, 4) NULL,
    CONSTRAINT [PK_TPSTSalHD] PRIMARY KEY ([FTBchCode], [FTXshDocNo])
);

-- Product lines of the bills
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTSalDT')
CREATE TABLE [dbo].[TPSTSalDT] (
    [FTBchCode] varchar(5) NOT NULL,
    [FTXshDocNo] varchar(20) NOT NULL,
    [FNXsdSeqNo] int NOT NULL,
    [FTPdtCode] varchar(20) NULL,
    [FTXsdPdtName] varchar(100) NULL,
    [FTPunName] varchar(50) NULL,
    [FTXsdBarCode] varchar(25) NULL,
    [FTXsdVatType] varchar(1) NULL,
    [FCXsdQty] numeric(18, 4) NULL,
    [FCXsdQtyAll] numeric(18, 4) NULL,
    [FCXsdAmtB4DisChg] numeric(18, 4) NULL,
    [FCXsdDis] numeric(18, 4) NULL,
    [FCXsdChg] numeric(18, 4) NULL,
    [FCXsdVatable] numeric(18, 4) NULL,
    [FCXsdVat] numeric(18, 4) NULL,
    [FCXsdNetAfHD] numeric(18, 4) NULL,
    CONSTRAINT [PK_TPSTSalDT] PRIMARY KEY ([FTBchCode], [FTXshDocNo], [FNXsdSeqNo])
);

-- Payment lines of the bills
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTSalRC')
CREATE TABLE [dbo].[TPSTSalRC] (
    [FTBchCode] varchar(5) NOT NULL,
    [FTXshDocNo] varchar(20) NOT NULL,
    [FNXrcSeqNo] int NOT NULL,
    [FTRcvName] varchar(100) NULL,
    [FTXrcRefNo1] varchar(30) NULL,
    [FTXrcRefNo2] varchar(30) NULL,
    [FCXrcNet] numeric(18, 4) NULL,
    CONSTRAINT [PK_TPSTSalRC] PRIMARY KEY ([FTBchCode], [FTXshDocNo], [FNXrcSeqNo])
);

-- Currency rates (FTRteStaLocal '1' = local currency; FTRteType 1 = round up, 2 = down, other = nearer)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNMRate')
CREATE TABLE [dbo].[TFNMRate] (
    [FTRteCode] varchar(5) NOT NULL,
    [FTAgnCode] varchar(10) NULL,
    [FCRteRate] numeric(18, 6) NULL,
    [FCRteFraction] numeric(18, 4) NULL,
    [FTRteType] varchar(1) NULL,
    [FTRteSign] varchar(10) NULL,
    [FTRteIsoCode] varchar(5) NULL,
    [FTRteStaLocal] varchar(1) NULL,
    [FTRteStaUse] varchar(1) NULL,
    CONSTRAINT [PK_TFNMRate] PRIMARY KEY ([FTRteCode])
);

-- Units (notes / coins) of a currency; the smallest FCRtuFac is the rounding step
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNMRateUnit')
CREATE TABLE [dbo].[TFNMRateUnit] (
    [FTAgnCode] varchar(10) NULL,
    [FTRteCode] varchar(5) NOT NULL,
    [FNRtuSeq] int NOT NULL,
    [FCRtuFac] float NULL,
    CONSTRAINT [PK_TFNMRateUnit] PRIMARY KEY ([FTRteCode], [FNRtuSeq])
);
