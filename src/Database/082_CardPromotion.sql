-- Card top-up promotions (task 110, cSyncData.C_DWNboDownloadCardPromotion): TFNTCrdPmtHD / _L,
-- HDBch, DT (card types), CD (pay / get steps), filled from staging tables cloned from these
-- (SELECT *), each with the columns of its staging model (cmlTFNTCrdPmt*Tmp). After the download
-- STP_PRCxPreparePmtCard (cCard.C_PRCxPreparePromot) prepares the promotions of the branch in
-- TFNTCrdPmtColTmp (080_TopUp.sql), which cCard.C_PRCcPromotion reads.

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNTCrdPmtHD')
CREATE TABLE [dbo].[TFNTCrdPmtHD] (
    [FTBchCode] varchar(5) NOT NULL,
    [FTPmhDocNo] varchar(20) NOT NULL,
    [FDPmhDocDate] datetime NULL,
    [FTPmhDocType] varchar(1) NULL,
    [FTPmhCalType] varchar(1) NULL,
    [FDPmhDStart] datetime NULL,
    [FDPmhDStop] datetime NULL,
    [FTPmhTStart] varchar(8) NULL,
    [FTPmhTStop] varchar(8) NULL,
    [FTPmhStaClosed] varchar(1) NULL,
    [FTPmhStaDoc] varchar(1) NULL,
    [FTPmhStaApv] varchar(1) NULL,
    [FTPmhStaPrcDoc] varchar(1) NULL,
    [FTPmhRefAccCode] varchar(20) NULL,
    [FNPmhStaDocAct] int NULL,
    [FTPmhStaAlwRetMnyPay] varchar(1) NULL,
    [FTPmhStaAlwRetMnyGet] varchar(1) NULL,
    [FTUsrCode] varchar(20) NULL,
    [FTPmhUsrApv] varchar(20) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    CONSTRAINT [PK_TFNTCrdPmtHD] PRIMARY KEY ([FTBchCode], [FTPmhDocNo])
);

-- Card types of a promotion
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNTCrdPmtDT')
CREATE TABLE [dbo].[TFNTCrdPmtDT] (
    [FTBchCode] varchar(5) NOT NULL,
    [FTPmhDocNo] varchar(20) NOT NULL,
    [FNPmdSeq] bigint NOT NULL,
    [FTCtyCode] varchar(5) NULL,
    [FTPmdStaType] varchar(1) NULL,
    CONSTRAINT [PK_TFNTCrdPmtDT] PRIMARY KEY ([FTBchCode], [FTPmhDocNo], [FNPmdSeq])
);

-- Pay / get steps of a promotion (FCPmcAmtGet per whole FCPmcAmtPay), FTPmcRefIn the coupon given
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNTCrdPmtCD')
CREATE TABLE [dbo].[TFNTCrdPmtCD] (
    [FTBchCode] varchar(5) NOT NULL,
    [FTPmhDocNo] varchar(20) NOT NULL,
    [FNPmcSeq] bigint NOT NULL,
    [FTPmcRefIn] varchar(20) NULL,
    [FTPmcRefEx] varchar(20) NULL,
    [FCPmcAmtPay] decimal(18, 4) NULL,
    [FCPmcAmtGet] decimal(18, 4) NULL,
    CONSTRAINT [PK_TFNTCrdPmtCD] PRIMARY KEY ([FTBchCode], [FTPmhDocNo], [FNPmcSeq])
);

-- Agencies / branches / merchants / shops a promotion is for
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNTCrdPmtHDBch')
CREATE TABLE [dbo].[TFNTCrdPmtHDBch] (
    [FTBchCode] varchar(5) NOT NULL,
    [FTPmhDocNo] varchar(20) NOT NULL,
    [FTPmhAgnTo] varchar(10) NULL,
    [FTPmhBchTo] varchar(5) NOT NULL,
    [FTPmhMerTo] varchar(10) NOT NULL,
    [FTPmhShpTo] varchar(5) NOT NULL,
    [FTPmhStaType] varchar(1) NULL,
    CONSTRAINT [PK_TFNTCrdPmtHDBch] PRIMARY KEY ([FTBchCode], [FTPmhDocNo], [FTPmhBchTo], [FTPmhMerTo], [FTPmhShpTo])
);

