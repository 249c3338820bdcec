-- Roles of the users and the functions they allow (cLimit, cRabbitMQNoti, cFunctionKeyboard)

-- Roles of a user
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMUsrActRole')
CREATE TABLE [dbo].[TCNMUsrActRole] (
    [FTUsrCode] varchar(20) NOT NULL,
    [FTRolCode] varchar(20) NOT NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    CONSTRAINT [PK_TCNMUsrActRole] PRIMARY KEY ([FTUsrCode], [FTRolCode])
);

-- Functions and reports a role allows (FTUfrRef = call-by-name, FTUfrStaAlw '1' = allowed)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNTUsrFuncRpt')
CREATE TABLE [dbo].[TCNTUsrFuncRpt] (
    [FTRolCode] varchar(20) NOT NULL,
    [FTUfrType] varchar(1) NOT NULL,
    [FTUfrGrpRef] varchar(50) NOT NULL,
    [FTUfrRef] varchar(100) NOT NULL,
    [FTUfrStaAlw] varchar(1) NULL,
    [FTUfrStaFavorite] varchar(1) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    CONSTRAINT [PK_TCNTUsrFuncRpt] PRIMARY KEY ([FTRolCode], [FTUfrType], [FTUfrGrpRef], [FTUfrRef])
);
