-- Sale deposit documents kept at the POS (TARTRcvDepositHD, HDCst, DT): the receive-payment
-- lookup falls back to them when the back office has not the deposit (cRcvPayment
-- C_GEToRcvDepositFrmTrans), the document browser lists them (wBwsDoc); made with the columns
-- of the download copies (034_RcvDepositTmp.sql).
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TARTRcvDepositDT')
SELECT TOP 0 * INTO [dbo].[TARTRcvDepositDT] FROM [dbo].[TARTRcvDepositDTTmp];

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TARTRcvDepositHD')
SELECT TOP 0 * INTO [dbo].[TARTRcvDepositHD] FROM [dbo].[TARTRcvDepositHDTmp];

IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TARTRcvDepositHDCst')
SELECT TOP 0 * INTO [dbo].[TARTRcvDepositHDCst] FROM [dbo].[TARTRcvDepositHDCstTmp];

-- Function licences (cSyncData.C_DWNbFunctionLic): the dates of a licensed product code
-- (TPSMFuncDT.FTLicPdtCode) as "...;...;start;finish", read with the pay functions of
-- wPaymentDoc (cFunctionKeyboard.C_GETaFuncList).
IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = 'TRGSFuncDTLic')
CREATE TABLE [dbo].[TRGSFuncDTLic] (
    [FTLicPdtCode] varchar(50) NULL,
    [FTLicStartFinish] varchar(255) NULL,
    [FDLastUpdOn] datetime NULL,
    [FTLastUpdBy] varchar(50) NULL,
    [FDCreateOn] datetime NULL,
    [FTCreateBy] varchar(50) NULL
);
