-- Products (wAddPdt, wNewPdt, wPdtImage, uPdtImg, wChooseItemFhn): the product master of the
-- branch, the products added at this POS waiting to be sent (TMPM*), and the fashion variants of
-- the sale items. Columns of the TCNM* tables follow the staging models (Models/DatabaseTmp), since
-- wNewPdt copies them with SELECT TOP 0 * INTO and fills the copies by bulk copy of those models.

-- Products of the branch (master sync, /Product/SeachPdt)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMPdt')
CREATE TABLE [dbo].[TCNMPdt] (
    [FCPdtCostDef] numeric(18,4) NULL,
    [FCPdtCostOth] numeric(18,4) NULL,
    [FCPdtCostStd] numeric(18,4) NULL,
    [FCPdtMax] numeric(18,4) NULL,
    [FCPdtMin] numeric(18,4) NULL,
    [FCPdtPointTime] numeric(18,4) NULL,
    [FCPdtQtyOrdBuy] numeric(18,4) NULL,
    [FDCreateOn] datetime NULL,
    [FDLastUpdOn] datetime NULL,
    [FDPdtSaleStart] datetime NULL,
    [FDPdtSaleStop] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    [FTEvhCode] varchar(20) NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FTPbnCode] varchar(20) NULL,
    [FTPdtCode] varchar(20) NOT NULL,
    [FTPdtCtrlRole] varchar(20) NULL,
    [FTPdtForSystem] varchar(20) NULL,
    [FTPdtGrpControl] varchar(20) NULL,
    [FTPdtPoint] varchar(20) NULL,
    [FTPdtSaleType] varchar(20) NULL,
    [FTPdtSetOrSN] varchar(20) NULL,
    [FTPdtStaActive] varchar(20) NULL,
    [FTPdtStaAlwDis] varchar(20) NULL,
    [FTPdtStaAlwReCalOpt] varchar(20) NULL,
    [FTPdtStaAlwReturn] varchar(20) NULL,
    [FTPdtStaCsm] varchar(20) NULL,
    [FTPdtStaSetPri] varchar(20) NULL,
    [FTPdtStaSetShwDT] varchar(20) NULL,
    [FTPdtStaVat] varchar(20) NULL,
    [FTPdtStaVatBuy] varchar(20) NULL,
    [FTPdtStkControl] varchar(20) NULL,
    [FTPdtType] varchar(20) NULL,
    [FTPgpChain] varchar(50) NULL,
    [FTPmoCode] varchar(20) NULL,
    [FTPtyCode] varchar(20) NULL,
    [FTTcgCode] varchar(20) NULL,
    [FTVatCode] varchar(20) NULL,
    CONSTRAINT [PK_TCNMPdt] PRIMARY KEY ([FTPdtCode])
);

-- Product names by language
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMPdt_L')
CREATE TABLE [dbo].[TCNMPdt_L] (
    [FNLngID] int NOT NULL,
    [FTPdtCode] varchar(20) NOT NULL,
    [FTPdtName] nvarchar(200) NULL,
    [FTPdtNameABB] nvarchar(200) NULL,
    [FTPdtNameOth] nvarchar(200) NULL,
    [FTPdtRmk] nvarchar(200) NULL,
    CONSTRAINT [PK_TCNMPdt_L] PRIMARY KEY ([FTPdtCode], [FNLngID])
);

-- Barcodes of the products, one unit each
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMPdtBar')
CREATE TABLE [dbo].[TCNMPdtBar] (
    [FDCreateOn] datetime NULL,
    [FDLastUpdOn] datetime NULL,
    [FNBarRefSeq] int NULL,
    [FNPldSeq] int NULL,
    [FTBarCode] varchar(50) NOT NULL,
    [FTBarStaAlwSale] varchar(20) NULL,
    [FTBarStaByGen] varchar(20) NULL,
    [FTBarStaUse] varchar(20) NULL,
    [FTCreateBy] varchar(20) NULL,
    [FTFhnRefCode] varchar(50) NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FTPdtCode] varchar(20) NOT NULL,
    [FTPlcCode] varchar(20) NULL,
    [FTPunCode] varchar(20) NULL,
    CONSTRAINT [PK_TCNMPdtBar] PRIMARY KEY ([FTPdtCode], [FTBarCode])
);

