-- Notifications (cNotiNews, cNotification, cRabbitMQNoti)

-- Notifications received from the queue CN_GetToNoti_<user>_<pos>
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNTUsrNoti')
CREATE TABLE [dbo].[TCNTUsrNoti] (
    [FTUsrCode] varchar(20) NOT NULL,
    [FNNotID] bigint NOT NULL,
    [FTNotCode] varchar(20) NULL,
    [FTNotTypeName] nvarchar(255) NULL,
    [FNNotUrlType] int NULL,
    [FTNotUrlRef] nvarchar(1000) NULL,
    [FTAgnCode] varchar(20) NULL,
    [FTNotBchRef] varchar(20) NULL,
    [FTNotDocRef] varchar(50) NULL,
    [FDNotDate] datetime NULL,
    [FTNotDesc1] nvarchar(max) NULL,
    [FTNotDesc2] nvarchar(max) NULL,
    [FTNotUrlRef2] nvarchar(1000) NULL,
    [FTStaRead] varchar(1) NULL,
    CONSTRAINT [PK_TCNTUsrNoti] PRIMARY KEY ([FTUsrCode], [FNNotID])
);

-- Actions of a received notification
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNTUsrNotiAct')
CREATE TABLE [dbo].[TCNTUsrNotiAct] (
    [FTUsrCode] varchar(20) NOT NULL,
    [FNNotID] bigint NOT NULL,
    [FDNoaDateIns] datetime NOT NULL,
    [FTNoaDesc] nvarchar(max) NULL,
    CONSTRAINT [PK_TCNTUsrNotiAct] PRIMARY KEY ([FTUsrCode], [FNNotID], [FDNoaDateIns])
);

-- Messages of the bell (count of unread, list, read mark): the notifications received for the
-- user, under the names cNotiNews reads (FNMsnId = FNNotID, which the action query joins on).
-- A view of one table, so the read mark (UPDATE ... SET FTMsnStaRead) sets FTStaRead.
IF NOT EXISTS (SELECT name FROM sys.objects WHERE name = 'TCNTMsgNews' AND type = 'V')
EXEC('CREATE VIEW [dbo].[TCNTMsgNews] AS
SELECT FNNotID AS FNMsnId
, FTNotTypeName AS FTMsnTitle
, FDNotDate AS FDMsnDateStart
, FDNotDate AS FDMsnDateSend
, FTStaRead AS FTMsnStaRead
, FDNotDate AS FDCreateOn
, FTUsrCode AS FTCreateBy
, FDNotDate AS FDLastUpdOn
, FTUsrCode AS FTLastUpdBy
, FTNotDesc1 AS FTMsnDetails
FROM [dbo].[TCNTUsrNoti]');

-- Service addresses (RabbitMQ of the notifications: FTUrlKey 'NOTI', FNUrlType 16)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNTUrlObject')
CREATE TABLE [dbo].[TCNTUrlObject] (
    [FNUrlID] int NULL,
    [FTUrlRefID] varchar(20) NOT NULL,
    [FNUrlSeq] int NULL,
    [FNUrlType] int NULL,
    [FTUrlTable] varchar(50) NULL,
    [FTUrlKey] varchar(20) NULL,
    [FTUrlAddress] varchar(255) NOT NULL,
    [FTUrlPort] varchar(10) NULL,
    [FTUrlLogo] varchar(255) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL
);

-- Logins of the service addresses (FTUolKey 'MQAI': user, password, virtual host)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNTUrlObjectLogin')
CREATE TABLE [dbo].[TCNTUrlObjectLogin] (
    [FTUrlRefID] varchar(20) NOT NULL,
    [FTUrlAddress] varchar(255) NOT NULL,
    [FTUolKey] varchar(20) NOT NULL,
    [FTUolVhost] varchar(100) NULL,
    [FTUolUser] varchar(100) NULL,
    [FTUolPassword] varchar(255) NULL,
    [FTUolStaActive] varchar(1) NULL,
    [FTUolgRmk] nvarchar(255) NULL
);

-- Users (last notification received)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMUser')
CREATE TABLE [dbo].[TCNMUser] (
    [FTUsrCode] varchar(20) NOT NULL,
    [FTDptCode] varchar(20) NULL,
    [FTUsrTel] varchar(50) NULL,
    [FTUsrEmail] varchar(100) NULL,
    [FDUsrLastNoti] datetime NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    CONSTRAINT [PK_TCNMUser] PRIMARY KEY ([FTUsrCode])
);

-- Notification reports of the roles (codes requested from head office)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNSRptSpc')
CREATE TABLE [dbo].[TCNSRptSpc] (
    [FTRptCode] varchar(20) NOT NULL,
    [FTRolCode] varchar(20) NOT NULL,
    [FTRptStaActive] varchar(1) NULL
);
