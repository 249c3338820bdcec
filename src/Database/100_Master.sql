-- Master data (cSyncData, "Download master" on wHome): the tables that the served sets of the back
-- office load into and the columns their staging models (Models/DatabaseTmp) carry. Each loader
-- clones its staging table from the live table (SELECT TOP 0 * INTO), bulk-copies the model's
-- properties into it by name and merges with INSERT ... SELECT *, so a live table needs every
-- property of its model: tables that another script makes get the missing ones here.

-- TCNMComp: the columns of cmlTCNMCompTmp (C_DWNbCompany)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMComp')
CREATE TABLE [dbo].[TCNMComp] (
    [FDCreateOn] datetime NULL,
    [FDLastUpdOn] datetime NULL,
    [FTBchcode] nvarchar(255) NULL,
    [FTCmpCode] nvarchar(255) NOT NULL,
    [FTCmpEmail] nvarchar(255) NULL,
    [FTCmpFax] nvarchar(255) NULL,
    [FTCmpRetInOrEx] nvarchar(255) NULL,
    [FTCmpTel] nvarchar(255) NULL,
    [FTCmpWhsInOrEx] nvarchar(255) NULL,
    [FTCreateBy] nvarchar(255) NULL,
    [FTCtyCode] nvarchar(255) NULL,
    [FTLastUpdBy] nvarchar(255) NULL,
    [FTRteCode] nvarchar(255) NULL,
    [FTVatCode] nvarchar(255) NULL,
    CONSTRAINT [PK_TCNMComp] PRIMARY KEY ([FTCmpCode])
);

-- TCNMComp_L: the columns of cmlTCNMCompTmp_L (C_DWNbCompany)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMComp_L')
CREATE TABLE [dbo].[TCNMComp_L] (
    [FNLngID] int NOT NULL,
    [FTCmpCode] nvarchar(255) NOT NULL,
    [FTCmpDirector] nvarchar(255) NULL,
    [FTCmpName] nvarchar(255) NULL,
    [FTCmpShop] nvarchar(255) NULL,
    CONSTRAINT [PK_TCNMComp_L] PRIMARY KEY ([FTCmpCode], [FNLngID])
);

-- TCNMProvince (040_FullTax.sql): the columns of cmlTCNMProvinceTmp that C_DWNbProvince stages
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FDCreateOn' AND object_id = OBJECT_ID('TCNMProvince'))
ALTER TABLE [dbo].[TCNMProvince] ADD [FDCreateOn] datetime NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FDLastUpdOn' AND object_id = OBJECT_ID('TCNMProvince'))
ALTER TABLE [dbo].[TCNMProvince] ADD [FDLastUpdOn] datetime NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTCreateBy' AND object_id = OBJECT_ID('TCNMProvince'))
ALTER TABLE [dbo].[TCNMProvince] ADD [FTCreateBy] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTLastUpdBy' AND object_id = OBJECT_ID('TCNMProvince'))
ALTER TABLE [dbo].[TCNMProvince] ADD [FTLastUpdBy] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTPvnLatitude' AND object_id = OBJECT_ID('TCNMProvince'))
ALTER TABLE [dbo].[TCNMProvince] ADD [FTPvnLatitude] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTPvnLongitude' AND object_id = OBJECT_ID('TCNMProvince'))
ALTER TABLE [dbo].[TCNMProvince] ADD [FTPvnLongitude] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTZneCode' AND object_id = OBJECT_ID('TCNMProvince'))
ALTER TABLE [dbo].[TCNMProvince] ADD [FTZneCode] nvarchar(255) NULL;

-- TCNMDistrict (040_FullTax.sql): the columns of cmlTCNMDistrictTmp that C_DWNbDistrict stages
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FDCreateOn' AND object_id = OBJECT_ID('TCNMDistrict'))
ALTER TABLE [dbo].[TCNMDistrict] ADD [FDCreateOn] datetime NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FDLastUpdOn' AND object_id = OBJECT_ID('TCNMDistrict'))
ALTER TABLE [dbo].[TCNMDistrict] ADD [FDLastUpdOn] datetime NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTCreateBy' AND object_id = OBJECT_ID('TCNMDistrict'))
ALTER TABLE [dbo].[TCNMDistrict] ADD [FTCreateBy] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTDstLatitude' AND object_id = OBJECT_ID('TCNMDistrict'))
ALTER TABLE [dbo].[TCNMDistrict] ADD [FTDstLatitude] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTDstLongitude' AND object_id = OBJECT_ID('TCNMDistrict'))
ALTER TABLE [dbo].[TCNMDistrict] ADD [FTDstLongitude] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTDstPost' AND object_id = OBJECT_ID('TCNMDistrict'))
ALTER TABLE [dbo].[TCNMDistrict] ADD [FTDstPost] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTLastUpdBy' AND object_id = OBJECT_ID('TCNMDistrict'))
ALTER TABLE [dbo].[TCNMDistrict] ADD [FTLastUpdBy] nvarchar(255) NULL;

