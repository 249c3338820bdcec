-- Settings that the start loads into cVB through cConfig (TSysConfig: each FTSysCode names a
-- global of cVB); the back office's configuration download replaces a row of the same code
-- Rows per page of the document lists (wBwsDoc)
INSERT INTO [dbo].[TSysConfig] ([FTSysCode], [FTSysApp], [FTSysKey], [FTSysSeq], [FTSysStaDataType], [FTSysStaDefValue], [FTSysStaUsrValue], [FDCreateOn], [FTCreateBy])
SELECT 'nVB_PdtPerPage', 'PS', 'Browse', '1', '1', '10', '', GETDATE(), 'Setup' WHERE NOT EXISTS (SELECT FTSysCode FROM [dbo].[TSysConfig] WHERE FTSysCode = 'nVB_PdtPerPage');
-- Process logs (cLogPrc): 1 = sent to the log queue as they are written, 2 = kept to send later
INSERT INTO [dbo].[TSysConfig] ([FTSysCode], [FTSysApp], [FTSysKey], [FTSysSeq], [FTSysStaDataType], [FTSysStaDefValue], [FTSysStaUsrValue], [FDCreateOn], [FTCreateBy])
SELECT 'nVB_OptionSyncLog', 'PS', 'Log', '1', '1', '1', '', GETDATE(), 'Setup' WHERE NOT EXISTS (SELECT FTSysCode FROM [dbo].[TSysConfig] WHERE FTSysCode = 'nVB_OptionSyncLog');
INSERT INTO [dbo].[TSysConfig] ([FTSysCode], [FTSysApp], [FTSysKey], [FTSysSeq], [FTSysStaDataType], [FTSysStaDefValue], [FTSysStaUsrValue], [FDCreateOn], [FTCreateBy])
SELECT 'nVB_NotRealtimeLog', 'PS', 'Log', '1', '1', '1', '', GETDATE(), 'Setup' WHERE NOT EXISTS (SELECT FTSysCode FROM [dbo].[TSysConfig] WHERE FTSysCode = 'nVB_NotRealtimeLog');
-- Queue of the process logs on the head office's RabbitMQ
INSERT INTO [dbo].[TSysConfig] ([FTSysCode], [FTSysApp], [FTSysKey], [FTSysSeq], [FTSysStaDataType], [FTSysStaDefValue], [FTSysStaUsrValue], [FDCreateOn], [FTCreateBy])
SELECT 'tVB_QueueLog', 'PS', 'Log', '1', '0', 'CN_LogPrc', '', GETDATE(), 'Setup' WHERE NOT EXISTS (SELECT FTSysCode FROM [dbo].[TSysConfig] WHERE FTSysCode = 'tVB_QueueLog');
-- Prints: originals of a slip (cCard top-up), originals and copies of a tax invoice, and the
-- invoice kind ("2" = credit: originals and copies, else one print; wReportPreview)
INSERT INTO [dbo].[TSysConfig] ([FTSysCode], [FTSysApp], [FTSysKey], [FTSysSeq], [FTSysStaDataType], [FTSysStaDefValue], [FTSysStaUsrValue], [FDCreateOn], [FTCreateBy])
SELECT 'nVB_PrnSlipMaster', 'PS', 'Print', '1', '1', '1', '', GETDATE(), 'Setup' WHERE NOT EXISTS (SELECT FTSysCode FROM [dbo].[TSysConfig] WHERE FTSysCode = 'nVB_PrnSlipMaster');
INSERT INTO [dbo].[TSysConfig] ([FTSysCode], [FTSysApp], [FTSysKey], [FTSysSeq], [FTSysStaDataType], [FTSysStaDefValue], [FTSysStaUsrValue], [FDCreateOn], [FTCreateBy])
SELECT 'nVB_PrnTaxMaster', 'PS', 'Print', '1', '1', '1', '', GETDATE(), 'Setup' WHERE NOT EXISTS (SELECT FTSysCode FROM [dbo].[TSysConfig] WHERE FTSysCode = 'nVB_PrnTaxMaster');
INSERT INTO [dbo].[TSysConfig] ([FTSysCode], [FTSysApp], [FTSysKey], [FTSysSeq], [FTSysStaDataType], [FTSysStaDefValue], [FTSysStaUsrValue], [FDCreateOn], [FTCreateBy])
SELECT 'nVB_PrnTaxCopy', 'PS', 'Print', '1', '1', '1', '', GETDATE(), 'Setup' WHERE NOT EXISTS (SELECT FTSysCode FROM [dbo].[TSysConfig] WHERE FTSysCode = 'nVB_PrnTaxCopy');
INSERT INTO [dbo].[TSysConfig] ([FTSysCode], [FTSysApp], [FTSysKey], [FTSysSeq], [FTSysStaDataType], [FTSysStaDefValue], [FTSysStaUsrValue], [FDCreateOn], [FTCreateBy])
SELECT 'tVB_CshOrCrd', 'PS', 'Print', '1', '0', '1', '', GETDATE(), 'Setup' WHERE NOT EXISTS (SELECT FTSysCode FROM [dbo].[TSysConfig] WHERE FTSysCode = 'tVB_CshOrCrd');
-- Withholding-tax rate (%) each new line of a certificate starts with (wWhTax)
INSERT INTO [dbo].[TSysConfig] ([FTSysCode], [FTSysApp], [FTSysKey], [FTSysSeq], [FTSysStaDataType], [FTSysStaDefValue], [FTSysStaUsrValue], [FDCreateOn], [FTCreateBy])
SELECT 'cVB_WhTaxValue', 'PS', 'WhTax', '1', '1', '3', '', GETDATE(), 'Setup' WHERE NOT EXISTS (SELECT FTSysCode FROM [dbo].[TSysConfig] WHERE FTSysCode = 'cVB_WhTaxValue');
-- Form of the buyers' tax addresses (wFullTax, wCancelFullTax, wWhTax, cWhTax): 1 = in parts (number, road,
-- sub-district, district, province, postcode), 2 = free text; the back office serves its addresses in parts
INSERT INTO [dbo].[TSysConfig] ([FTSysCode], [FTSysApp], [FTSysKey], [FTSysSeq], [FTSysStaDataType], [FTSysStaDefValue], [FTSysStaUsrValue], [FDCreateOn], [FTCreateBy])
SELECT 'nVB_AddressTypeCst', 'PS', 'Address', '1', '1', '1', '', GETDATE(), 'Setup' WHERE NOT EXISTS (SELECT FTSysCode FROM [dbo].[TSysConfig] WHERE FTSysCode = 'nVB_AddressTypeCst');
