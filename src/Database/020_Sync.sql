-- Master-data sync (cSyncData, wProgress, cMsgRemind, cConfig): the sync task list and its rows,
-- the notices of download results, the downloaded configuration, and the live tables that the
-- branch (task 2), card type (25), product (37) and price (73) downloads fill (the tables of the
-- other served sets: 100_Master.sql). Columns of the
-- live tables follow their staging models (Models/DatabaseTmp): each handler clones its staging
-- table from the live table with SELECT TOP 0 * INTO and bulk-copies the model's properties into
-- it, then merges with INSERT ... SELECT *.

-- Sync tasks (C_GETaTableSyncDB, C_UPDxSyncLast, C_DWNbSysSyncData); rows as the back office
-- lists them (stubs/BackOffice/data/tasks.json)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TSysSyncData')
CREATE TABLE [dbo].[TSysSyncData] (
    [FNSynSeqNo] int NOT NULL,
    [FTSynGroup] varchar(30) NULL,
    [FTSynTable] varchar(50) NULL,
    [FTSynTable_L] varchar(50) NULL,
    [FTSynType] varchar(1) NULL,
    [FDSynLast] datetime NULL,
    [FNSynSchedule] int NULL,
    [FTSynStaUse] varchar(1) NULL,
    [FTSynUriDwn] varchar(255) NULL,
    [FTSynUriUld] varchar(255) NULL,
    CONSTRAINT [PK_TSysSyncData] PRIMARY KEY ([FNSynSeqNo])
);

-- Task names by language
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TSysSyncData_L')
CREATE TABLE [dbo].[TSysSyncData_L] (
    [FNSynSeqNo] int NOT NULL,
    [FNLngID] int NOT NULL,
    [FTSynName] nvarchar(100) NULL,
    [FTSynRmk] nvarchar(200) NULL,
    CONSTRAINT [PK_TSysSyncData_L] PRIMARY KEY ([FNSynSeqNo], [FNLngID])
);

-- Tasks of each application (PS = POS, FC)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TSysSyncModule')
CREATE TABLE [dbo].[TSysSyncModule] (
    [FTAppCode] varchar(10) NOT NULL,
    [FNSynSeqNo] int NOT NULL,
    CONSTRAINT [PK_TSysSyncModule] PRIMARY KEY ([FTAppCode], [FNSynSeqNo])
);

INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 1, 'MASTER', 'TCNMComp', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/Company?pdDate={pdDate}&ptBchCode={ptBchCode}&ptAgnCode={ptAgnCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 1);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 8, 'MASTER', 'TCNMProvince', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/Province?pdDate={pdDate}&ptBchCode={ptBchCode}&ptAgnCode={ptAgnCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 8);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 9, 'MASTER', 'TCNMDistrict', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/District?pdDate={pdDate}&ptBchCode={ptBchCode}&ptAgnCode={ptAgnCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 9);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 10, 'MASTER', 'TCNMSubDistrict', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/SubDistrict?pdDate={pdDate}&ptBchCode={ptBchCode}&ptAgnCode={ptAgnCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 10);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 11, 'MASTER', 'TCNMUser', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/User?pdDate={pdDate}&ptBchCode={ptBchCode}&ptAgnCode={ptAgnCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 11);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 12, 'MASTER', 'TCNTUsrFuncRpt', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/Role?pdDate={pdDate}&ptBchCode={ptBchCode}&ptAgnCode={ptAgnCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 12);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 16, 'MASTER', 'TCNMRsn', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/Reason?pdDate={pdDate}&ptBchCode={ptBchCode}&ptAgnCode={ptAgnCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 16);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 17, 'MASTER', 'TFNMRcv', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/Receive?pdDate={pdDate}&ptBchCode={ptBchCode}&ptAgnCode={ptAgnCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 17);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 22, 'MASTER', 'TFNMRate', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/Rate?pdDate={pdDate}&ptBchCode={ptBchCode}&ptAgnCode={ptAgnCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 22);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 29, 'MASTER', 'TPSMFuncHD', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/Function?pdDate={pdDate}&ptBchCode={ptBchCode}&ptAgnCode={ptAgnCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 29);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 31, 'MASTER', 'TCNMCst', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/Customer?pdDate={pdDate}&ptBchCode={ptBchCode}&ptAgnCode={ptAgnCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 31);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 38, 'MASTER', 'TCNMPdtUnit', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/PdtUnit?pdDate={pdDate}&ptBchCode={ptBchCode}&ptAgnCode={ptAgnCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 38);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 109, 'MASTER', 'TCNTUrlObject', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/UrlObject?pdDate={pdDate}&ptBchCode={ptBchCode}&ptAgnCode={ptAgnCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 109);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 2, 'MASTER', 'TCNMBranch', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/Branch?pdDate={pdDate}&ptBchCode={ptBchCode}&ptAgnCode={ptAgnCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 2);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 25, 'MASTER', 'TFNMCardType', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/CardType?pdDate={pdDate}&ptAgnCode={ptAgnCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 25);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 35, 'MASTER', 'TCNMCstAddress_L', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/CstAddress?pdDate={pdDate}&ptBchCode={ptBchCode}&ptAgnCode={ptAgnCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 35);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 37, 'MASTER', 'TCNMPdt', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/Product', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 37);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 72, 'MASTER', 'TSysSyncData', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/SyncData?pdDate={pdDate}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 72);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 73, 'MASTER', 'TCNTPdtPrice4PDT', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/PdtPrice?pdDate={pdDate}&ptBchCode={ptBchCode}&ptAgnCode={ptAgnCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 73);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 80, 'SALE', 'TPSTSalHD', 'API2PSSale', '2', NULL, 0, '1', '', '/Upload/Sale' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 80);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 81, 'SALE', 'TPSTShiftHD', 'API2PSSale', '2', NULL, 0, '1', '', '/Upload/Shift' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 81);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 82, 'SALE', 'TPSTVoidHD', 'API2PSSale', '2', NULL, 0, '1', '', '/Upload/Void' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 82);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 90, 'SALE', 'TPSTTaxHD', 'API2PSSale', '2', NULL, 0, '1', '', '/Upload/Tax' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 90);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 111, 'SALE', 'TFNTCrdTopUp', 'API2PSSale', '2', NULL, 0, '1', '', '/Upload/CardTopUp' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 111);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 121, 'SALE', 'TCNMFleObj', 'API2PSSale', '2', NULL, 0, '1', '', '/Upload/FileAttach' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 121);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 122, 'SALE', 'TPSTWhTax', 'API2PSSale', '2', NULL, 0, '1', '', '/Upload/WhTax' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 122);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 133, 'SALE', 'TARTSpHD', 'API2PSSale', '2', NULL, 0, '1', '', '/Upload/RcvPayment' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 133);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 4, 'MASTER', 'TCNMVatRate', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/VatRate?pdDate={pdDate}&ptBchCode={ptBchCode}&ptAgnCode={ptAgnCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 4);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 46, 'MASTER', 'TCNMPdtColor', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/PdtColor?pdDate={pdDate}&ptBchCode={ptBchCode}&ptAgnCode={ptAgnCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 46);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 47, 'MASTER', 'TCNMPdtSize', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/PdtSize?pdDate={pdDate}&ptBchCode={ptBchCode}&ptAgnCode={ptAgnCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 47);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 107, 'MASTER', 'TCNMLimitRole', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/LimitRole?pdDate={pdDate}&ptBchCode={ptBchCode}&ptAgnCode={ptAgnCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 107);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 108, 'MASTER', 'TCNSLimitHD', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/SysLimit?pdDate={pdDate}&ptBchCode={ptBchCode}&ptAgnCode={ptAgnCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 108);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 27, 'MASTER', 'TCNMPos', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/Pos?pdDate={pdDate}&ptBchCode={ptBchCode}&ptAgnCode={ptAgnCode}&ptPosCode={ptPosCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 27);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 113, 'MASTER', 'TCNMAgency', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/Agency?pdDate={pdDate}&ptBchCode={ptBchCode}&ptAgnCode={ptAgnCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 113);
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 103, 'MASTER', 'TFNTCouponHD', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/Coupon?pdDate={pdDate}&ptBchCode={ptBchCode}&ptAgnCode={ptAgnCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 103);

INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 1, 1, 'Company', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 1 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 1, 2, 'Company', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 1 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 8, 1, 'Province', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 8 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 8, 2, 'Province', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 8 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 9, 1, 'District', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 9 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 9, 2, 'District', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 9 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 10, 1, 'Sub-district', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 10 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 10, 2, 'Sub-district', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 10 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 11, 1, 'User', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 11 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 11, 2, 'User', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 11 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 12, 1, 'Role rights', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 12 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 12, 2, 'Role rights', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 12 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 16, 1, 'Reason', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 16 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 16, 2, 'Reason', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 16 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 17, 1, 'Pay type', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 17 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 17, 2, 'Pay type', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 17 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 22, 1, 'Currency rate', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 22 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 22, 2, 'Currency rate', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 22 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 29, 1, 'Function', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 29 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 29, 2, 'Function', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 29 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 31, 1, 'Customer', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 31 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 31, 2, 'Customer', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 31 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 38, 1, 'Product unit', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 38 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 38, 2, 'Product unit', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 38 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 109, 1, 'URL object', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 109 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 109, 2, 'URL object', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 109 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 2, 1, 'Branch', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 2 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 2, 2, 'Branch', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 2 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 25, 1, 'Card type', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 25 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 25, 2, 'Card type', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 25 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 35, 1, 'Customer address', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 35 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 35, 2, 'Customer address', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 35 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 37, 1, 'Product', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 37 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 37, 2, 'Product', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 37 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 72, 1, 'Sync task list', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 72 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 72, 2, 'Sync task list', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 72 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 73, 1, 'Product price', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 73 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 73, 2, 'Product price', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 73 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 80, 1, 'Sale', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 80 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 80, 2, 'Sale', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 80 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 81, 1, 'Shift', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 81 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 81, 2, 'Shift', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 81 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 82, 1, 'Void', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 82 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 82, 2, 'Void', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 82 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 90, 1, 'Tax invoice', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 90 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 90, 2, 'Tax invoice', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 90 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 111, 1, 'Card top-up', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 111 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 111, 2, 'Card top-up', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 111 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 121, 1, 'File attachment', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 121 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 121, 2, 'File attachment', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 121 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 122, 1, 'Withholding tax', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 122 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 122, 2, 'Withholding tax', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 122 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 133, 1, 'Receive payment', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 133 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 133, 2, 'Receive payment', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 133 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 4, 1, 'VAT rate', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 4 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 4, 2, 'VAT rate', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 4 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 46, 1, 'Product colour', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 46 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 46, 2, 'Product colour', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 46 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 47, 1, 'Product size', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 47 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 47, 2, 'Product size', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 47 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 107, 1, 'Limits of the roles', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 107 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 107, 2, 'Limits of the roles', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 107 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 108, 1, 'Limits', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 108 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 108, 2, 'Limits', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 108 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 27, 1, 'POS', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 27 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 27, 2, 'POS', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 27 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 113, 1, 'Agency', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 113 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 113, 2, 'Agency', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 113 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 103, 1, 'Coupon', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 103 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 103, 2, 'Coupon', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 103 AND FNLngID = 2);

INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 1 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 1);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 8 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 8);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 9 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 9);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 10 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 10);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 11 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 11);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 12 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 12);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 16 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 16);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 17 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 17);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 22 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 22);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 29 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 29);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 31 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 31);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 38 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 38);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 109 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 109);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 2 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 2);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 25 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 25);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 35 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 35);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 37 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 37);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 72 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 72);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 73 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 73);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 80 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 80);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 81 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 81);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 82 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 82);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 90 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 90);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 111 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 111);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 121 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 121);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 122 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 122);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 133 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 133);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 4 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 4);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 46 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 46);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 47 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 47);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 107 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 107);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 108 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 108);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 27 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 27);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 113 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 113);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 103 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 103);

-- Notices of download / upload results (cMsgRemind): FNMsgType 1 = success, 6 = failure
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNTMsgRemind')
CREATE TABLE [dbo].[TCNTMsgRemind] (
    [FNMsgSeq] int NOT NULL,
    [FNMsgType] int NULL,
    [FTMsgGroup] varchar(50) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL
);

-- Notice texts: FNLngID 1 Thai, 2 English
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNTMsgRemind_L')
CREATE TABLE [dbo].[TCNTMsgRemind_L] (
    [FNMsgSeq] int NOT NULL,
    [FNLngID] int NOT NULL,
    [FTMsgName] nvarchar(500) NULL
);

-- Configuration downloaded from the back office (cConfig: FTSysCode names a global of cVB)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TSysConfig')
CREATE TABLE [dbo].[TSysConfig] (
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
    CONSTRAINT [PK_TSysConfig] PRIMARY KEY ([FTSysCode], [FTSysSeq])
);

-- Configuration names by language
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TSysConfig_L')
CREATE TABLE [dbo].[TSysConfig_L] (
    [FTSysCode] varchar(30) NOT NULL,
    [FTSysApp] varchar(30) NULL,
    [FTSysKey] varchar(30) NULL,
    [FTSysSeq] varchar(5) NOT NULL,
    [FNLngID] int NOT NULL,
    [FTSysName] nvarchar(200) NULL,
    [FTSysDesc] nvarchar(255) NULL,
    [FTSysRmk] nvarchar(255) NULL,
    CONSTRAINT [PK_TSysConfig_L] PRIMARY KEY ([FTSysCode], [FTSysSeq], [FNLngID])
);

-- Branches (task 2, C_DWNbBranch)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMBranch')
CREATE TABLE [dbo].[TCNMBranch] (
    [FTBchCode] varchar(5) NOT NULL,
    [FTBchType] varchar(1) NULL,
    [FTBchPriority] varchar(1) NULL,
    [FTBchRefID] varchar(30) NULL,
    [FTBchRegNo] varchar(30) NULL,
    [FTBchStaActive] varchar(1) NULL,
    [FTBchStaHQ] varchar(1) NULL,
    [FDBchStart] datetime NULL,
    [FDBchStop] datetime NULL,
    [FDBchSaleStart] datetime NULL,
    [FDBchSaleStop] datetime NULL,
    [FTBchUriSrvMQ] varchar(255) NULL,
    [FTBchUriSrvSG] varchar(255) NULL,
    [FTPplCode] varchar(20) NULL,
    [FTWahCode] varchar(5) NULL,
    [FNBchDefLang] int NULL,
    [FTAgnCode] varchar(10) NULL,
    [FTMerCode] varchar(10) NULL,
    [FTCtyCode] varchar(5) NULL,
    [FTSmgCode] varchar(5) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    CONSTRAINT [PK_TCNMBranch] PRIMARY KEY ([FTBchCode])
);

-- Branch names by language
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMBranch_L')
CREATE TABLE [dbo].[TCNMBranch_L] (
    [FTBchCode] varchar(5) NOT NULL,
    [FNLngID] int NOT NULL,
    [FTBchName] nvarchar(200) NULL,
    [FTBchRmk] nvarchar(200) NULL,
    CONSTRAINT [PK_TCNMBranch_L] PRIMARY KEY ([FTBchCode], [FNLngID])
);