-- Units of the products: factor, prices
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMPdtPackSize')
CREATE TABLE [dbo].[TCNMPdtPackSize] (
    [FCPdtPriceNET] numeric(18,4) NULL,
    [FCPdtPriceRET] numeric(18,4) NULL,
    [FCPdtPriceWHS] numeric(18,4) NULL,
    [FCPdtUnitFact] numeric(18,4) NULL,
    [FCPdtWeight] numeric(18,4) NULL,
    [FDCreateOn] datetime NULL,
    [FDLastUpdOn] datetime NULL,
    [FTClrCode] varchar(20) NULL,
    [FTCreateBy] varchar(20) NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FTPdtCode] varchar(20) NOT NULL,
    [FTPdtGrade] varchar(20) NULL,
    [FTPdtPkgDim] varchar(20) NULL,
    [FTPdtStaAlwBuy] varchar(20) NULL,
    [FTPdtStaAlwPick] varchar(20) NULL,
    [FTPdtStaAlwPoHQ] varchar(20) NULL,
    [FTPdtStaAlwRet] varchar(20) NULL,
    [FTPdtStaAlwSale] varchar(20) NULL,
    [FTPdtUnitDim] varchar(20) NULL,
    [FTPszCode] varchar(20) NULL,
    [FTPunCode] varchar(20) NOT NULL,
    CONSTRAINT [PK_TCNMPdtPackSize] PRIMARY KEY ([FTPdtCode], [FTPunCode])
);

-- Average cost of the products
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMPdtCostAvg')
CREATE TABLE [dbo].[TCNMPdtCostAvg] (
    [FCPdtCostAmt] numeric(18,4) NULL,
    [FCPdtCostEx] numeric(18,4) NULL,
    [FCPdtCostIn] numeric(18,4) NULL,
    [FCPdtCostLast] numeric(18,4) NULL,
    [FCPdtCostStd] numeric(18,4) NULL,
    [FCPdtQtyBal] numeric(18,4) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTAgnCode] varchar(20) NULL,
    [FTPdtCode] varchar(20) NULL
);

-- Price documents of the products (retail price FCPgdPriceRet, type 1)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNTPdtPrice4PDT')
CREATE TABLE [dbo].[TCNTPdtPrice4PDT] (
    [FCPgdPriceRet] numeric(18,4) NULL,
    [FDCreateOn] datetime NULL,
    [FDLastUpdOn] datetime NULL,
    [FDPghDStart] datetime NULL,
    [FDPghDStop] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FTPdtCode] varchar(20) NULL,
    [FTPghDocNo] varchar(50) NULL,
    [FTPghDocType] varchar(20) NULL,
    [FTPghStaAdj] varchar(20) NULL,
    [FTPghTStart] varchar(20) NULL,
    [FTPghTStop] varchar(20) NULL,
    [FTPplCode] varchar(20) NULL,
    [FTPunCode] varchar(20) NULL
);

-- Units
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMPdtUnit')
CREATE TABLE [dbo].[TCNMPdtUnit] (
    [FTPunCode] varchar(20) NOT NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    CONSTRAINT [PK_TCNMPdtUnit] PRIMARY KEY ([FTPunCode])
);

-- Unit names by language
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMPdtUnit_L')
CREATE TABLE [dbo].[TCNMPdtUnit_L] (
    [FNLngID] int NOT NULL,
    [FTPunCode] varchar(20) NOT NULL,
    [FTPunName] nvarchar(200) NULL,
    CONSTRAINT [PK_TCNMPdtUnit_L] PRIMARY KEY ([FTPunCode], [FNLngID])
);

