-- Process logs of the client, sent to the log queue (cLogPrc)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNSLogClient')
CREATE TABLE [dbo].[TCNSLogClient] (
    [FNLogCode] int IDENTITY(1,1) NOT NULL,
    [FTAgnCode] varchar(20) NULL,
    [FTBchCode] varchar(20) NULL,
    [FTPosCode] varchar(20) NULL,
    [FTShfCode] varchar(50) NULL,
    [FTAppCode] varchar(20) NULL,
    [FTMnuCodeRef] varchar(50) NULL,
    [FTMnuName] nvarchar(255) NULL,
    [FTPrcCodeRef] varchar(100) NULL,
    [FTPrcName] nvarchar(255) NULL,
    [FTLogType] varchar(50) NULL,
    [FTLogLevel] varchar(50) NULL,
    [FNLogRefCode] int NULL,
    [FTLogDescription] nvarchar(max) NULL,
    [FDLogDate] datetime NULL,
    [FTUsrCode] varchar(20) NULL,
    [FTUsrApvCode] varchar(20) NULL,
    [FTLogStaSync] varchar(1) NULL,
    CONSTRAINT [PK_TCNSLogClient] PRIMARY KEY ([FNLogCode])
);