-- TCNMSubDistrict (040_FullTax.sql): the columns of cmlTCNMSubDistrictTmp that C_DWNbSubDistrict stages
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FDCreateOn' AND object_id = OBJECT_ID('TCNMSubDistrict'))
ALTER TABLE [dbo].[TCNMSubDistrict] ADD [FDCreateOn] datetime NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FDLastUpdOn' AND object_id = OBJECT_ID('TCNMSubDistrict'))
ALTER TABLE [dbo].[TCNMSubDistrict] ADD [FDLastUpdOn] datetime NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTCreateBy' AND object_id = OBJECT_ID('TCNMSubDistrict'))
ALTER TABLE [dbo].[TCNMSubDistrict] ADD [FTCreateBy] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTLastUpdBy' AND object_id = OBJECT_ID('TCNMSubDistrict'))
ALTER TABLE [dbo].[TCNMSubDistrict] ADD [FTLastUpdBy] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTSudLatitude' AND object_id = OBJECT_ID('TCNMSubDistrict'))
ALTER TABLE [dbo].[TCNMSubDistrict] ADD [FTSudLatitude] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTSudLongitude' AND object_id = OBJECT_ID('TCNMSubDistrict'))
ALTER TABLE [dbo].[TCNMSubDistrict] ADD [FTSudLongitude] nvarchar(255) NULL;

-- TCNMUser_L (040_FullTax.sql): the columns of cmlTCNMUserTmp_L that C_DWNbUser stages
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTUsrRmk' AND object_id = OBJECT_ID('TCNMUser_L'))
ALTER TABLE [dbo].[TCNMUser_L] ADD [FTUsrRmk] nvarchar(255) NULL;

-- TCNMImgPerson (070_RcvPayment.sql): the columns of cmlTCNMImgPersonTmp that C_DWNbUser stages
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FDCreateOn' AND object_id = OBJECT_ID('TCNMImgPerson'))
ALTER TABLE [dbo].[TCNMImgPerson] ADD [FDCreateOn] datetime NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FDLastUpdOn' AND object_id = OBJECT_ID('TCNMImgPerson'))
ALTER TABLE [dbo].[TCNMImgPerson] ADD [FDLastUpdOn] datetime NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FNImgID' AND object_id = OBJECT_ID('TCNMImgPerson'))
ALTER TABLE [dbo].[TCNMImgPerson] ADD [FNImgID] int NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTCreateBy' AND object_id = OBJECT_ID('TCNMImgPerson'))
ALTER TABLE [dbo].[TCNMImgPerson] ADD [FTCreateBy] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTImgKey' AND object_id = OBJECT_ID('TCNMImgPerson'))
ALTER TABLE [dbo].[TCNMImgPerson] ADD [FTImgKey] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTLastUpdBy' AND object_id = OBJECT_ID('TCNMImgPerson'))
ALTER TABLE [dbo].[TCNMImgPerson] ADD [FTLastUpdBy] nvarchar(255) NULL;

-- TCNTUsrGroup (090_Product.sql): the columns of cmlTCNTUsrGroup that C_DWNbUser stages
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FDCreateOn' AND object_id = OBJECT_ID('TCNTUsrGroup'))
ALTER TABLE [dbo].[TCNTUsrGroup] ADD [FDCreateOn] datetime NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FDLastUpdOn' AND object_id = OBJECT_ID('TCNTUsrGroup'))
ALTER TABLE [dbo].[TCNTUsrGroup] ADD [FDLastUpdOn] datetime NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTAgnCode' AND object_id = OBJECT_ID('TCNTUsrGroup'))
ALTER TABLE [dbo].[TCNTUsrGroup] ADD [FTAgnCode] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTCreateBy' AND object_id = OBJECT_ID('TCNTUsrGroup'))
ALTER TABLE [dbo].[TCNTUsrGroup] ADD [FTCreateBy] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTLastUpdBy' AND object_id = OBJECT_ID('TCNTUsrGroup'))
ALTER TABLE [dbo].[TCNTUsrGroup] ADD [FTLastUpdBy] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTMerCode' AND object_id = OBJECT_ID('TCNTUsrGroup'))
ALTER TABLE [dbo].[TCNTUsrGroup] ADD [FTMerCode] nvarchar(255) NULL;

-- TCNTUsrMenu: the columns of cmlTCNTUsrMenu (C_DWNbRole)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNTUsrMenu')
CREATE TABLE [dbo].[TCNTUsrMenu] (
    [FDCreateOn] datetime NULL,
    [FDLastUpdOn] datetime NULL,
    [FTAutStaAdd] nvarchar(255) NULL,
    [FTAutStaAppv] nvarchar(255) NULL,
    [FTAutStaCancel] nvarchar(255) NULL,
    [FTAutStaDelete] nvarchar(255) NULL,
    [FTAutStaEdit] nvarchar(255) NULL,
    [FTAutStaFavorite] nvarchar(255) NULL,
    [FTAutStaFull] nvarchar(255) NULL,
    [FTAutStaPrint] nvarchar(255) NULL,
    [FTAutStaPrintMore] nvarchar(255) NULL,
    [FTAutStaRead] nvarchar(255) NULL,
    [FTCreateBy] nvarchar(255) NULL,
    [FTGmnCode] nvarchar(255) NULL,
    [FTLastUpdBy] nvarchar(255) NULL,
    [FTMnuCode] nvarchar(255) NULL,
    [FTMnuParent] nvarchar(255) NULL,
    [FTRolCode] nvarchar(255) NULL
);