-- Touch groups (product groups of the sale screen) by language
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMPdtTouchGrp_L')
CREATE TABLE [dbo].[TCNMPdtTouchGrp_L] (
    [FNLngID] int NOT NULL,
    [FTTcgCode] varchar(20) NOT NULL,
    [FTTcgName] nvarchar(200) NULL,
    [FTTcgRmk] nvarchar(200) NULL,
    CONSTRAINT [PK_TCNMPdtTouchGrp_L] PRIMARY KEY ([FTTcgCode], [FNLngID])
);

-- Product images: a file path, or a colour "#RRGGBB" with ";code" of the image code
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMImgPdt')
CREATE TABLE [dbo].[TCNMImgPdt] (
    [FDCreateOn] datetime NULL,
    [FDLastUpdOn] datetime NULL,
    [FNImgID] int NULL,
    [FNImgSeq] int NULL,
    [FTCreateBy] varchar(20) NULL,
    [FTImgKey] varchar(50) NULL,
    [FTImgObj] nvarchar(max) NULL,
    [FTImgRefID] varchar(50) NULL,
    [FTImgTable] varchar(50) NULL,
    [FTLastUpdBy] varchar(20) NULL
);

-- Product group names by language (uPdtImg)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMPdtGrp_L')
CREATE TABLE [dbo].[TCNMPdtGrp_L] (
    [FTPgpChain] varchar(50) NOT NULL,
    [FNLngID] int NOT NULL,
    [FTPgpName] nvarchar(100) NULL,
    CONSTRAINT [PK_TCNMPdtGrp_L] PRIMARY KEY ([FTPgpChain], [FNLngID])
);

-- Sale prices of the products at this POS (type 1 = retail, no price list)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTPdtPrice')
CREATE TABLE [dbo].[TPSTPdtPrice] (
    [FTPdtCode] varchar(20) NULL,
    [FTPunCode] varchar(20) NULL,
    [FTPplCode] varchar(20) NULL,
    [FTPriType] varchar(1) NULL,
    [FCPdtPrice] numeric(18,4) NULL,
    [FDLastUpdOn] datetime NULL
);

-- Branch of each user
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNTUsrGroup')
CREATE TABLE [dbo].[TCNTUsrGroup] (
    [FTUsrCode] varchar(20) NULL,
    [FTBchCode] varchar(20) NULL,
    [FTShpCode] varchar(20) NULL
);

-- Products added at this POS, waiting to be sent to the back office (FNPdtID: their id here)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TMPMPdt')
CREATE TABLE [dbo].[TMPMPdt] (
    [FTTcgCode] varchar(20) NULL,
    [FNPdtID] bigint IDENTITY(1,1) NOT NULL,
    [FTPdtCode] varchar(20) NULL,
    [FTPdtStkControl] varchar(20) NULL,
    [FTPdtGrpControl] varchar(20) NULL,
    [FTPdtForSystem] varchar(20) NULL,
    [FCPdtQtyOrdBuy] numeric(18,4) NULL,
    [FCPdtCostDef] numeric(18,4) NULL,
    [FCPdtCostOth] numeric(18,4) NULL,
    [FCPdtCostStd] numeric(18,4) NULL,
    [FCPdtMin] numeric(18,4) NULL,
    [FCPdtMax] numeric(18,4) NULL,
    [FTPdtPoint] varchar(20) NULL,
    [FCPdtPointTime] numeric(18,4) NULL,
    [FTPdtType] varchar(20) NULL,
    [FTPdtSaleType] varchar(20) NULL,
    [FTPdtSetOrSN] varchar(20) NULL,
    [FTPdtStaSetPri] varchar(20) NULL,
    [FTPdtStaSetShwDT] varchar(20) NULL,
    [FTPdtStaAlwDis] varchar(20) NULL,
    [FTPdtStaAlwReturn] varchar(20) NULL,
    [FTPdtStaVatBuy] varchar(20) NULL,
    [FTPdtStaVat] varchar(20) NULL,
    [FTPdtStaActive] varchar(20) NULL,
    [FTPdtStaAlwReCalOpt] varchar(20) NULL,
    [FTPdtStaCsm] varchar(20) NULL,
    [FTPgpChain] varchar(50) NULL,
    [FTPtyCode] varchar(20) NULL,
    [FTPbnCode] varchar(20) NULL,
    [FTPmoCode] varchar(20) NULL,
    [FTVatCode] varchar(20) NULL,
    [FTEvhCode] varchar(20) NULL,
    [FDPdtSaleStart] datetime NULL,
    [FDPdtSaleStop] datetime NULL,
    [FTPdtStaSetPrcStk] varchar(20) NULL,
    [FTPdtCtrlRole] varchar(20) NULL,
    [FTPdtStaUpd] varchar(20) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    CONSTRAINT [PK_TMPMPdt] PRIMARY KEY ([FNPdtID])
);

