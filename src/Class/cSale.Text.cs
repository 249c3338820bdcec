using System;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace TeldeVan.Class
{
    /// <summary>
    /// Sale of this POS: amounts in words, the working tables of the bill header, the change log
    /// that the upload sync reads, and drawing a picture on a slip.
    /// </summary>
    public static partial class cSale
    {
        private static string tC_SalHD;
        private static string tC_SalHDCst;

        /// <summary>
        /// <c>tC_TblSalHD</c> Header of the bill (TSHD + POS code unless set).
        /// </summary>
        public static string tC_TblSalHD
        {
            get { return tC_SalHD ?? "TSHD" + cVB.tVB_PosCode; }
            set { tC_SalHD = value; }
        }

        /// <summary>
        /// <c>tC_TblSalHDCst</c> Customer of the bill (TSHDCst + POS code unless set).
        /// </summary>
        public static string tC_TblSalHDCst
        {
            get { return tC_SalHDCst ?? "TSHDCst" + cVB.tVB_PosCode; }
            set { tC_SalHDCst = value; }
        }

        /// <summary>
        /// Queue a document for the upload sync: a row of TCNTTmpLogChg (type, code, document)
        /// with status '' that cSyncData.C_PRCxSyncUld picks up. Type 121 (attached files) is
        /// keyed as the document's TCNMFleObj rows that C_SYNbFileAttach joins (document in
        /// FTLogCode, its FTFleRefID2 in FTLogDocNo), one row per such pair, none for a document
        /// without files; a receipt of payment (133) by the branch and the document, as
        /// C_SYNbRcvPayment joins it; a tax document (90) and a certificate (122) by the shift of
        /// their header, which C_SYNbTax and C_SYNbWhTax join on, so that a cancel or a print in a
        /// later shift, or of a copy from the back office, is uploaded too; every other type by the
        /// current shift and the document.
        /// </summary>
        /// <param name="pnLogType">90 tax document, 121 its files, 111 top-up ...</param>
        /// <param name="ptDocNo">document number</param>
        /// <param name="pbAlwDup">false: no second waiting row for the same type and document</param>
        public static void C_PRCxAdd2TmpLogChg(int pnLogType, string ptDocNo, bool pbAlwDup = false)
        {
            try
            {
                string tLogCode = pnLogType == 121 ? ptDocNo : pnLogType == 133 ? cVB.tVB_BchCode : cVB.tVB_ShfCode;
                string tLogDocNo = pnLogType == 121 ? "" : ptDocNo;
                string tTblHD = pnLogType == 90 ? "TPSTTaxHD" : pnLogType == 122 ? "TPSTWhTaxHD" : null;
                if (tTblHD != null) tLogCode = new cDatabase().C_GEToDataQueryPrm<string>("SELECT TOP 1 FTShfCode FROM " + tTblHD + " WITH(NOLOCK) WHERE FTXshDocNo = @ptDocNo", new { ptDocNo }) ?? tLogCode;
                StringBuilder oSql = new StringBuilder();
                if (pnLogType == 121)
                {
                    oSql.AppendLine("INSERT INTO TCNTTmpLogChg (FNLogType, FTLogCode, FTLogDocNo, FTLogStaPrc, FDLastUpdOn, FDCreateOn)");
                    oSql.AppendLine("SELECT DISTINCT 121, FLE.FTFleRefID1, FLE.FTFleRefID2, '', GETDATE(), GETDATE() FROM TCNMFleObj FLE WHERE FLE.FTFleRefID1 = @ptLogCode");
                    if (!pbAlwDup)
                    {
                        oSql.AppendLine("AND NOT EXISTS (SELECT FNLogType FROM TCNTTmpLogChg WHERE FNLogType = 121 AND FTLogCode = FLE.FTFleRefID1 AND ISNULL(FTLogDocNo,'') = ISNULL(FLE.FTFleRefID2,'') AND ISNULL(FTLogStaPrc,'') = '')");
                    }
                }
                else
                {
                    if (!pbAlwDup)
                    {
                        oSql.AppendLine("IF NOT EXISTS (SELECT FNLogType FROM TCNTTmpLogChg WHERE FNLogType = @pnLogType AND FTLogCode = @ptLogCode AND ISNULL(FTLogDocNo,'') = @ptLogDocNo AND ISNULL(FTLogStaPrc,'') = '')");
                    }
                    oSql.AppendLine("INSERT INTO TCNTTmpLogChg (FNLogType, FTLogCode, FTLogDocNo, FTLogStaPrc, FDLastUpdOn, FDCreateOn) VALUES (@pnLogType, @ptLogCode, @ptLogDocNo, '', GETDATE(), GETDATE())");
                }
                new cDatabase().C_SETnDataQueryPrm(oSql.ToString(), new { pnLogType, ptLogCode = tLogCode ?? "", ptLogDocNo = tLogDocNo ?? "" }, cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSale", "C_PRCxAdd2TmpLogChg : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Draw a picture centred at the top of a slip, shrunk to the slip width when wider, and
        /// move the cursor pnStartY below it.
        /// </summary>
        public static void C_PRCxPrintPicAndResize(Image poImage, Graphics poGraphic, int pnWidth, int pnLeft, ref int pnStartY)
        {
            try
            {
                if (poImage == null || poGraphic == null) return;
                int nW = poImage.Width;
                int nH = poImage.Height;
                if (nW > pnWidth && nW > 0)
                {
                    nH = nH * pnWidth / nW;
                    nW = pnWidth;
                }
                int nX = pnLeft + Math.Max(0, (pnWidth - nW) / 2);
                poGraphic.DrawImage(poImage, new Rectangle(nX, pnStartY, nW, nH));
                pnStartY += nH;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cSale", "C_PRCxPrintPicAndResize : " + oEx.Message, true);
            }
        }

        #region "Amount in words"

        private static readonly string[] atC_ThNum = { "", "หนึ่ง", "สอง", "สาม", "สี่", "ห้า", "หก", "เจ็ด", "แปด", "เก้า" };
        private static readonly string[] atC_ThPos = { "", "สิบ", "ร้อย", "พัน", "หมื่น", "แสน" };

        /// <summary>
        /// Thai words of an amount given as text ("1,234.50" => หนึ่งพันสองร้อยสามสิบสี่บาทห้าสิบสตางค์;
        /// no satang gives ...บาทถ้วน). Empty for text that is not a number.
        /// </summary>
        public static string C_GETtGndTextTH(string ptAmount)
        {
            decimal cAmt;
            if (!decimal.TryParse((ptAmount ?? "").Replace(",", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out cAmt)) return "";
            string tSign = cAmt < 0 ? "ลบ" : "";
            cAmt = Math.Round(Math.Abs(cAmt), 2, MidpointRounding.AwayFromZero);
            long nBaht = (long)Math.Floor(cAmt);
            int nSatang = (int)((cAmt - nBaht) * 100);
            string tBaht = nBaht == 0 ? (nSatang == 0 ? "ศูนย์" : "") : C_GETtThNumber(nBaht);
            string tText = tBaht.Length > 0 ? tBaht + "บาท" : "";
            tText += nSatang == 0 ? "ถ้วน" : C_GETtThNumber(nSatang) + "สตางค์";
            return tSign + tText;
        }

        /// <summary>Thai words of a whole number (groups of a million).</summary>
        private static string C_GETtThNumber(long pnValue)
        {
            return C_GETtDigitWords(pnValue, atC_ThNum, atC_ThPos, "ล้าน", "สิบ", "ยี่สิบ", "เอ็ด");
        }

        /// <summary>
        /// Words of a whole number, digit by digit with its position word, in groups of a million
        /// (Thai and Lao: ten, twenty and a last one have words of their own).
        /// </summary>
        private static string C_GETtDigitWords(long pnValue, string[] patNum, string[] patPos, string ptMillion, string ptTen, string ptTwenty, string ptOneEnd)
        {
            if (pnValue >= 1000000)
            {
                return C_GETtDigitWords(pnValue / 1000000, patNum, patPos, ptMillion, ptTen, ptTwenty, ptOneEnd) + ptMillion
                    + C_GETtDigitWords(pnValue % 1000000, patNum, patPos, ptMillion, ptTen, ptTwenty, ptOneEnd);
            }
            StringBuilder oText = new StringBuilder();
            string tDigits = pnValue.ToString(CultureInfo.InvariantCulture);
            int nLen = tDigits.Length;
            for (int nI = 0; nI < nLen; nI++)
            {
                int nDigit = tDigits[nI] - '0';
                int nPos = nLen - nI - 1;
                if (nDigit == 0) continue;
                if (nPos == 1 && nDigit == 1) oText.Append(ptTen);
                else if (nPos == 1 && nDigit == 2) oText.Append(ptTwenty);
                else if (nPos == 0 && nDigit == 1 && nLen > 1) oText.Append(ptOneEnd);
                else oText.Append(patNum[nDigit] + patPos[nPos]);
            }
            return oText.ToString();
        }

        private static readonly string[] atC_EnOne = { "Zero", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten",
            "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
        private static readonly string[] atC_EnTen = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };

        /// <summary>English words of an amount: 1234.5 => One Thousand Two Hundred Thirty Four Baht And Fifty Satang.</summary>
        public static string C_GETtGndTextEN(decimal pcAmount)
        {
            string tSign = pcAmount < 0 ? "Minus " : "";
            decimal cAmt = Math.Round(Math.Abs(pcAmount), 2, MidpointRounding.AwayFromZero);
            long nBaht = (long)Math.Floor(cAmt);
            int nSatang = (int)((cAmt - nBaht) * 100);
            string tText = C_GETtEnNumber(nBaht) + " Baht";
            tText += nSatang == 0 ? " Only" : " And " + C_GETtEnNumber(nSatang) + " Satang";
            return tSign + tText;
        }

        /// <summary>English words of a whole number.</summary>
        private static string C_GETtEnNumber(long pnValue)
        {
            if (pnValue < 20) return atC_EnOne[pnValue];
            if (pnValue < 100) return atC_EnTen[pnValue / 10] + (pnValue % 10 > 0 ? " " + atC_EnOne[pnValue % 10] : "");
            if (pnValue < 1000) return atC_EnOne[pnValue / 100] + " Hundred" + (pnValue % 100 > 0 ? " " + C_GETtEnNumber(pnValue % 100) : "");
            string[] atUnit = { "Thousand", "Million", "Billion" };
            long[] anDiv = { 1000, 1000000, 1000000000 };
            for (int nI = anDiv.Length - 1; nI >= 0; nI--)
            {
                if (pnValue >= anDiv[nI])
                {
                    return C_GETtEnNumber(pnValue / anDiv[nI]) + " " + atUnit[nI] + (pnValue % anDiv[nI] > 0 ? " " + C_GETtEnNumber(pnValue % anDiv[nI]) : "");
                }
            }
            return "";
        }

        private static readonly string[] atC_LaoNum = { "ສູນ", "ໜຶ່ງ", "ສອງ", "ສາມ", "ສີ່", "ຫ້າ", "ຫົກ", "ເຈັດ", "ແປດ", "ເກົ້າ" };
        private static readonly string[] atC_LaoPos = { "", "ສິບ", "ຮ້ອຍ", "ພັນ", "ໝື່ນ", "ແສນ" };

        /// <summary>Lao words of an amount in kip (the decimals are dropped).</summary>
        public static string C_GETtGndTextLAO(decimal pcAmount)
        {
            long nKip = (long)Math.Floor(Math.Abs(pcAmount));
            return (pcAmount < 0 ? "ລົບ" : "") + (nKip == 0 ? atC_LaoNum[0] : C_GETtLaoNumber(nKip)) + "ກີບ";
        }

        /// <summary>Lao words of a whole number (groups of a million).</summary>
        private static string C_GETtLaoNumber(long pnValue)
        {
            return C_GETtDigitWords(pnValue, atC_LaoNum, atC_LaoPos, "ລ້ານ", "ສິບ", "ຊາວ", "ເອັດ");
        }

        private static readonly string[] atC_VieNum = { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };

        /// <summary>Vietnamese words of an amount in dong (the decimals are dropped).</summary>
        public static string C_GETtGndTextVIE(decimal pcAmount)
        {
            long nDong = (long)Math.Floor(Math.Abs(pcAmount));
            string tText = nDong == 0 ? atC_VieNum[0] : C_GETtVieNumber(nDong).Trim();
            if (tText.Length > 0) tText = char.ToUpper(tText[0]) + tText.Substring(1);
            return (pcAmount < 0 ? "Âm " : "") + tText + " đồng";
        }

        /// <summary>Vietnamese words of a whole number.</summary>
        private static string C_GETtVieNumber(long pnValue)
        {
            string[] atUnit = { "", " nghìn", " triệu", " tỷ" };
            StringBuilder oText = new StringBuilder();
            int nGroup = 0;
            while (pnValue > 0)
            {
                int nPart = (int)(pnValue % 1000);
                if (nPart > 0)
                {
                    oText.Insert(0, " " + C_GETtVieHundred(nPart, pnValue >= 1000) + atUnit[nGroup]);
                }
                pnValue /= 1000;
                nGroup++;
            }
            return oText.ToString();
        }

        /// <summary>Vietnamese words of 1..999 (pbFull: hundreds and "lẻ" spoken out).</summary>
        private static string C_GETtVieHundred(int pnValue, bool pbFull)
        {
            int nH = pnValue / 100, nT = (pnValue / 10) % 10, nU = pnValue % 10;
            StringBuilder oText = new StringBuilder();
            if (nH > 0 || pbFull) oText.Append(atC_VieNum[nH] + " trăm");
            if (nT > 1) oText.Append(" " + atC_VieNum[nT] + " mươi");
            else if (nT == 1) oText.Append(" mười");
            else if (nU > 0 && (nH > 0 || pbFull)) oText.Append(" lẻ");
            if (nU == 1 && nT > 1) oText.Append(" mốt");
            else if (nU == 5 && nT > 0) oText.Append(" lăm");
            else if (nU > 0) oText.Append(" " + atC_VieNum[nU]);
            return oText.ToString().Trim();
        }

        #endregion
    }
}
