-- Coupon pay type (cCoupon, wRcvCoupon): the coupons of the POS (TPSTCouponHDTmp), their
-- types, the price groups and products they are limited to, and the uses booked on sales. Only
-- the columns cCoupon reads. The barcodes of a coupon (TFNTCouponDT) and its names (TFNTCouponHD_L):
-- 080_TopUp.sql.
-- The coupon download (task 103, cSyncData.C_DWNbCoupon) fills TFNTCouponHD / _L, HDBch, HDCstPri,
-- HDPdt, TFNTCouponDT, TFNMCouponType / _L from staging tables cloned from these (SELECT *): each
-- carries the columns of its staging model (cml*Tmp), those cCoupon reads besides (nullable).

-- Coupon documents downloaded (task 103)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNTCouponHD')
CREATE TABLE [dbo].[TFNTCouponHD] (
    [FTBchCode] varchar(5) NOT NULL,
    [FTCphDocNo] varchar(20) NOT NULL,
    [FDCphDocDate] datetime NULL,
    [FTCptCode] varchar(5) NULL,
    [FTCphDisType] varchar(1) NULL,
    [FCCphDisValue] decimal(18,4) NULL,
    [FTPplCode] varchar(5) NULL,
    [FDCphDateStart] datetime NULL,
    [FDCphDateStop] datetime NULL,
    [FTCphTimeStart] varchar(8) NULL,
    [FTCphTimeStop] varchar(8) NULL,
    [FTCphStaClosed] varchar(1) NULL,
    [FTCphStaDoc] varchar(1) NULL,
    [FTCphStaApv] varchar(1) NULL,
    [FTCphStaPrcDoc] varchar(1) NULL,
    [FTCphStaDelMQ] varchar(1) NULL,
    [FTCphStaOnTopPmt] varchar(1) NULL,
    [FTStaChkMember] varchar(1) NULL,
    [FNCphLimitUsePerBill] int NULL,
    [FCCphMinValue] decimal(18,4) NULL,
    [FTCphFmtPrefix] varchar(20) NULL,
    [FNCphFmtLen] int NULL,
    [FTCphRefInt] varchar(20) NULL,
    [FTCphRefAccCode] varchar(20) NULL,
    [FTUsrCode] varchar(20) NULL,
    [FTCphUsrApv] varchar(20) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    CONSTRAINT [PK_TFNTCouponHD] PRIMARY KEY ([FTBchCode], [FTCphDocNo])
);

-- Agencies / branches / merchants / shops a coupon is for
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNTCouponHDBch')
CREATE TABLE [dbo].[TFNTCouponHDBch] (
    [FTBchCode] varchar(5) NOT NULL,
    [FTCphDocNo] varchar(20) NOT NULL,
    [FTCphAgnTo] varchar(10) NULL,
    [FTCphBchTo] varchar(5) NOT NULL,
    [FTCphMerTo] varchar(10) NOT NULL,
    [FTCphShpTo] varchar(10) NOT NULL,
    [FTCphStaType] varchar(1) NULL,
    CONSTRAINT [PK_TFNTCouponHDBch] PRIMARY KEY ([FTBchCode], [FTCphDocNo], [FTCphBchTo], [FTCphMerTo], [FTCphShpTo])
);

-- Coupon headers of the POS (cCoupon.C_GEToCouponByDocNo)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSTCouponHDTmp')
CREATE TABLE [dbo].[TPSTCouponHDTmp] (
    [FTAgnCode] varchar(10) NOT NULL,
    [FTBchCode] varchar(5) NOT NULL,
    [FTCphDocNo] varchar(20) NOT NULL,
    [FTCptCode] varchar(5) NULL,
    [FTCphDisType] varchar(1) NULL,
    [FTPplCode] varchar(5) NULL,
    [FTCphStaOnTopPmt] varchar(1) NULL,
    [FTStaChkMember] varchar(1) NULL,
    [FNCphLimitUsePerBill] int NULL,
    [FCCphDisValue] decimal(18,4) NULL,
    [FCCphMinValue] decimal(18,4) NULL,
    [FTCphTimeStart] varchar(8) NULL,
    [FTCphTimeStop] varchar(8) NULL,
    [FTCphFmtPrefix] varchar(20) NULL,
    [FNCphFmtLen] int NULL,
    [FTCphRefInt] varchar(20) NULL,
    [FTCphStaClosed] varchar(1) NULL,
    CONSTRAINT [PK_TPSTCouponHDTmp] PRIMARY KEY ([FTAgnCode], [FTBchCode], [FTCphDocNo])
);

-- Coupon types: cash (1) or discount (2) coupon, checked at the POS or the wallet (the download
-- leaves FTAgnCode empty)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNMCouponType')
CREATE TABLE [dbo].[TFNMCouponType] (
    [FTAgnCode] varchar(10) NULL,
    [FTCptCode] varchar(5) NOT NULL,
    [FTCptType] varchar(1) NULL,
    [FTCptStaChk] varchar(1) NULL,
    [FTCptStaChkHQ] varchar(1) NULL,
    [FTCptStaUse] varchar(1) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    CONSTRAINT [PK_TFNMCouponType] PRIMARY KEY ([FTCptCode])
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNMCouponType_L')
CREATE TABLE [dbo].[TFNMCouponType_L] (
    [FTCptCode] varchar(5) NOT NULL,
    [FNLngID] int NOT NULL,
    [FTCptName] nvarchar(100) NULL,
    [FTCptRemark] nvarchar(200) NULL,
    CONSTRAINT [PK_TFNMCouponType_L] PRIMARY KEY ([FTCptCode], [FNLngID])
);

-- Price groups a coupon is limited to (the download leaves FTAgnCode empty)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNTCouponHDCstPri')
CREATE TABLE [dbo].[TFNTCouponHDCstPri] (
    [FTAgnCode] varchar(10) NULL,
    [FTBchCode] varchar(5) NOT NULL,
    [FTCphDocNo] varchar(20) NOT NULL,
    [FTPplCode] varchar(5) NOT NULL,
    [FTCphStaType] varchar(1) NULL
);

-- Products a coupon is limited to (1) or leaves out
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNTCouponHDPdt')
CREATE TABLE [dbo].[TFNTCouponHDPdt] (
    [FTBchCode] varchar(5) NOT NULL,
    [FTCphDocNo] varchar(20) NOT NULL,
    [FTPdtCode] varchar(20) NOT NULL,
    [FTPunCode] varchar(5) NOT NULL,
    [FTCphStaType] varchar(1) NULL
);

-- Uses of a coupon booked on sales (cCoupon.C_SAVxCouponUse; C_GEToSalSummary counts those of the sale)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNTCouponDTHis')
CREATE TABLE [dbo].[TFNTCouponDTHis] (
    [FTAgnCode] varchar(10) NULL,
    [FTBchCode] varchar(5) NOT NULL,
    [FTCphDocNo] varchar(20) NOT NULL,
    [FTCpdBarSolvenix] varchar(30) NULL,
    [FDCpbFrmStart] datetime NULL,
    [FTCpbFrmBch] varchar(5) NULL,
    [FTCpbFrmPos] varchar(5) NULL,
    [FTCpbFrmSalRef] varchar(20) NULL,
    [FTCpbStaBook] varchar(1) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL
);
