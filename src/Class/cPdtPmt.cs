using System;
using System.Data;
using System.Data.SqlClient;

namespace TeldeVan.Class
{
    /// <summary>
    /// Prepares downloaded promotion and price data of this branch for sale
    /// </summary>
    public class cPdtPmt
    {
        /// <summary>
        /// Prepare the promotion data of this branch again from the promotion tables
        /// (stored procedure STP_PRCxPreparePdtPmt, result in @FNResult, -1 = error)
        /// </summary>
        public void C_PRCxPdtPmt()
        {
            C_PRCxPrepare("STP_PRCxPreparePdtPmt", "C_PRCxPdtPmt");
        }

        /// <summary>
        /// Make the prices on sale (TPSTPdtPrice) again from the downloaded prices
        /// (stored procedure STP_PRCxPreparePdtPrice, result in @FNResult, -1 = error)
        /// </summary>
        public void C_PRCxPdtPrice()
        {
            C_PRCxPrepare("STP_PRCxPreparePdtPrice", "C_PRCxPdtPrice");
        }

        /// <summary>
        /// Run one prepare procedure for cVB.tVB_BchCode and log its result
        /// </summary>
        private void C_PRCxPrepare(string ptStoreName, string ptMethod)
        {
            SqlParameter[] aoPara;
            try
            {
                aoPara = new SqlParameter[]
                {
                    new SqlParameter("@ptBchCode", SqlDbType.VarChar, 5){ Value = cVB.tVB_BchCode ?? string.Empty },
                    new SqlParameter("@FNResult", SqlDbType.Int){ Direction = ParameterDirection.Output },
                };
                bool bResult = new cDatabase().C_DATbExecuteStoreProcedure(cVB.oVB_Config, ptStoreName, ref aoPara, "@FNResult");
                new cLog().C_WRTxLog("cPdtPmt", ptMethod + " : " + ptStoreName + " Result = " + bResult, !bResult || cVB.bVB_AlwPrnLog);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cPdtPmt", ptMethod + " : " + oEx.Message, true);
            }
        }
    }
}