-- Addresses by language (branch addresses: FTAddGrpType 4, FTAddRefCode = branch code);
-- FNAddSeqNo is the table's own number (the merges leave it out of their column lists)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMAddress_L')
CREATE TABLE [dbo].[TCNMAddress_L] (
    [FNAddSeqNo] int IDENTITY(1,1) NOT NULL,
    [FNLngID] int NOT NULL,
    [FTAddGrpType] varchar(1) NOT NULL,
    [FTAddRefCode] varchar(20) NOT NULL,
    [FTAddRefNo] varchar(20) NULL,
    [FTAddName] nvarchar(200) NULL,
    [FTAddTaxNo] varchar(20) NULL,
    [FTAddRmk] nvarchar(200) NULL,
    [FTAddCountry] nvarchar(100) NULL,
    [FTAddVersion] varchar(1) NULL,
    [FTAddV1No] nvarchar(30) NULL,
    [FTAddV1Soi] nvarchar(100) NULL,
    [FTAddV1Village] nvarchar(100) NULL,
    [FTAddV1Road] nvarchar(100) NULL,
    [FTAddV1SubDist] varchar(30) NULL,
    [FTAddV1DstCode] varchar(30) NULL,
    [FTAddV1PvnCode] varchar(30) NULL,
    [FTAddV1PostCode] varchar(10) NULL,
    [FTAddV2Desc1] nvarchar(255) NULL,
    [FTAddV2Desc2] nvarchar(255) NULL,
    [FTAddWebsite] varchar(255) NULL,
    [FTAddLongitude] varchar(50) NULL,
    [FTAddLatitude] varchar(50) NULL,
    [FTAddTel] varchar(50) NULL,
    [FTAddFax] varchar(50) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    CONSTRAINT [PK_TCNMAddress_L] PRIMARY KEY ([FNAddSeqNo])
);

-- Branch settings of the RC service (C_DWNbBranch, raTCNMBchAotConfig)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMBchAotConfig')
CREATE TABLE [dbo].[TCNMBchAotConfig] (
    [FTBchCode] varchar(5) NOT NULL,
    [FTBchRCShopCode] varchar(50) NULL,
    [FTBchRCCompanyCode] varchar(50) NULL,
    [FTBchRCRcServerUrl] varchar(255) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    [FTAgnCode] varchar(10) NOT NULL
);

-- Images of master records (branch, company, ad messages, slip messages ...); FNImgID is the
-- table's own number (the merges leave it out of their column lists). Defined here, before
-- 070_RcvPayment.sql, with all the columns the sync handlers write.
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMImgObj')
CREATE TABLE [dbo].[TCNMImgObj] (
    [FNImgID] int IDENTITY(1,1) NOT NULL,
    [FTImgRefID] varchar(50) NOT NULL,
    [FNImgSeq] int NOT NULL,
    [FTImgTable] varchar(50) NOT NULL,
    [FTImgKey] varchar(50) NULL,
    [FTImgObj] varchar(500) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    CONSTRAINT [PK_TCNMImgObj] PRIMARY KEY ([FTImgRefID], [FTImgTable], [FNImgSeq])
);

-- Card types (task 25, C_DWNbCardType)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNMCardType')
CREATE TABLE [dbo].[TFNMCardType] (
    [FTCtyCode] varchar(5) NOT NULL,
    [FCCtyDeposit] numeric(18,4) NULL,
    [FCCtyTopupAuto] numeric(18,4) NULL,
    [FNCtyExpiredType] int NULL,
    [FNCtyExpirePeriod] int NULL,
    [FTCtyStaAlwRet] varchar(1) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    CONSTRAINT [PK_TFNMCardType] PRIMARY KEY ([FTCtyCode])
);

-- Card type names by language
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNMCardType_L')
CREATE TABLE [dbo].[TFNMCardType_L] (
    [FTCtyCode] varchar(5) NOT NULL,
    [FNLngID] int NOT NULL,
    [FTCtyName] nvarchar(100) NULL,
    [FTCtyRmk] nvarchar(200) NULL,
    CONSTRAINT [PK_TFNMCardType_L] PRIMARY KEY ([FTCtyCode], [FNLngID])
);

