using System;
using System.Data;

namespace TeldeVan.Class
{
    /// <summary>
    /// Discount policy of the bill: whether a discount function may be used, and the amount a
    /// bill discount may be taken from.
    /// </summary>
    public class cDiscPolicy
    {
        /// <summary>
        /// Whether the user's roles allow the discount function (TCNTUsrFuncRpt).
        /// </summary>
        /// <param name="ptCallByName">discount function (C_KBDxDiscountCoupon ...)</param>
        /// <param name="pnType">1 = line discount, 2 = bill discount</param>
        public bool C_CHKbkDiscPolicy(string ptCallByName, int pnType)
        {
            try
            {
                return new cFunctionKeyboard().C_CHKbAllowFunction(cVB.tVB_KbdScreen, ptCallByName, "");
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cDiscPolicy", "C_CHKbkDiscPolicy : " + oEx.Message, true);
            }
            return false;
        }

        /// <summary>
        /// Amount a discount may be taken from. On the payment of a document (receipt) it is the
        /// amount still due; on a sale, the net of the bill's lines that allow a discount.
        /// </summary>
        /// <param name="pnType">1 = line discount, 2 = bill discount</param>
        /// <param name="ptStaPrice">price status of the terminal</param>
        public decimal C_GETcGetAmtAlwDisc(int pnType, string ptStaPrice)
        {
            try
            {
                if (cPayment.nC_ModePayment == 2 || cVB.oVB_RcvPayment != null)
                {
                    return cVB.cVB_AmtTotalCal;
                }
                return new cDatabase().C_GEToDataQueryPrm<decimal>("SELECT ISNULL(SUM(FCXsdNetAfHD),0) FROM " + cSale.tC_TblSalDT +
                    " WHERE FTXshDocNo = @ptDocNo AND FTXsdStaAlwDis = '1' AND FTXsdStaPdt <> '4'", new { ptDocNo = cVB.tVB_DocNo ?? "" }, cVB.nVB_CmdTimeout);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cDiscPolicy", "C_GETcGetAmtAlwDisc : " + oEx.Message, true);
            }
            return 0;
        }
    }
}