-- TCNMRsn (040_FullTax.sql): the columns of cmlTCNMRsnTmp that C_DWNbReason stages
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FDCreateOn' AND object_id = OBJECT_ID('TCNMRsn'))
ALTER TABLE [dbo].[TCNMRsn] ADD [FDCreateOn] datetime NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FDLastUpdOn' AND object_id = OBJECT_ID('TCNMRsn'))
ALTER TABLE [dbo].[TCNMRsn] ADD [FDLastUpdOn] datetime NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTCreateBy' AND object_id = OBJECT_ID('TCNMRsn'))
ALTER TABLE [dbo].[TCNMRsn] ADD [FTCreateBy] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTLastUpdBy' AND object_id = OBJECT_ID('TCNMRsn'))
ALTER TABLE [dbo].[TCNMRsn] ADD [FTLastUpdBy] nvarchar(255) NULL;

-- TCNMRsn_L (040_FullTax.sql): the columns of cmlTCNMRsnTmp_L that C_DWNbReason stages
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTRsnRmk' AND object_id = OBJECT_ID('TCNMRsn_L'))
ALTER TABLE [dbo].[TCNMRsn_L] ADD [FTRsnRmk] nvarchar(255) NULL;

-- TSysRsnGrp_L: the columns of cmlTSysRsnGrp_L (C_DWNbReason)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TSysRsnGrp_L')
CREATE TABLE [dbo].[TSysRsnGrp_L] (
    [FTRsgCode] nvarchar(255) NULL,
    [FNLngID] int NULL,
    [FTRsgName] nvarchar(255) NULL,
    [FTRsgRmk] nvarchar(255) NULL
);

-- TFNMRcv (070_RcvPayment.sql): the columns of cmlTFNMRcvTmp that C_DWNbReceive stages
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FCRcvPayMax' AND object_id = OBJECT_ID('TFNMRcv'))
ALTER TABLE [dbo].[TFNMRcv] ADD [FCRcvPayMax] numeric(18,4) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FCRcvPayMin' AND object_id = OBJECT_ID('TFNMRcv'))
ALTER TABLE [dbo].[TFNMRcv] ADD [FCRcvPayMin] numeric(18,4) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTRcv4ChkOut' AND object_id = OBJECT_ID('TFNMRcv'))
ALTER TABLE [dbo].[TFNMRcv] ADD [FTRcv4ChkOut] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTRcv4Ret' AND object_id = OBJECT_ID('TFNMRcv'))
ALTER TABLE [dbo].[TFNMRcv] ADD [FTRcv4Ret] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTRcvRefEdc' AND object_id = OBJECT_ID('TFNMRcv'))
ALTER TABLE [dbo].[TFNMRcv] ADD [FTRcvRefEdc] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTRcvRefExt' AND object_id = OBJECT_ID('TFNMRcv'))
ALTER TABLE [dbo].[TFNMRcv] ADD [FTRcvRefExt] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTRcvRefID' AND object_id = OBJECT_ID('TFNMRcv'))
ALTER TABLE [dbo].[TFNMRcv] ADD [FTRcvRefID] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTRcvRefRate' AND object_id = OBJECT_ID('TFNMRcv'))
ALTER TABLE [dbo].[TFNMRcv] ADD [FTRcvRefRate] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTRcvStaAllRte' AND object_id = OBJECT_ID('TFNMRcv'))
ALTER TABLE [dbo].[TFNMRcv] ADD [FTRcvStaAllRte] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTRcvStaAlwAccPoint' AND object_id = OBJECT_ID('TFNMRcv'))
ALTER TABLE [dbo].[TFNMRcv] ADD [FTRcvStaAlwAccPoint] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTRcvStaAlwDrawer' AND object_id = OBJECT_ID('TFNMRcv'))
ALTER TABLE [dbo].[TFNMRcv] ADD [FTRcvStaAlwDrawer] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTRcvStaReqSign' AND object_id = OBJECT_ID('TFNMRcv'))
ALTER TABLE [dbo].[TFNMRcv] ADD [FTRcvStaReqSign] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTRcvStaShwInSlip' AND object_id = OBJECT_ID('TFNMRcv'))
ALTER TABLE [dbo].[TFNMRcv] ADD [FTRcvStaShwInSlip] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTRcvStaShwSum' AND object_id = OBJECT_ID('TFNMRcv'))
ALTER TABLE [dbo].[TFNMRcv] ADD [FTRcvStaShwSum] nvarchar(255) NULL;

-- TFNMRcv_L (040_FullTax.sql): the columns of cmlTFNMRcvTmp_L that C_DWNbReceive stages
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTRcvRmk' AND object_id = OBJECT_ID('TFNMRcv_L'))
ALTER TABLE [dbo].[TFNMRcv_L] ADD [FTRcvRmk] nvarchar(255) NULL;

-- TFNMRcvSpc: the columns of cmlTFNMRcvSpcTmp (C_DWNbReceive)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNMRcvSpc')
CREATE TABLE [dbo].[TFNMRcvSpc] (
    [FNRcvSeq] int NULL,
    [FTAggCode] nvarchar(255) NULL,
    [FTAppCode] nvarchar(255) NULL,
    [FTAppStaAlwCancel] nvarchar(255) NULL,
    [FTAppStaAlwRet] nvarchar(255) NULL,
    [FTAppStaPayLast] nvarchar(255) NULL,
    [FTBchCode] nvarchar(255) NULL,
    [FTMerCode] nvarchar(255) NULL,
    [FTPdtRmk] nvarchar(255) NULL,
    [FTPosCode] nvarchar(255) NULL,
    [FTRcvCode] nvarchar(255) NULL,
    [FTShpCode] nvarchar(255) NULL
);