-- Names of the products waiting to be sent
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TMPMPdt_L')
CREATE TABLE [dbo].[TMPMPdt_L] (
    [FTPdtCode] varchar(20) NULL,
    [FNPdtID] bigint NULL,
    [FNLngID] int NULL,
    [FTPdtName] nvarchar(200) NULL,
    [FTPdtNameOth] nvarchar(200) NULL,
    [FTPdtNameABB] nvarchar(200) NULL,
    [FTPdtRmk] nvarchar(200) NULL
);

-- Barcodes of the products waiting to be sent (FTBarStaUpd 1 new, 2 already in the master)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TMPMPdtBar')
CREATE TABLE [dbo].[TMPMPdtBar] (
    [FTPdtCode] varchar(20) NULL,
    [FTBarCode] varchar(50) NULL,
    [FNPdtID] bigint NULL,
    [FTPunCode] varchar(20) NULL,
    [FTBarStaUse] varchar(20) NULL,
    [FTBarStaAlwSale] varchar(20) NULL,
    [FTBarStaByGen] varchar(20) NULL,
    [FTBarStaUpd] varchar(20) NULL,
    [FTPlcCode] varchar(20) NULL,
    [FNPldSeq] bigint NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL
);

-- Units and prices of the products waiting to be sent (FTPszStaUpd 1 from the popup, 2 copied from the master; FCPdtWeight holds the cost price)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TMPMPdtPackSize')
CREATE TABLE [dbo].[TMPMPdtPackSize] (
    [FNPdtID] bigint NULL,
    [FTPdtCode] varchar(20) NULL,
    [FTPunCode] varchar(20) NULL,
    [FCPdtUnitFact] numeric(18,4) NULL,
    [FCPdtPriceRET] numeric(18,4) NULL,
    [FCPdtPriceWHS] numeric(18,4) NULL,
    [FCPdtPriceNET] numeric(18,4) NULL,
    [FTPdtGrade] varchar(20) NULL,
    [FCPdtWeight] numeric(18,4) NULL,
    [FTClrCode] varchar(20) NULL,
    [FTPszCode] varchar(20) NULL,
    [FTPdtUnitDim] varchar(20) NULL,
    [FTPdtPkgDim] varchar(20) NULL,
    [FTPdtStaAlwPick] varchar(20) NULL,
    [FTPdtStaAlwPoHQ] varchar(20) NULL,
    [FTPdtStaAlwBuy] varchar(20) NULL,
    [FTPdtStaAlwSale] varchar(20) NULL,
    [FTPszStaUpd] varchar(20) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL
);

-- Last cost of the products waiting to be sent
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TMPMPdtCostAvg')
CREATE TABLE [dbo].[TMPMPdtCostAvg] (
    [FNPdtID] bigint NULL,
    [FTPdtCode] varchar(20) NULL,
    [FCPdtCostEx] numeric(18,4) NULL,
    [FCPdtCostIn] numeric(18,4) NULL,
    [FCPdtQtyBal] numeric(18,4) NULL,
    [FCPdtCostAmt] numeric(18,4) NULL,
    [FCPdtCostLast] numeric(18,4) NULL,
    [FDLastUpdOn] datetime NULL
);

