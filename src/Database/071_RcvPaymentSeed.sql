-- Receive payment: the rows the payment screen needs to pay from the screen.
-- The number format of the receipt (TCNTAuto for TARTSpHD: RP + POS + 5-digit running number)
-- and the quick amounts (TFNMBankNote). The pay types (TFNMRcv / _L), the pay functions of group
-- '031' (TPSMFuncDT / _L) and the currencies (TFNMRate / _L) come with the master download.
-- Each INSERT adds its row only when it is not there, so the file can run twice.

-- Number of the receipt: RP, the POS code, a running number of 5 digits (RPT900001).
INSERT INTO TCNTAuto (FTSatTblName, FTSatStaDocType, FTSatStaDefUsage, FTSatDefChar, FTSatDefBch, FTSatDefPosShp, FTSatDefYear,
    FTSatDefMonth, FTSatDefDay, FTSatDefSep, FTSatDefNum)
SELECT 'TARTSpHD', '1', '1', 'RP', '0', '0', '0', '0', '0', '0', '00000'
WHERE NOT EXISTS (SELECT 1 FROM TCNTAuto WHERE FTSatTblName = 'TARTSpHD' AND FTSatStaDocType = '1');

-- Number of the withholding-tax certificate (cWhTax.C_GENtWhTaxDocNo, document type 0): WT, a running number of 5 digits.
INSERT INTO TCNTAuto (FTSatTblName, FTSatStaDocType, FTSatStaDefUsage, FTSatDefChar, FTSatDefBch, FTSatDefPosShp, FTSatDefYear,
    FTSatDefMonth, FTSatDefDay, FTSatDefSep, FTSatDefNum)
SELECT 'TPSTWhTaxHD', '0', '1', 'WT', '0', '0', '0', '0', '0', '0', '00000'
WHERE NOT EXISTS (SELECT 1 FROM TCNTAuto WHERE FTSatTblName = 'TPSTWhTaxHD' AND FTSatStaDocType = '0');

-- Quick amounts of the payment screen: bank notes of the local currency.
INSERT INTO TFNMBankNote (FTAgnCode, FTBntCode, FTRteCode, FCBntRateAmt, FTBntStaShw)
SELECT '', 'THB100', 'THB', 100, '1' WHERE NOT EXISTS (SELECT 1 FROM TFNMBankNote WHERE FTBntCode = 'THB100');
INSERT INTO TFNMBankNote (FTAgnCode, FTBntCode, FTRteCode, FCBntRateAmt, FTBntStaShw)
SELECT '', 'THB500', 'THB', 500, '1' WHERE NOT EXISTS (SELECT 1 FROM TFNMBankNote WHERE FTBntCode = 'THB500');
INSERT INTO TFNMBankNote (FTAgnCode, FTBntCode, FTRteCode, FCBntRateAmt, FTBntStaShw)
SELECT '', 'THB1000', 'THB', 1000, '1' WHERE NOT EXISTS (SELECT 1 FROM TFNMBankNote WHERE FTBntCode = 'THB1000');