-- TFNMRcvSpcConfig: the columns of cmlTFNMRcvSpcConfigTmp (C_DWNbReceive)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNMRcvSpcConfig')
CREATE TABLE [dbo].[TFNMRcvSpcConfig] (
    [FNRcvSeq] int NULL,
    [FNSysSeq] int NULL,
    [FTRcvCode] nvarchar(255) NULL,
    [FTSysKey] nvarchar(255) NULL,
    [FTSysStaUsrRef] nvarchar(255) NULL,
    [FTSysStaUsrValue] nvarchar(255) NULL
);

-- TFNMRate (060_Dashboard.sql): the columns of cmlTFNMRateTmp that C_DWNbRate stages
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FCRteLastRate' AND object_id = OBJECT_ID('TFNMRate'))
ALTER TABLE [dbo].[TFNMRate] ADD [FCRteLastRate] numeric(18,4) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FCRteMaxUnit' AND object_id = OBJECT_ID('TFNMRate'))
ALTER TABLE [dbo].[TFNMRate] ADD [FCRteMaxUnit] numeric(18,4) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FDCreateOn' AND object_id = OBJECT_ID('TFNMRate'))
ALTER TABLE [dbo].[TFNMRate] ADD [FDCreateOn] datetime NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FDLastUpdOn' AND object_id = OBJECT_ID('TFNMRate'))
ALTER TABLE [dbo].[TFNMRate] ADD [FDLastUpdOn] datetime NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FDRteLastUpdOn' AND object_id = OBJECT_ID('TFNMRate'))
ALTER TABLE [dbo].[TFNMRate] ADD [FDRteLastUpdOn] datetime NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTCreateBy' AND object_id = OBJECT_ID('TFNMRate'))
ALTER TABLE [dbo].[TFNMRate] ADD [FTCreateBy] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTLastUpdBy' AND object_id = OBJECT_ID('TFNMRate'))
ALTER TABLE [dbo].[TFNMRate] ADD [FTLastUpdBy] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTRteStaAlwChange' AND object_id = OBJECT_ID('TFNMRate'))
ALTER TABLE [dbo].[TFNMRate] ADD [FTRteStaAlwChange] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTRteTypeChg' AND object_id = OBJECT_ID('TFNMRate'))
ALTER TABLE [dbo].[TFNMRate] ADD [FTRteTypeChg] nvarchar(255) NULL;

-- TFNMRate_L (070_RcvPayment.sql): the columns of cmlTFNMRateTmp_L that C_DWNbRate stages
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTAgnCode' AND object_id = OBJECT_ID('TFNMRate_L'))
ALTER TABLE [dbo].[TFNMRate_L] ADD [FTAgnCode] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTRteDecText' AND object_id = OBJECT_ID('TFNMRate_L'))
ALTER TABLE [dbo].[TFNMRate_L] ADD [FTRteDecText] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTRteNameText' AND object_id = OBJECT_ID('TFNMRate_L'))
ALTER TABLE [dbo].[TFNMRate_L] ADD [FTRteNameText] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTRteShtName' AND object_id = OBJECT_ID('TFNMRate_L'))
ALTER TABLE [dbo].[TFNMRate_L] ADD [FTRteShtName] nvarchar(255) NULL;

-- TCNSRate_L: the columns of cmlTCNSRateTmp_L (C_DWNbRate)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNSRate_L')
CREATE TABLE [dbo].[TCNSRate_L] (
    [FNLngID] bigint NULL,
    [FTFmtCode] nvarchar(255) NULL,
    [FTRteIsoCode] nvarchar(255) NULL,
    [FTRteIsoName] nvarchar(255) NULL,
    [FTRteIsoRmk] nvarchar(255) NULL,
    [FTRteSubUnitName] nvarchar(255) NULL,
    [FTRteUnitName] nvarchar(255) NULL
);

-- TPSMFuncDT (070_RcvPayment.sql): the columns of cmlTPSMFuncDTTmp that C_DWNbFunction stages
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FNGdtDefSeq' AND object_id = OBJECT_ID('TPSMFuncDT'))
ALTER TABLE [dbo].[TPSMFuncDT] ADD [FNGdtDefSeq] int NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FNGdtFuncLevel' AND object_id = OBJECT_ID('TPSMFuncDT'))
ALTER TABLE [dbo].[TPSMFuncDT] ADD [FNGdtFuncLevel] int NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTLicPdtCode' AND object_id = OBJECT_ID('TPSMFuncDT'))
ALTER TABLE [dbo].[TPSMFuncDT] ADD [FTLicPdtCode] nvarchar(255) NULL;

-- TPSMFuncHD (070_RcvPayment.sql): the columns of cmlTPSMFuncHDTmp that C_DWNbFunction stages
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FDCreateOn' AND object_id = OBJECT_ID('TPSMFuncHD'))
ALTER TABLE [dbo].[TPSMFuncHD] ADD [FDCreateOn] datetime NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FDLastUpdOn' AND object_id = OBJECT_ID('TPSMFuncHD'))
ALTER TABLE [dbo].[TPSMFuncHD] ADD [FDLastUpdOn] datetime NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FNGhdMaxLayOutX' AND object_id = OBJECT_ID('TPSMFuncHD'))
ALTER TABLE [dbo].[TPSMFuncHD] ADD [FNGhdMaxLayOutX] int NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FNGhdMaxLayOutY' AND object_id = OBJECT_ID('TPSMFuncHD'))
ALTER TABLE [dbo].[TPSMFuncHD] ADD [FNGhdMaxLayOutY] int NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FNGhdMaxPerPage' AND object_id = OBJECT_ID('TPSMFuncHD'))
ALTER TABLE [dbo].[TPSMFuncHD] ADD [FNGhdMaxPerPage] int NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTCreateBy' AND object_id = OBJECT_ID('TPSMFuncHD'))
ALTER TABLE [dbo].[TPSMFuncHD] ADD [FTCreateBy] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTGhdLayOut' AND object_id = OBJECT_ID('TPSMFuncHD'))
ALTER TABLE [dbo].[TPSMFuncHD] ADD [FTGhdLayOut] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTGhdStaAlwChg' AND object_id = OBJECT_ID('TPSMFuncHD'))
ALTER TABLE [dbo].[TPSMFuncHD] ADD [FTGhdStaAlwChg] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTLastUpdBy' AND object_id = OBJECT_ID('TPSMFuncHD'))
ALTER TABLE [dbo].[TPSMFuncHD] ADD [FTLastUpdBy] nvarchar(255) NULL;