-- Image of the products waiting to be sent (FTImgRefID = FNPdtID of TMPMPdt, kept as a number since
-- wNewPdt joins it with FNPdtID)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TMPMImgPdt')
CREATE TABLE [dbo].[TMPMImgPdt] (
    [FNImgID] bigint IDENTITY(1,1) NOT NULL,
    [FTImgRefID] bigint NULL,
    [FNImgSeq] int NULL,
    [FTImgTable] varchar(50) NULL,
    [FTImgKey] varchar(50) NULL,
    [FTImgObj] nvarchar(max) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    CONSTRAINT [PK_TMPMImgPdt] PRIMARY KEY ([FNImgID])
);

-- Fashion variants (season, fabric, colour, size) of the items of the sales; the bill of each POS keeps its own copy (cSale.tC_TblSalDTFhn)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTSalDTFhn')
CREATE TABLE [dbo].[TPSTSalDTFhn] (
    [FTBchCode] varchar(20) NULL,
    [FTXshDocNo] varchar(30) NULL,
    [FNXsdSeqNo] int NULL,
    [FNXsfSeqNo] int NULL,
    [FTPdtCode] varchar(20) NULL,
    [FTFhnRefCode] varchar(50) NULL,
    [FTSeaName] nvarchar(100) NULL,
    [FTFabName] nvarchar(100) NULL,
    [FTClrName] nvarchar(100) NULL,
    [FTPszName] nvarchar(100) NULL,
    [FCXsdQty] numeric(18,4) NULL,
    [FCXsdQtyLef] numeric(18,4) NULL
);
GO

-- Prices on sale at this POS (TPSTPdtPrice, which wAddPdt and wNewPdt read) made again from the
-- downloaded price documents (TCNTPdtPrice4PDT; cPdtPmt.C_PRCxPdtPrice after a price download and
-- after products are sent): per product, unit, price list and price type (FTPghDocType), the
-- price of the latest document in force today. @FNResult 0, -1 on error.
CREATE OR ALTER PROCEDURE [dbo].[STP_PRCxPreparePdtPrice]
    @ptBchCode varchar(5),
    @FNResult int OUTPUT
AS
BEGIN
    SET NOCOUNT ON;
    BEGIN TRY
        BEGIN TRANSACTION;
        DELETE FROM TPSTPdtPrice;
        INSERT INTO TPSTPdtPrice (FTPdtCode, FTPunCode, FTPplCode, FTPriType, FCPdtPrice, FDLastUpdOn)
        SELECT PRI.FTPdtCode, PRI.FTPunCode, PRI.FTPplCode, PRI.FTPghDocType, PRI.FCPgdPriceRet, GETDATE()
        FROM (SELECT FTPdtCode, FTPunCode, ISNULL(FTPplCode, '') AS FTPplCode, FTPghDocType, FCPgdPriceRet,
                     ROW_NUMBER() OVER (PARTITION BY FTPdtCode, FTPunCode, ISNULL(FTPplCode, ''), FTPghDocType
                                        ORDER BY FDPghDStart DESC, FTPghDocNo DESC) AS FNRowNo
              FROM TCNTPdtPrice4PDT
              WHERE CONVERT(date, FDPghDStart) <= CONVERT(date, GETDATE())
                AND CONVERT(date, ISNULL(FDPghDStop, GETDATE())) >= CONVERT(date, GETDATE())) PRI
        WHERE PRI.FNRowNo = 1;
        COMMIT TRANSACTION;
        SET @FNResult = 0;
    END TRY
    BEGIN CATCH
        IF @@TRANCOUNT > 0 ROLLBACK TRANSACTION;
        SET @FNResult = -1;
    END CATCH
END