-- Products sold only at some branches (task 37, C_DWNbProduct, raTCNMPdtSpcBch)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMPdtSpcBch')
CREATE TABLE [dbo].[TCNMPdtSpcBch] (
    [FTPdtCode] varchar(20) NOT NULL,
    [FTAgnCode] varchar(10) NULL,
    [FTBchCode] varchar(5) NULL,
    [FTMerCode] varchar(10) NULL,
    [FTMgpCode] varchar(10) NULL,
    [FTShpCode] varchar(10) NULL,
    [FCPdtMin] numeric(18,4) NULL,
    [FTPdtRmk] nvarchar(200) NULL,
    [FTPahDocNo] varchar(20) NULL
);

-- Products the back office took out of sale: a product download marks them inactive, a price
-- download makes them active again and removes them from here
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNTTmpPdtHisInactive')
CREATE TABLE [dbo].[TCNTTmpPdtHisInactive] (
    [FTPdtCode] varchar(20) NOT NULL
);

-- Page size of the product and price-adjustment downloads (cConfig sets cVB.nVB_PdtRow from it;
-- the back office's configuration download replaces it)
INSERT INTO [dbo].[TSysConfig] ([FTSysCode], [FTSysApp], [FTSysKey], [FTSysSeq], [FTSysStaDataType], [FTSysStaDefValue], [FTSysStaUsrValue], [FDCreateOn], [FTCreateBy])
SELECT 'nVB_PdtRow', 'PS', 'Download', '1', '1', '500', '', GETDATE(), 'Setup' WHERE NOT EXISTS (SELECT FTSysCode FROM [dbo].[TSysConfig] WHERE FTSysCode = 'nVB_PdtRow');

-- Product sets: the products of a set product (task 37, raPdtSet)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNTPdtSet')
CREATE TABLE [dbo].[TCNTPdtSet] (
    [FTPdtCode] varchar(20) NOT NULL,
    [FTPdtCodeSet] varchar(20) NOT NULL,
    [FTPunCode] varchar(5) NULL,
    [FCPstQty] numeric(18,4) NULL,
    [FCXsdFactor] numeric(18,4) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    CONSTRAINT [PK_TCNTPdtSet] PRIMARY KEY ([FTPdtCode], [FTPdtCodeSet])
);

-- Fashion data of a product (task 37, raPdtFhn)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFHMPdtFhn')
CREATE TABLE [dbo].[TFHMPdtFhn] (
    [FTPdtCode] varchar(20) NOT NULL,
    [FTDepCode] varchar(10) NULL,
    [FTClsCode] varchar(10) NULL,
    [FTSclCode] varchar(10) NULL,
    [FTPgpCode] varchar(10) NULL,
    [FTCmlCode] varchar(10) NULL,
    [FTFhnModNo] varchar(50) NULL,
    [FTFhnGender] varchar(1) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    CONSTRAINT [PK_TFHMPdtFhn] PRIMARY KEY ([FTPdtCode])
);

-- Colour / size variants of a fashion product (task 37, raPdtColorSize)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFHMPdtColorSize')
CREATE TABLE [dbo].[TFHMPdtColorSize] (
    [FTPdtCode] varchar(20) NOT NULL,
    [FTFhnRefCode] varchar(50) NOT NULL,
    [FNFhnSeq] bigint NULL,
    [FTSeaCode] varchar(10) NULL,
    [FTFabCode] varchar(10) NULL,
    [FTClrCode] varchar(10) NULL,
    [FTPszCode] varchar(10) NULL,
    [FCFhnCostStd] numeric(18,4) NULL,
    [FCFhnCostOth] numeric(18,4) NULL,
    [FDFhnStart] datetime NULL,
    [FTFhnStaActive] varchar(1) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    CONSTRAINT [PK_TFHMPdtColorSize] PRIMARY KEY ([FTPdtCode], [FTFhnRefCode])
);