-- TCNMCst (040_FullTax.sql): the columns of cmlTCNMCstTmp that C_DWNbCustomer stages
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FDCreateOn' AND object_id = OBJECT_ID('TCNMCst'))
ALTER TABLE [dbo].[TCNMCst] ADD [FDCreateOn] datetime NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FDCstDob' AND object_id = OBJECT_ID('TCNMCst'))
ALTER TABLE [dbo].[TCNMCst] ADD [FDCstDob] datetime NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FDLastUpdOn' AND object_id = OBJECT_ID('TCNMCst'))
ALTER TABLE [dbo].[TCNMCst] ADD [FDLastUpdOn] datetime NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTAgnCode' AND object_id = OBJECT_ID('TCNMCst'))
ALTER TABLE [dbo].[TCNMCst] ADD [FTAgnCode] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTCgpCode' AND object_id = OBJECT_ID('TCNMCst'))
ALTER TABLE [dbo].[TCNMCst] ADD [FTCgpCode] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTClvCode' AND object_id = OBJECT_ID('TCNMCst'))
ALTER TABLE [dbo].[TCNMCst] ADD [FTClvCode] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTCreateBy' AND object_id = OBJECT_ID('TCNMCst'))
ALTER TABLE [dbo].[TCNMCst] ADD [FTCreateBy] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTCstBchCode' AND object_id = OBJECT_ID('TCNMCst'))
ALTER TABLE [dbo].[TCNMCst] ADD [FTCstBchCode] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTCstBchHQ' AND object_id = OBJECT_ID('TCNMCst'))
ALTER TABLE [dbo].[TCNMCst] ADD [FTCstBchHQ] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTCstBusiness' AND object_id = OBJECT_ID('TCNMCst'))
ALTER TABLE [dbo].[TCNMCst] ADD [FTCstBusiness] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTCstDiscRet' AND object_id = OBJECT_ID('TCNMCst'))
ALTER TABLE [dbo].[TCNMCst] ADD [FTCstDiscRet] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTCstDiscWhs' AND object_id = OBJECT_ID('TCNMCst'))
ALTER TABLE [dbo].[TCNMCst] ADD [FTCstDiscWhs] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTCstSex' AND object_id = OBJECT_ID('TCNMCst'))
ALTER TABLE [dbo].[TCNMCst] ADD [FTCstSex] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTCtyCode' AND object_id = OBJECT_ID('TCNMCst'))
ALTER TABLE [dbo].[TCNMCst] ADD [FTCtyCode] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTLastUpdBy' AND object_id = OBJECT_ID('TCNMCst'))
ALTER TABLE [dbo].[TCNMCst] ADD [FTLastUpdBy] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTOcpCode' AND object_id = OBJECT_ID('TCNMCst'))
ALTER TABLE [dbo].[TCNMCst] ADD [FTOcpCode] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTPmgCode' AND object_id = OBJECT_ID('TCNMCst'))
ALTER TABLE [dbo].[TCNMCst] ADD [FTPmgCode] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTPplCodenNet' AND object_id = OBJECT_ID('TCNMCst'))
ALTER TABLE [dbo].[TCNMCst] ADD [FTPplCodenNet] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTPplCodeRet' AND object_id = OBJECT_ID('TCNMCst'))
ALTER TABLE [dbo].[TCNMCst] ADD [FTPplCodeRet] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTPplCodeWhs' AND object_id = OBJECT_ID('TCNMCst'))
ALTER TABLE [dbo].[TCNMCst] ADD [FTPplCodeWhs] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTSpnCode' AND object_id = OBJECT_ID('TCNMCst'))
ALTER TABLE [dbo].[TCNMCst] ADD [FTSpnCode] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTUsrCode' AND object_id = OBJECT_ID('TCNMCst'))
ALTER TABLE [dbo].[TCNMCst] ADD [FTUsrCode] nvarchar(255) NULL;

-- TCNMCst_L (040_FullTax.sql): the columns of cmlTCNMCstTmp_L that C_DWNbCustomer stages
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTCstNameOth' AND object_id = OBJECT_ID('TCNMCst_L'))
ALTER TABLE [dbo].[TCNMCst_L] ADD [FTCstNameOth] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTCstRmk' AND object_id = OBJECT_ID('TCNMCst_L'))
ALTER TABLE [dbo].[TCNMCst_L] ADD [FTCstRmk] nvarchar(255) NULL;

