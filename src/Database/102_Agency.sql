-- Agencies (task 113, cSyncData.C_DWNbAgency): the columns of cmlTCNMAgencyTmp, cmlTCNMAgencyTmp_L
-- and cmlTCNMAgencySpcTmp, which the handler stages (SELECT TOP 0 * INTO) and merges
-- (INSERT ... SELECT *); wFullTax's e-tax send reads the seller's name of the POS's agency.

-- TCNMAgency: the columns of cmlTCNMAgencyTmp
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMAgency')
CREATE TABLE [dbo].[TCNMAgency] (
    [FDCreateOn] datetime NULL,
    [FDLastUpdOn] datetime NULL,
    [FTAggCode] varchar(10) NULL,
    [FTAgnCode] varchar(10) NOT NULL,
    [FTAgnEmail] varchar(100) NULL,
    [FTAgnFax] varchar(50) NULL,
    [FTAgnKeyAPI] varchar(100) NULL,
    [FTAgnMo] varchar(50) NULL,
    [FTAgnPwd] varchar(100) NULL,
    [FTAgnRefCode] varchar(30) NULL,
    [FTAgnStaActive] varchar(1) NULL,
    [FTAgnStaApv] varchar(1) NULL,
    [FTAgnTel] varchar(50) NULL,
    [FTAtyCode] varchar(10) NULL,
    [FTBchCode] varchar(5) NULL,
    [FTChnCode] varchar(10) NULL,
    [FTCreateBy] varchar(20) NULL,
    [FTCtyCode] varchar(5) NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FTPplCode] varchar(20) NULL,
    CONSTRAINT [PK_TCNMAgency] PRIMARY KEY ([FTAgnCode])
);

-- TCNMAgency_L: agency names by language (cmlTCNMAgencyTmp_L)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMAgency_L')
CREATE TABLE [dbo].[TCNMAgency_L] (
    [FNLngID] bigint NOT NULL,
    [FTAgnCode] varchar(10) NOT NULL,
    [FTAgnName] nvarchar(200) NULL,
    [FTAgnRmk] nvarchar(200) NULL,
    CONSTRAINT [PK_TCNMAgency_L] PRIMARY KEY ([FTAgnCode], [FNLngID])
);

-- TCNMAgencySpc: the agency's VAT settings (cmlTCNMAgencySpcTmp)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMAgencySpc')
CREATE TABLE [dbo].[TCNMAgencySpc] (
    [FTAgnCode] varchar(10) NOT NULL,
    [FTCmpVatInOrEx] varchar(1) NULL,
    [FTRteCode] varchar(5) NULL,
    [FTVatCode] varchar(5) NULL
);
