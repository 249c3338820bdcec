-- Stored settings of the program (start, register, licence)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TSysSetting')
CREATE TABLE [dbo].[TSysSetting] (
    [FTSysCode] varchar(30) NOT NULL,
    [FTSysApp] varchar(30) NULL,
    [FTSysKey] varchar(30) NULL,
    [FTSysSeq] varchar(5) NOT NULL,
    [FTGmnCode] varchar(10) NULL,
    [FTSysStaAlwEdit] varchar(1) NULL,
    [FTSysStaDataType] varchar(1) NULL,
    [FNSysMaxLength] int NULL,
    [FTSysStaDefValue] varchar(255) NULL,
    [FTSysStaDefRef] varchar(255) NULL,
    [FTSysStaUsrValue] varchar(255) NULL,
    [FTSysStaUsrRef] varchar(255) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    CONSTRAINT [PK_TSysSetting] PRIMARY KEY ([FTSysCode], [FTSysSeq])
);
