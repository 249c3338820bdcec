using System;
using System.Collections.Generic;
using TeldeVan.Models.Database;

namespace TeldeVan.Class
{
    /// <summary>
    /// Bank notes of the local currency (TFNMBankNote): the quick amounts of the payment screen.
    /// </summary>
    public class cBankNote
    {
        /// <summary>
        /// Bank notes shown (FTBntStaShw = '1') of the local currency, smallest first, with their image.
        /// </summary>
        public List<cmlTFNMBankNote> C_GETaBanknote()
        {
            try
            {
                return new cDatabase().C_GETaDataQueryPrm<cmlTFNMBankNote>(
                    "SELECT BNT.FTAgnCode, BNT.FTBntCode, BNT.FTRteCode, BNT.FCBntRateAmt, BNT.FTBntStaShw, IMG.FTImgObj" +
                    " FROM TFNMBankNote BNT WITH(NOLOCK)" +
                    " LEFT JOIN TCNMImgObj IMG WITH(NOLOCK) ON IMG.FTImgRefID = BNT.FTBntCode AND IMG.FTImgTable = 'TFNMBankNote'" +
                    " WHERE ISNULL(BNT.FTBntStaShw,'1') = '1' AND (ISNULL(@ptRteCode,'') = '' OR BNT.FTRteCode = @ptRteCode)" +
                    " ORDER BY BNT.FCBntRateAmt",
                    new { ptRteCode = cVB.tVB_RateCode ?? "" }, cVB.nVB_CmdTimeout) ?? new List<cmlTFNMBankNote>();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cBankNote", "C_GETaBanknote : " + oEx.Message, true);
            }
            return new List<cmlTFNMBankNote>();
        }
    }
}
