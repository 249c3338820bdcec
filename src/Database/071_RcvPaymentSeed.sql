-- Receive payment (JOBS 9, 10): the rows the payment screen needs to pay from the screen.
-- Pay types (TFNMRcv: cash, foreign currency, coupon, store debit card, withholding-tax certificate), the pay functions of
-- group '031' that call them (TPSMFuncDT / _L, FTSysCode = the pay type's code), the number
-- format of the receipt (TCNTAuto for TARTSpHD: RP + POS + 5-digit running number), the local
-- currency and one foreign currency with its rate (TFNMRate / _L), and the quick amounts
-- (TFNMBankNote). Each INSERT adds its row only when it is not there, so the file can run twice.

-- Pay types: code, format, allow change, allow cancel, pay last (part payment), reason,
-- slips, copies, cash or credit customers ('' = both), coupon document of the pay type.
INSERT INTO TFNMRcv (FTRcvCode, FTAgnCode, FTFmtCode, FTRcvStaUse, FTAppStaAlwRet, FTAppStaAlwCancel, FTAppStaPayLast, FTRcvStaReason,
    FNRcvQtySlip, FNRcvQtyCopy, FTRcvStaCshOrCrd, FTRcvRefDoc, FTObjCode, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)
SELECT '001', '', '001', '1', '1', '1', '1', '0', 1, 0, '', NULL, '', GETDATE(), 'seed', GETDATE(), 'seed'
WHERE NOT EXISTS (SELECT 1 FROM TFNMRcv WHERE FTRcvCode = '001');

INSERT INTO TFNMRcv (FTRcvCode, FTAgnCode, FTFmtCode, FTRcvStaUse, FTAppStaAlwRet, FTAppStaAlwCancel, FTAppStaPayLast, FTRcvStaReason,
    FNRcvQtySlip, FNRcvQtyCopy, FTRcvStaCshOrCrd, FTRcvRefDoc, FTObjCode, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)
SELECT '007', '', '001', '1', '1', '1', '1', '0', 1, 0, '', NULL, '', GETDATE(), 'seed', GETDATE(), 'seed'
WHERE NOT EXISTS (SELECT 1 FROM TFNMRcv WHERE FTRcvCode = '007');

INSERT INTO TFNMRcv (FTRcvCode, FTAgnCode, FTFmtCode, FTRcvStaUse, FTAppStaAlwRet, FTAppStaAlwCancel, FTAppStaPayLast, FTRcvStaReason,
    FNRcvQtySlip, FNRcvQtyCopy, FTRcvStaCshOrCrd, FTRcvRefDoc, FTObjCode, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)
SELECT '004', '', '004', '1', '0', '1', '1', '0', 1, 0, '', 'CP0000124000001', '', GETDATE(), 'seed', GETDATE(), 'seed'
WHERE NOT EXISTS (SELECT 1 FROM TFNMRcv WHERE FTRcvCode = '004');

INSERT INTO TFNMRcv (FTRcvCode, FTAgnCode, FTFmtCode, FTRcvStaUse, FTAppStaAlwRet, FTAppStaAlwCancel, FTAppStaPayLast, FTRcvStaReason,
    FNRcvQtySlip, FNRcvQtyCopy, FTRcvStaCshOrCrd, FTRcvRefDoc, FTObjCode, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)
SELECT '011', '', '011', '1', '0', '1', '1', '0', 1, 0, '', NULL, '', GETDATE(), 'seed', GETDATE(), 'seed'
WHERE NOT EXISTS (SELECT 1 FROM TFNMRcv WHERE FTRcvCode = '011');

INSERT INTO TFNMRcv (FTRcvCode, FTAgnCode, FTFmtCode, FTRcvStaUse, FTAppStaAlwRet, FTAppStaAlwCancel, FTAppStaPayLast, FTRcvStaReason,
    FNRcvQtySlip, FNRcvQtyCopy, FTRcvStaCshOrCrd, FTRcvRefDoc, FTObjCode, FDLastUpdOn, FTLastUpdBy, FDCreateOn, FTCreateBy)
SELECT '016', '', '016', '1', '0', '1', '1', '0', 1, 0, '', NULL, '', GETDATE(), 'seed', GETDATE(), 'seed'
WHERE NOT EXISTS (SELECT 1 FROM TFNMRcv WHERE FTRcvCode = '016');

-- Pay functions of the payment screen (group '031'): one button of 1 x 1 each, in use, each
-- its own licensed product (PS031 + the pay type's code; its dates come with the licences).
INSERT INTO TPSMFuncDT (FTGhdCode, FTSysCode, FTGdtCallByName, FNGdtPage, FNGdtUsrSeq, FNGdtBtnSizeX, FNGdtBtnSizeY, FTGdtSysUse, FTGdtStaUse, FTLicPdtCode)
SELECT '031', '001', 'C_KBDxCash', 1, 1, 1, 1, '1', '1', 'PS031001'
WHERE NOT EXISTS (SELECT 1 FROM TPSMFuncDT WHERE FTGhdCode = '031' AND FTSysCode = '001');

INSERT INTO TPSMFuncDT (FTGhdCode, FTSysCode, FTGdtCallByName, FNGdtPage, FNGdtUsrSeq, FNGdtBtnSizeX, FNGdtBtnSizeY, FTGdtSysUse, FTGdtStaUse, FTLicPdtCode)
SELECT '031', '007', 'C_KBDxCurrency', 1, 2, 1, 1, '1', '1', 'PS031007'
WHERE NOT EXISTS (SELECT 1 FROM TPSMFuncDT WHERE FTGhdCode = '031' AND FTSysCode = '007');

INSERT INTO TPSMFuncDT (FTGhdCode, FTSysCode, FTGdtCallByName, FNGdtPage, FNGdtUsrSeq, FNGdtBtnSizeX, FNGdtBtnSizeY, FTGdtSysUse, FTGdtStaUse, FTLicPdtCode)
SELECT '031', '004', 'C_KBDxCoupon', 1, 3, 1, 1, '1', '1', 'PS031004'
WHERE NOT EXISTS (SELECT 1 FROM TPSMFuncDT WHERE FTGhdCode = '031' AND FTSysCode = '004');

INSERT INTO TPSMFuncDT (FTGhdCode, FTSysCode, FTGdtCallByName, FNGdtPage, FNGdtUsrSeq, FNGdtBtnSizeX, FNGdtBtnSizeY, FTGdtSysUse, FTGdtStaUse, FTLicPdtCode)
SELECT '031', '011', 'C_KBDxStoreDebit', 1, 4, 1, 1, '1', '1', 'PS031011'
WHERE NOT EXISTS (SELECT 1 FROM TPSMFuncDT WHERE FTGhdCode = '031' AND FTSysCode = '011');

INSERT INTO TPSMFuncDT (FTGhdCode, FTSysCode, FTGdtCallByName, FNGdtPage, FNGdtUsrSeq, FNGdtBtnSizeX, FNGdtBtnSizeY, FTGdtSysUse, FTGdtStaUse, FTLicPdtCode)
SELECT '031', '016', 'C_KBDxWhTax', 1, 5, 1, 1, '1', '1', 'PS031016'
WHERE NOT EXISTS (SELECT 1 FROM TPSMFuncDT WHERE FTGhdCode = '031' AND FTSysCode = '016');

-- Names of the pay functions: 1 = Thai, 2 = English (ePOS_Lang).
INSERT INTO TPSMFuncDT_L (FTGhdCode, FTSysCode, FNLngID, FTGdtName)
SELECT '031', '001', 1, N'เงินสด' WHERE NOT EXISTS (SELECT 1 FROM TPSMFuncDT_L WHERE FTGhdCode = '031' AND FTSysCode = '001' AND FNLngID = 1);
INSERT INTO TPSMFuncDT_L (FTGhdCode, FTSysCode, FNLngID, FTGdtName)
SELECT '031', '001', 2, 'Cash' WHERE NOT EXISTS (SELECT 1 FROM TPSMFuncDT_L WHERE FTGhdCode = '031' AND FTSysCode = '001' AND FNLngID = 2);
INSERT INTO TPSMFuncDT_L (FTGhdCode, FTSysCode, FNLngID, FTGdtName)
SELECT '031', '007', 1, N'เงินตราต่างประเทศ' WHERE NOT EXISTS (SELECT 1 FROM TPSMFuncDT_L WHERE FTGhdCode = '031' AND FTSysCode = '007' AND FNLngID = 1);
INSERT INTO TPSMFuncDT_L (FTGhdCode, FTSysCode, FNLngID, FTGdtName)
SELECT '031', '007', 2, 'Foreign currency' WHERE NOT EXISTS (SELECT 1 FROM TPSMFuncDT_L WHERE FTGhdCode = '031' AND FTSysCode = '007' AND FNLngID = 2);
INSERT INTO TPSMFuncDT_L (FTGhdCode, FTSysCode, FNLngID, FTGdtName)
SELECT '031', '004', 1, N'คูปอง' WHERE NOT EXISTS (SELECT 1 FROM TPSMFuncDT_L WHERE FTGhdCode = '031' AND FTSysCode = '004' AND FNLngID = 1);
INSERT INTO TPSMFuncDT_L (FTGhdCode, FTSysCode, FNLngID, FTGdtName)
SELECT '031', '004', 2, 'Coupon' WHERE NOT EXISTS (SELECT 1 FROM TPSMFuncDT_L WHERE FTGhdCode = '031' AND FTSysCode = '004' AND FNLngID = 2);
INSERT INTO TPSMFuncDT_L (FTGhdCode, FTSysCode, FNLngID, FTGdtName)
SELECT '031', '011', 1, N'บัตรเงินสด' WHERE NOT EXISTS (SELECT 1 FROM TPSMFuncDT_L WHERE FTGhdCode = '031' AND FTSysCode = '011' AND FNLngID = 1);
INSERT INTO TPSMFuncDT_L (FTGhdCode, FTSysCode, FNLngID, FTGdtName)
SELECT '031', '011', 2, 'Store debit card' WHERE NOT EXISTS (SELECT 1 FROM TPSMFuncDT_L WHERE FTGhdCode = '031' AND FTSysCode = '011' AND FNLngID = 2);
INSERT INTO TPSMFuncDT_L (FTGhdCode, FTSysCode, FNLngID, FTGdtName)
SELECT '031', '016', 1, N'หนังสือรับรองหัก ณ ที่จ่าย' WHERE NOT EXISTS (SELECT 1 FROM TPSMFuncDT_L WHERE FTGhdCode = '031' AND FTSysCode = '016' AND FNLngID = 1);
INSERT INTO TPSMFuncDT_L (FTGhdCode, FTSysCode, FNLngID, FTGdtName)
SELECT '031', '016', 2, 'Withholding tax certificate' WHERE NOT EXISTS (SELECT 1 FROM TPSMFuncDT_L WHERE FTGhdCode = '031' AND FTSysCode = '016' AND FNLngID = 2);

-- Number of the receipt: RP, the POS code, a running number of 5 digits (RPT900001).
INSERT INTO TCNTAuto (FTSatTblName, FTSatStaDocType, FTSatStaDefUsage, FTSatDefChar, FTSatDefBch, FTSatDefPosShp, FTSatDefYear,
    FTSatDefMonth, FTSatDefDay, FTSatDefSep, FTSatDefNum)
SELECT 'TARTSpHD', '1', '1', 'RP', '0', '0', '0', '0', '0', '0', '00000'
WHERE NOT EXISTS (SELECT 1 FROM TCNTAuto WHERE FTSatTblName = 'TARTSpHD' AND FTSatStaDocType = '1');

-- Currencies: baht (local) and US dollar at 33.50 baht, rounded to the nearer cent.
INSERT INTO TFNMRate (FTRteCode, FTAgnCode, FCRteRate, FCRteFraction, FTRteType, FTRteSign, FTRteIsoCode, FTRteStaLocal, FTRteStaUse)
SELECT 'THB', '', 1, 0.01, '3', N'฿', 'THB', '1', '1'
WHERE NOT EXISTS (SELECT 1 FROM TFNMRate WHERE FTRteCode = 'THB');

INSERT INTO TFNMRate (FTRteCode, FTAgnCode, FCRteRate, FCRteFraction, FTRteType, FTRteSign, FTRteIsoCode, FTRteStaLocal, FTRteStaUse)
SELECT 'USD', '', 33.5, 0.01, '3', '$', 'USD', '0', '1'
WHERE NOT EXISTS (SELECT 1 FROM TFNMRate WHERE FTRteCode = 'USD');

INSERT INTO TFNMRate_L (FTRteCode, FNLngID, FTRteName)
SELECT 'THB', 1, N'บาท' WHERE NOT EXISTS (SELECT 1 FROM TFNMRate_L WHERE FTRteCode = 'THB' AND FNLngID = 1);
INSERT INTO TFNMRate_L (FTRteCode, FNLngID, FTRteName)
SELECT 'THB', 2, 'Baht' WHERE NOT EXISTS (SELECT 1 FROM TFNMRate_L WHERE FTRteCode = 'THB' AND FNLngID = 2);
INSERT INTO TFNMRate_L (FTRteCode, FNLngID, FTRteName)
SELECT 'USD', 1, N'ดอลลาร์สหรัฐ' WHERE NOT EXISTS (SELECT 1 FROM TFNMRate_L WHERE FTRteCode = 'USD' AND FNLngID = 1);
INSERT INTO TFNMRate_L (FTRteCode, FNLngID, FTRteName)
SELECT 'USD', 2, 'US dollar' WHERE NOT EXISTS (SELECT 1 FROM TFNMRate_L WHERE FTRteCode = 'USD' AND FNLngID = 2);

-- Quick amounts of the payment screen: bank notes of the local currency.
INSERT INTO TFNMBankNote (FTAgnCode, FTBntCode, FTRteCode, FCBntRateAmt, FTBntStaShw)
SELECT '', 'THB100', 'THB', 100, '1' WHERE NOT EXISTS (SELECT 1 FROM TFNMBankNote WHERE FTBntCode = 'THB100');
INSERT INTO TFNMBankNote (FTAgnCode, FTBntCode, FTRteCode, FCBntRateAmt, FTBntStaShw)
SELECT '', 'THB500', 'THB', 500, '1' WHERE NOT EXISTS (SELECT 1 FROM TFNMBankNote WHERE FTBntCode = 'THB500');
INSERT INTO TFNMBankNote (FTAgnCode, FTBntCode, FTRteCode, FCBntRateAmt, FTBntStaShw)
SELECT '', 'THB1000', 'THB', 1000, '1' WHERE NOT EXISTS (SELECT 1 FROM TFNMBankNote WHERE FTBntCode = 'THB1000');