-- TCNMCstCard: the columns of cmlTCNMCstCardTmp (C_DWNbCustomer)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMCstCard')
CREATE TABLE [dbo].[TCNMCstCard] (
    [FDCstApply] datetime NULL,
    [FDCstCrdExpire] datetime NULL,
    [FDCstCrdIssue] datetime NULL,
    [FTBchCode] nvarchar(255) NULL,
    [FTCstCode] nvarchar(255) NULL,
    [FTCstCrdNo] nvarchar(255) NULL,
    [FTCstStaAge] nvarchar(255) NULL
);

-- TCNMCstContact_L: the columns of cmlTCNMCstContactTmp_L (C_DWNbCustomer)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMCstContact_L')
CREATE TABLE [dbo].[TCNMCstContact_L] (
    [FDCreateOn] datetime NULL,
    [FDLastUpdOn] datetime NULL,
    [FNCtrSeq] int NULL,
    [FNLngID] int NULL,
    [FTCreateBy] nvarchar(255) NULL,
    [FTCstCode] nvarchar(255) NULL,
    [FTCtrEmail] nvarchar(255) NULL,
    [FTCtrFax] nvarchar(255) NULL,
    [FTCtrName] nvarchar(255) NULL,
    [FTCtrRmk] nvarchar(255) NULL,
    [FTCtrTel] nvarchar(255) NULL,
    [FTLastUpdBy] nvarchar(255) NULL
);

-- TCNMCstCredit: the columns of cmlTCNMCstCreditTmp (C_DWNbCustomer)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMCstCredit')
CREATE TABLE [dbo].[TCNMCstCredit] (
    [FCCstCrLimit] numeric(18,4) NULL,
    [FDCstLastCta] datetime NULL,
    [FDCstLastPay] datetime NULL,
    [FNCstCrTerm] int NULL,
    [FNCstViaTime] int NULL,
    [FTCstBillRmk] nvarchar(255) NULL,
    [FTCstCode] nvarchar(255) NULL,
    [FTCstPayRmk] nvarchar(255) NULL,
    [FTCstStaAlwOrdFri] nvarchar(255) NULL,
    [FTCstStaAlwOrdMon] nvarchar(255) NULL,
    [FTCstStaAlwOrdSat] nvarchar(255) NULL,
    [FTCstStaAlwOrdSun] nvarchar(255) NULL,
    [FTCstStaAlwOrdThu] nvarchar(255) NULL,
    [FTCstStaAlwOrdTue] nvarchar(255) NULL,
    [FTCstStaAlwOrdWed] nvarchar(255) NULL,
    [FTCstStaApv] nvarchar(255) NULL,
    [FTCstTspPaid] nvarchar(255) NULL,
    [FTCstViaRmk] nvarchar(255) NULL,
    [FTViaCode] nvarchar(255) NULL
);

-- TCNMCstRFID_L: the columns of cmlTCNMCstRFIDTmp_L (C_DWNbCustomer)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMCstRFID_L')
CREATE TABLE [dbo].[TCNMCstRFID_L] (
    [FNLngID] int NULL,
    [FTCrfName] nvarchar(255) NULL,
    [FTCstCode] nvarchar(255) NULL,
    [FTCstID] nvarchar(255) NULL
);

-- TCNTCstPoint: the columns of cmlTCNTCstPoint (C_DWNbCustomer)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNTCstPoint')
CREATE TABLE [dbo].[TCNTCstPoint] (
    [FCPntBillAmt] numeric(18,4) NULL,
    [FCPntOptBuyAmt] numeric(18,4) NULL,
    [FCPntOptGetAmt] numeric(18,4) NULL,
    [FDCreateOn] datetime NULL,
    [FDLastUpdOn] datetime NULL,
    [FDPntDate] datetime NULL,
    [FDPntSplExpired] datetime NULL,
    [FDPntSplStart] datetime NULL,
    [FNPntB4Bill] int NULL,
    [FNPntBillQty] int NULL,
    [FTBchCode] nvarchar(255) NULL,
    [FTCptJDate] nvarchar(255) NULL,
    [FTCptTime] nvarchar(255) NULL,
    [FTCreateBy] nvarchar(255) NULL,
    [FTCstCode] nvarchar(255) NULL,
    [FTLastUpdBy] nvarchar(255) NULL,
    [FTPntCardType] nvarchar(255) NULL,
    [FTPntExpired] nvarchar(255) NULL,
    [FTPntRefDoc] nvarchar(255) NULL,
    [FTPntStaExpired] nvarchar(255) NULL,
    [FTPntStaPrcDoc] nvarchar(255) NULL,
    [FTSplCode] nvarchar(255) NULL
);

-- TCNMTaxAddress_L (050_WhTax.sql): the columns of cmlTCNMTaxAddressTmp_L that C_DWNbCustomer stages
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTAgnCode' AND object_id = OBJECT_ID('TCNMTaxAddress_L'))
ALTER TABLE [dbo].[TCNMTaxAddress_L] ADD [FTAgnCode] nvarchar(255) NULL;

