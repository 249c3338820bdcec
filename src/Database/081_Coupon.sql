-- Coupon pay type (JOBS 10: cCoupon, wRcvCoupon): the coupons of the POS (TPSTCouponHDTmp), their
-- types, the price groups and products they are limited to, and the uses booked on sales. Only
-- the columns cCoupon reads. The barcodes of a coupon (TFNTCouponDT): 080_TopUp.sql.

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

-- Coupon types: cash (1) or discount (2) coupon, checked at the POS or the wallet
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNMCouponType')
CREATE TABLE [dbo].[TFNMCouponType] (
    [FTAgnCode] varchar(10) NOT NULL,
    [FTCptCode] varchar(5) NOT NULL,
    [FTCptType] varchar(1) NULL,
    [FTCptStaChk] varchar(1) NULL,
    [FTCptStaChkHQ] varchar(1) NULL,
    CONSTRAINT [PK_TFNMCouponType] PRIMARY KEY ([FTAgnCode], [FTCptCode])
);

-- Price groups a coupon is limited to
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
