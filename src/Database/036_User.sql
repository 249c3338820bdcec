-- Logins of the users of the master data (task of the users: cSyncData.9); TCNMUser is in
-- 030_Notification.sql, TCNMUser_L in 040_FullTax.sql. Columns follow the staging model
-- Models/DatabaseTmp/cmlTCNMUsrLoginTmp.

-- Login names and passwords of a user (FTUsrStaActive '1' = may log in)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMUsrLogin')
CREATE TABLE [dbo].[TCNMUsrLogin] (
    [FTUsrCode] varchar(20) NOT NULL,
    [FTUsrLogType] varchar(1) NOT NULL,
    [FDUsrPwdStart] datetime NOT NULL,
    [FDUsrPwdExpired] datetime NULL,
    [FTUsrLogin] varchar(100) NULL,
    [FTUsrLoginPwd] varchar(255) NULL,
    [FTUsrStaActive] varchar(1) NULL,
    [FTUsrRmk] nvarchar(200) NULL,
    CONSTRAINT [PK_TCNMUsrLogin] PRIMARY KEY ([FTUsrCode], [FTUsrLogType], [FDUsrPwdStart])
);
