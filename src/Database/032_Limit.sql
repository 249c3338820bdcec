-- Limits by role: discount and cash drawer limits (cLimit)

-- Limit headers
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNSLimitHD')
CREATE TABLE [dbo].[TCNSLimitHD] (
    [FTLhdCode] varchar(20) NOT NULL,
    [FTLhdCondType] varchar(1) NULL,
    [FTLhdStaAlwSeq] varchar(1) NULL,
    [FTLhdStaMinMax] varchar(1) NULL,
    [FTLhdStaUse] varchar(1) NULL,
    CONSTRAINT [PK_TCNSLimitHD] PRIMARY KEY ([FTLhdCode])
);

-- Names of the limit headers by language (task 108, C_DWNbSysLimit)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNSLimitHD_L')
CREATE TABLE [dbo].[TCNSLimitHD_L] (
    [FTLhdCode] varchar(20) NOT NULL,
    [FNLngID] int NOT NULL,
    [FTLhdName] nvarchar(200) NULL,
    CONSTRAINT [PK_TCNSLimitHD_L] PRIMARY KEY ([FTLhdCode], [FNLngID])
);

-- Codes (e.g. discounts) summed under a limit header, with their sign
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNSLimitDT')
CREATE TABLE [dbo].[TCNSLimitDT] (
    [FTLhdCode] varchar(20) NOT NULL,
    [FTLdtRefCode] varchar(50) NOT NULL,
    [FNLdtSign] int NULL,
    [FTGdtCallByName] varchar(100) NULL,
    [FTLhdStaUse] varchar(1) NULL,
    CONSTRAINT [PK_TCNSLimitDT] PRIMARY KEY ([FTLhdCode], [FTLdtRefCode])
);

-- Minimum / maximum of a limit for a role ('' = every role)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMLimitRole')
CREATE TABLE [dbo].[TCNMLimitRole] (
    [FTRolCode] varchar(20) NOT NULL,
    [FTLhdCode] varchar(20) NOT NULL,
    [FNLimSeq] int NULL,
    [FCLimMin] numeric(18, 4) NULL,
    [FCLimMax] numeric(18, 4) NULL,
    [FTLimStaWarn] varchar(1) NULL,
    [FTLimMsgSpc] nvarchar(255) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL
);