-- TCNMCstAddress_L (040_FullTax.sql): the columns of cmlTCNMCstAddressTmp_L that C_DWNbCstAddress stages
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FDCreateOn' AND object_id = OBJECT_ID('TCNMCstAddress_L'))
ALTER TABLE [dbo].[TCNMCstAddress_L] ADD [FDCreateOn] datetime NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FDLastUpdOn' AND object_id = OBJECT_ID('TCNMCstAddress_L'))
ALTER TABLE [dbo].[TCNMCstAddress_L] ADD [FDLastUpdOn] datetime NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTAddCountry' AND object_id = OBJECT_ID('TCNMCstAddress_L'))
ALTER TABLE [dbo].[TCNMCstAddress_L] ADD [FTAddCountry] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTAddGrpType' AND object_id = OBJECT_ID('TCNMCstAddress_L'))
ALTER TABLE [dbo].[TCNMCstAddress_L] ADD [FTAddGrpType] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTAddLatitude' AND object_id = OBJECT_ID('TCNMCstAddress_L'))
ALTER TABLE [dbo].[TCNMCstAddress_L] ADD [FTAddLatitude] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTAddLongitude' AND object_id = OBJECT_ID('TCNMCstAddress_L'))
ALTER TABLE [dbo].[TCNMCstAddress_L] ADD [FTAddLongitude] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTAddRefNo' AND object_id = OBJECT_ID('TCNMCstAddress_L'))
ALTER TABLE [dbo].[TCNMCstAddress_L] ADD [FTAddRefNo] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTAddRmk' AND object_id = OBJECT_ID('TCNMCstAddress_L'))
ALTER TABLE [dbo].[TCNMCstAddress_L] ADD [FTAddRmk] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTAddWebsite' AND object_id = OBJECT_ID('TCNMCstAddress_L'))
ALTER TABLE [dbo].[TCNMCstAddress_L] ADD [FTAddWebsite] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTAreCode' AND object_id = OBJECT_ID('TCNMCstAddress_L'))
ALTER TABLE [dbo].[TCNMCstAddress_L] ADD [FTAreCode] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTCreateBy' AND object_id = OBJECT_ID('TCNMCstAddress_L'))
ALTER TABLE [dbo].[TCNMCstAddress_L] ADD [FTCreateBy] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTLastUpdBy' AND object_id = OBJECT_ID('TCNMCstAddress_L'))
ALTER TABLE [dbo].[TCNMCstAddress_L] ADD [FTLastUpdBy] nvarchar(255) NULL;
IF NOT EXISTS (SELECT name FROM sys.columns WHERE name = 'FTZneCode' AND object_id = OBJECT_ID('TCNMCstAddress_L'))
ALTER TABLE [dbo].[TCNMCstAddress_L] ADD [FTZneCode] nvarchar(255) NULL;


-- Colours and sizes of the fashion items (tasks 46 / 47, C_DWNbPdtColor / C_DWNbPdtSize); columns
-- follow the staging models Models/DatabaseTmp/cmlTCNMPdtColorTmp(_L), cmlTCNMPdtSizeTmp(_L)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMPdtColor')
CREATE TABLE [dbo].[TCNMPdtColor] (
    [FTClrCode] varchar(10) NOT NULL,
    [FTClrRefValue] varchar(50) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    CONSTRAINT [PK_TCNMPdtColor] PRIMARY KEY ([FTClrCode])
);
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMPdtColor_L')
CREATE TABLE [dbo].[TCNMPdtColor_L] (
    [FTClrCode] varchar(10) NOT NULL,
    [FNLngID] int NOT NULL,
    [FTClrName] nvarchar(100) NULL,
    [FTClrRmk] nvarchar(200) NULL,
    CONSTRAINT [PK_TCNMPdtColor_L] PRIMARY KEY ([FTClrCode], [FNLngID])
);
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMPdtSize')
CREATE TABLE [dbo].[TCNMPdtSize] (
    [FTPszCode] varchar(10) NOT NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    CONSTRAINT [PK_TCNMPdtSize] PRIMARY KEY ([FTPszCode])
);
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMPdtSize_L')
CREATE TABLE [dbo].[TCNMPdtSize_L] (
    [FTPszCode] varchar(10) NOT NULL,
    [FNLngID] int NOT NULL,
    [FTPszName] nvarchar(100) NULL,
    [FTPszRmk] nvarchar(200) NULL,
    CONSTRAINT [PK_TCNMPdtSize_L] PRIMARY KEY ([FTPszCode], [FNLngID])
);

-- Names of the sale persons (task 15, C_DWNbSalePerson; the e-tax data of a full tax invoice,
-- wFullTax.W_PRCbSendData2ETax); columns follow Models/DatabaseTmp/cmlTCNMSpnTmp_L
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMSpn_L')
CREATE TABLE [dbo].[TCNMSpn_L] (
    [FTSpnCode] varchar(20) NOT NULL,
    [FNLngID] int NOT NULL,
    [FTSpnName] nvarchar(200) NULL,
    [FTSpnRmk] nvarchar(200) NULL,
    CONSTRAINT [PK_TCNMSpn_L] PRIMARY KEY ([FTSpnCode], [FNLngID])
);

-- POS machines of the branch (cPos at the start, the e-tax data of wFullTax); columns follow the
-- staging model Models/DatabaseTmp/cmlTCNMPosTmp
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMPos')
CREATE TABLE [dbo].[TCNMPos] (
    [FTBchCode] varchar(5) NOT NULL,
    [FTPosCode] varchar(5) NOT NULL,
    [FTPosType] varchar(1) NULL,
    [FTPosRegNo] varchar(50) NULL,
    [FTPosStaPrnEJ] varchar(1) NULL,
    [FTPosStaVatSend] varchar(1) NULL,
    [FTPosStaSumScan] varchar(1) NULL,
    [FTPosStaSumPrn] varchar(1) NULL,
    [FTPosStaRorW] varchar(1) NULL,
    [FTPosStaShift] varchar(1) NULL,
    [FTPosStaUse] varchar(1) NULL,
    [FTSmgCode] varchar(5) NULL,
    [FTChnCode] varchar(5) NULL,
    [FTPrgRegToken] varchar(255) NULL,
    [FNPosShwRow] int NULL,
    [FNPosShwCol] int NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    CONSTRAINT [PK_TCNMPos] PRIMARY KEY ([FTBchCode], [FTPosCode])
);

