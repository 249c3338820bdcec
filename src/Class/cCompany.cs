using System;
using System.Collections.Generic;
using System.Text;

namespace TeldeVan.Class
{
    /// <summary>
    /// Company of the program (TCNMComp)
    /// </summary>
    public class cCompany
    {
        /// <summary>
        /// Load the company into cVB (code, VAT included / excluded, VAT code, currency)
        /// </summary>
        public void C_GETxCompany()
        {
            StringBuilder oSql;
            try
            {
                oSql = new StringBuilder();
                oSql.AppendLine("SELECT TOP 1 FTCmpCode, FTCmpRetInOrEx, FTVatCode, FTRteCode");
                oSql.AppendLine("FROM TCNMComp WITH(NOLOCK)");
                foreach (IDictionary<string, object> oComp in new cDatabase().C_GETaDataQueryPrm<object>(oSql.ToString(), null))
                {
                    cVB.tVB_CmpCode = Convert.ToString(oComp["FTCmpCode"]);
                    // the e-tax gateway knows the merchant by the company's code
                    cVB.tVB_ETaxCmpCode = cVB.tVB_CmpCode;
                    cVB.tVB_VATInOrEx = Convert.ToString(oComp["FTCmpRetInOrEx"]);
                    cVB.tVB_VatCode = Convert.ToString(oComp["FTVatCode"]);
                    cVB.tVB_RateCode = Convert.ToString(oComp["FTRteCode"]);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cCompany", "C_GETxCompany : " + oEx.Message, true);
            }
            finally
            {
                oSql = null;
            }
        }

        /// <summary>
        /// Logo of the company (TCNMImgObj of TCNMComp); null when it has none on this terminal.
        /// </summary>
        public System.Drawing.Image C_GEToImageLogo()
        {
            try
            {
                string tPath = new cDatabase().C_GEToDataQueryPrm<string>(
                    "SELECT TOP 1 FTImgObj FROM TCNMImgObj WITH(NOLOCK) WHERE FTImgTable = 'TCNMComp' AND FTImgRefID = @ptCmpCode ORDER BY FNImgSeq",
                    new { ptCmpCode = cVB.tVB_CmpCode ?? "" }, cVB.nVB_CmdTimeout);
                if (!string.IsNullOrEmpty(tPath) && System.IO.File.Exists(tPath))
                {
                    using (System.Drawing.Image oImg = System.Drawing.Image.FromFile(tPath))
                    {
                        return new System.Drawing.Bitmap(oImg);
                    }
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cCompany", "C_GEToImageLogo : " + oEx.Message, true);
            }
            return null;
        }
    }
}