-- Task 110 in the task list a POS starts with (020_Sync.sql)
INSERT INTO [dbo].[TSysSyncData] ([FNSynSeqNo], [FTSynGroup], [FTSynTable], [FTSynTable_L], [FTSynType], [FDSynLast], [FNSynSchedule], [FTSynStaUse], [FTSynUriDwn], [FTSynUriUld])
SELECT 110, 'MASTER', 'TFNTCrdPmtHD', 'API2PSMaster', '1', NULL, 0, '1', '/Master/Download/CardPromotion?pdDate={pdDate}&ptBchCode={ptBchCode}&ptAgnCode={ptAgnCode}', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData] WHERE FNSynSeqNo = 110);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 110, 1, 'Card promotion', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 110 AND FNLngID = 1);
INSERT INTO [dbo].[TSysSyncData_L] ([FNSynSeqNo], [FNLngID], [FTSynName], [FTSynRmk])
SELECT 110, 2, 'Card promotion', '' WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncData_L] WHERE FNSynSeqNo = 110 AND FNLngID = 2);
INSERT INTO [dbo].[TSysSyncModule] ([FTAppCode], [FNSynSeqNo])
SELECT 'PS', 110 WHERE NOT EXISTS (SELECT FNSynSeqNo FROM [dbo].[TSysSyncModule] WHERE FTAppCode = 'PS' AND FNSynSeqNo = 110);

-- The names (TFNTCrdPmtHD_L, 080_TopUp.sql) come per branch as well
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTBchCode' AND object_id = OBJECT_ID('TFNTCrdPmtHD_L'))
ALTER TABLE [dbo].[TFNTCrdPmtHD_L] ADD [FTBchCode] varchar(5) NULL;
GO

-- The promotions for a branch (@ptBchCode): approved promotions with a HDBch row for the branch,
-- one row per card type, with their first pay / get step and their name (of the first language).
-- @FNResult 0, -1 on error.
CREATE OR ALTER PROCEDURE [dbo].[STP_PRCxPreparePmtCard]
    @ptBchCode varchar(5),
    @FNResult int OUTPUT
AS
BEGIN
    SET NOCOUNT ON;
    BEGIN TRY
        BEGIN TRANSACTION;
        DELETE FROM TFNTCrdPmtColTmp;
        INSERT INTO TFNTCrdPmtColTmp (FTBchCode, FTPmhDocNo, FDPmhDocDate, FTPmhDocType, FTPmhCalType, FDPmhDStart, FDPmhDStop,
            FTPmhTStart, FTPmhTStop, FTPmhStaAlwRetMnyPay, FTPmhStaAlwRetMnyGet, FTCtyCode, FTCtyStaType, FCPmcAmtPay, FCPmcAmtGet,
            FTPmhBchTo, FTPmhMerTo, FTPmhShpTo, FTPmhStaType, FTPmhName, FTPmcRefIn)
        SELECT HD.FTBchCode, HD.FTPmhDocNo, HD.FDPmhDocDate, HD.FTPmhDocType, HD.FTPmhCalType, HD.FDPmhDStart, HD.FDPmhDStop,
            HD.FTPmhTStart, HD.FTPmhTStop, HD.FTPmhStaAlwRetMnyPay, HD.FTPmhStaAlwRetMnyGet, DT.FTCtyCode, DT.FTPmdStaType, CD.FCPmcAmtPay, CD.FCPmcAmtGet,
            BCH.FTPmhBchTo, BCH.FTPmhMerTo, BCH.FTPmhShpTo, BCH.FTPmhStaType,
            (SELECT TOP 1 HDL.FTPmhName FROM TFNTCrdPmtHD_L HDL WHERE HDL.FTBchCode = HD.FTBchCode AND HDL.FTPmhDocNo = HD.FTPmhDocNo ORDER BY HDL.FNLngID), CD.FTPmcRefIn
        FROM TFNTCrdPmtHD HD
        INNER JOIN TFNTCrdPmtHDBch BCH ON BCH.FTBchCode = HD.FTBchCode AND BCH.FTPmhDocNo = HD.FTPmhDocNo AND BCH.FTPmhBchTo = @ptBchCode
        INNER JOIN TFNTCrdPmtDT DT ON DT.FTBchCode = HD.FTBchCode AND DT.FTPmhDocNo = HD.FTPmhDocNo
        INNER JOIN (SELECT FTBchCode, FTPmhDocNo, FTPmcRefIn, FCPmcAmtPay, FCPmcAmtGet,
                           ROW_NUMBER() OVER (PARTITION BY FTBchCode, FTPmhDocNo ORDER BY FNPmcSeq) AS FNRowNo
                    FROM TFNTCrdPmtCD) CD ON CD.FTBchCode = HD.FTBchCode AND CD.FTPmhDocNo = HD.FTPmhDocNo AND CD.FNRowNo = 1
        WHERE HD.FTPmhStaApv = '1';
        COMMIT TRANSACTION;
        SET @FNResult = 0;
    END TRY
    BEGIN CATCH
        IF @@TRANCOUNT > 0 ROLLBACK TRANSACTION;
        SET @FNResult = -1;
    END CATCH
END
