using System;

namespace TeldeVan.Class
{
    /// <summary>
    /// Full tax invoice: print count of the document in preview.
    /// </summary>
    public partial class cTax
    {
        /// <summary>
        /// Function: เพิ่มจำนวนครั้งการพิมพ์ของใบกำกับภาษีเต็มรูป (cVB.tVB_DocNoResetPrint)
        /// </summary>
        public void C_PRCxIncreasePrnCount()
        {
            try
            {
                // A NULL count becomes 1.
                new cDatabase().C_SETnDataQueryPrm(
                    "UPDATE TPSTTaxHD SET FNXshDocPrint = ISNULL(FNXshDocPrint,0)+1 WHERE FTXshDocNo = @ptDocNo",
                    new { ptDocNo = cVB.tVB_DocNoResetPrint ?? "" }, cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cTax", "C_PRCxIncreasePrnCount : " + oEx.Message, true);
            }
        }
    }
}
