-- Sales dashboard (uDashboardSale, cDashboard) and exchange-rate tiles (uExchangeRate, cSP round difference)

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