-- Hardware of the POS machines (cSyncData.C_DWNbPos; wListPayEdcRet's EDC 004, the cash drawer 002)
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMPosHW')
CREATE TABLE [dbo].[TCNMPosHW] (
    [FTBchCode] varchar(5) NULL,
    [FTPosCode] varchar(5) NULL,
    [FTPhwCode] varchar(20) NOT NULL,
    [FTShwCode] varchar(5) NULL,
    [FTPhwCodeRef] varchar(20) NULL,
    [FNPhwSeq] int NULL,
    [FTPhwName] nvarchar(100) NULL,
    [FTPhwConnType] varchar(5) NULL,
    [FTPhwConnRef] nvarchar(255) NULL,
    [FTPhwCustom] nvarchar(255) NULL,
    [FNPhwTimeOut] int NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL
);

-- The rest of the POS set that cSyncData.C_DWNbPos stages and replaces in one transaction (its
-- staging tables are made from these): the columns of its INSERT lists
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMPos_L')
CREATE TABLE [dbo].[TCNMPos_L] (
    [FTBchCode] varchar(5) NULL,
    [FTPosCode] varchar(5) NULL,
    [FNLngID] int NULL,
    [FTPosName] nvarchar(100) NULL,
    [FTPosNameOth] nvarchar(100) NULL,
    [FTPosRmk] nvarchar(255) NULL
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMPosLastNo')
CREATE TABLE [dbo].[TCNMPosLastNo] (
    [FTPosCode] varchar(5) NULL,
    [FNPosDocType] int NULL,
    [FTPosComName] nvarchar(100) NULL,
    [FNPosLastNo] int NULL,
    [FDPosLastSale] datetime NULL
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNMEdc')
CREATE TABLE [dbo].[TFNMEdc] (
    [FTEdcCode] varchar(20) NULL,
    [FTAgnCode] varchar(10) NULL,
    [FTSedCode] varchar(20) NULL,
    [FTBnkCode] varchar(20) NULL,
    [FTEdcShwFont] varchar(20) NULL,
    [FTEdcShwBkg] varchar(20) NULL,
    [FTEdcOther] nvarchar(255) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TFNMEdc_L')
CREATE TABLE [dbo].[TFNMEdc_L] (
    [FTEdcCode] varchar(20) NULL,
    [FNLngID] int NULL,
    [FTEdcName] nvarchar(100) NULL,
    [FTEdcRmk] nvarchar(255) NULL
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMPrinter')
CREATE TABLE [dbo].[TCNMPrinter] (
    [FTPrnCode] varchar(20) NULL,
    [FTPrnSrcType] varchar(5) NULL,
    [FTSppCode] varchar(20) NULL,
    [FTPrnDriver] nvarchar(255) NULL,
    [FTPrnType] varchar(5) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMPrinter_L')
CREATE TABLE [dbo].[TCNMPrinter_L] (
    [FTPrnCode] varchar(20) NULL,
    [FNLngID] int NULL,
    [FTPrnName] nvarchar(100) NULL,
    [FTPrnRmk] nvarchar(255) NULL
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSSGrpSlipHD')
CREATE TABLE [dbo].[TPSSGrpSlipHD] (
    [FTGshCode] varchar(20) NULL,
    [FTGshName] nvarchar(100) NULL,
    [FTGshStaUse] varchar(1) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSSGrpSlipDT')
CREATE TABLE [dbo].[TPSSGrpSlipDT] (
    [FTGshCode] varchar(20) NULL,
    [FTGsdSubCode] varchar(20) NULL,
    [FNGsdSeqNo] bigint NULL,
    [FTGsdName] nvarchar(100) NULL,
    [FTGsdStaUse] varchar(1) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    [FNGsdLine] bigint NULL
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSMUsrSlipHD')
CREATE TABLE [dbo].[TPSMUsrSlipHD] (
    [FTAgnCode] varchar(10) NULL,
    [FNUshSeq] bigint NULL,
    [FTGshCode] varchar(20) NULL,
    [FTUshStaShw] varchar(1) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TPSMUsrSlipDT')
CREATE TABLE [dbo].[TPSMUsrSlipDT] (
    [FTAgnCode] varchar(10) NULL,
    [FNUshSeq] bigint NULL,
    [FTUsdSubCode] varchar(20) NULL,
    [FTUsdStaShw] varchar(1) NULL,
    [FNUsdLine] bigint NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(20) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(20) NULL,
    [FNUsdSeqNo] bigint NULL
);

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TCNMPosAotConfig')
CREATE TABLE [dbo].[TCNMPosAotConfig] (
    [FTAgnCode] varchar(10) NULL,
    [FTBchCode] varchar(5) NULL,
    [FTPosCode] varchar(5) NULL,
    [FTAotRcPosIp] varchar(50) NULL,
    [FTAotRcClientId] varchar(255) NULL,
    [FTAotRcClientSecret] varchar(255) NULL,
    [FTAotMacAddress] varchar(50) NULL,
    [FTAotCpuSerialNo] varchar(100) NULL
);
