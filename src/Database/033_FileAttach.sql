-- Files attached to documents and masters (cFileAttach)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMFleObj')
CREATE TABLE [dbo].[TCNMFleObj] (
    [FNFleID] int IDENTITY(1,1) NOT NULL,
    [FTFleRefTable] varchar(50) NULL,
    [FTFleRefID1] varchar(50) NULL,
    [FTFleRefID2] varchar(50) NULL,
    [FNFleSeq] int NULL,
    [FTFleType] varchar(20) NULL,
    [FTFleObj] nvarchar(1000) NULL,
    [FTFleName] nvarchar(255) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    CONSTRAINT [PK_TCNMFleObj] PRIMARY KEY ([FNFleID])
);
