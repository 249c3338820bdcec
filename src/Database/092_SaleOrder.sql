-- Sale orders of the branch (wBwsDoc "TARTSoHD", the sale-order reference of the sale screen):
-- the columns its local list reads; the orders themselves come from the back office (cReferSO).
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TARTSoHD')
CREATE TABLE [dbo].[TARTSoHD] (
    [FTBchCode] varchar(5) NOT NULL,
    [FTXshDocNo] varchar(20) NOT NULL,
    [FDXshDocDate] datetime NULL,
    [FTCstCode] varchar(20) NULL,
    [FTUsrCode] varchar(20) NULL,
    [FTXshApvCode] varchar(20) NULL,
    [FTXshCshOrCrd] varchar(1) NULL,
    [FCXshGrand] decimal(18,4) NULL,
    [FTXshStaApv] varchar(1) NULL,
    [FNXshStaRef] int NULL,
    CONSTRAINT [PK_TARTSoHD] PRIMARY KEY ([FTBchCode], [FTXshDocNo])
);
