using System;
using System.Collections.Generic;
using System.Linq;
using TeldeVan.Models.Webservice.Respond.Customer;
using TeldeVan.Models.Webservice.Respond.CustomerAddress;

namespace TeldeVan.Class
{
    /// <summary>
    /// Customers of the POS (TCNMCst, names TCNMCst_L, addresses TCNMCstAddress_L).
    /// </summary>
    public static class cCustomer
    {
        /// <summary>
        /// Customers matching every condition given (an empty condition matches all): name part,
        /// code, telephone, card / ID number, tax number, e-mail; ptStaActive "1" only active ones.
        /// Each comes with its first address in the current language.
        /// </summary>
        public static List<cmlResCstSch> C_SCHaCstSearch(string ptName, string ptCstCode, string ptTel, string ptCardID, string ptTaxNo, string ptEmail, string ptStaActive)
        {
            try
            {
                cDatabase oDatabase = new cDatabase();
                List<cmlResCstSch> aoCst = oDatabase.C_GETaDataQueryPrm<cmlResCstSch>(
                    "SELECT C.FTCstCode AS rtCstCode, L.FTCstName AS rtCstName, C.FTCstTel AS rtCstTel, C.FTCstFax AS rtCstFax, C.FTCstEmail AS rtCstEmail" +
                    ", C.FTCstTaxNo AS rtCstTaxNo, C.FTCstCardID AS rtCstCardID, C.FTCstType AS rtCstType" +
                    " FROM TCNMCst C LEFT JOIN TCNMCst_L L ON C.FTCstCode = L.FTCstCode AND L.FNLngID = @pnLng" +
                    " WHERE (@ptName = '' OR L.FTCstName LIKE '%' + @ptName + '%') AND (@ptCstCode = '' OR C.FTCstCode = @ptCstCode)" +
                    " AND (@ptTel = '' OR C.FTCstTel = @ptTel) AND (@ptCardID = '' OR C.FTCstCardID = @ptCardID)" +
                    " AND (@ptTaxNo = '' OR C.FTCstTaxNo = @ptTaxNo) AND (@ptEmail = '' OR C.FTCstEmail = @ptEmail)" +
                    " AND (@ptStaActive <> '1' OR ISNULL(C.FTCstStaActive,'1') = '1') ORDER BY C.FTCstCode",
                    new { pnLng = cVB.nVB_Language, ptName = ptName ?? "", ptCstCode = ptCstCode ?? "", ptTel = ptTel ?? "", ptCardID = ptCardID ?? "", ptTaxNo = ptTaxNo ?? "", ptEmail = ptEmail ?? "", ptStaActive = ptStaActive ?? "" }, cVB.nVB_CmdTimeout);
                foreach (cmlResCstSch oCst in aoCst)
                {
                    oCst.roCstAddrLng = oDatabase.C_GETaDataQueryPrm<cmlResInfoCstAddrLng>(
                        "SELECT FTCstCode AS rtCstCode, FTAddVersion AS rtAddVersion, FTAddV1No AS rtAddV1No, FTAddV1Soi AS rtAddV1Soi, FTAddV1Village AS rtAddV1Village" +
                        ", FTAddV1Road AS rtAddV1Road, FTAddV1SubDist AS rtAddV1SubDist, FTAddV1DstCode AS rtAddV1DstCode, FTAddV1PvnCode AS rtAddV1PvnCode" +
                        ", FTAddV1PostCode AS rtAddV1PostCode, FTAddV2Desc1 AS rtAddV2Desc1, FTAddV2Desc2 AS rtAddV2Desc2, FTAddName AS rtAddName" +
                        " FROM TCNMCstAddress_L WHERE FTCstCode = @ptCstCode AND FNLngID = @pnLng ORDER BY FNAddSeqNo",
                        new { ptCstCode = oCst.rtCstCode, pnLng = cVB.nVB_Language }, cVB.nVB_CmdTimeout).FirstOrDefault();
                }
                return aoCst;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cCustomer", "C_SCHaCstSearch : " + oEx.Message, true);
            }
            return new List<cmlResCstSch>();
        }

        /// <summary>
        /// Take the customer of the sale from the customer master: telephone and card / tax
        /// number go to the sale (cVB.tVB_CstTel, tVB_CstCardID). Returns the code found, "" when
        /// the customer is not held here.
        /// </summary>
        public static string C_DWNtCst(string ptCstCode)
        {
            try
            {
                cmlResCstSch oCst = C_SCHaCstSearch("", ptCstCode, "", "", "", "", "").FirstOrDefault();
                if (oCst == null) return "";
                cVB.tVB_CstTel = oCst.rtCstTel;
                cVB.tVB_CstCardID = string.IsNullOrEmpty(oCst.rtCstTaxNo) ? oCst.rtCstCardID : oCst.rtCstTaxNo;
                return oCst.rtCstCode;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cCustomer", "C_DWNtCst : " + oEx.Message, true);
            }
            return "";
        }

        /// <summary>
        /// Branches of the agency of a franchise customer into TCNMBranchTmp (code, name in the
        /// current language) for the branch search of that customer; true when any was found.
        /// </summary>
        public static bool C_GETbBranchFC(string ptAgnCode)
        {
            try
            {
                cDatabase oDatabase = new cDatabase();
                oDatabase.C_SETnDataQueryPrm(
                    "IF OBJECT_ID('TCNMBranchTmp', 'U') IS NULL CREATE TABLE TCNMBranchTmp (FTBchCode nvarchar(20) NULL, FTBchName nvarchar(255) NULL, FTAgnCode nvarchar(20) NULL) " +
                    "DELETE FROM TCNMBranchTmp " +
                    "INSERT INTO TCNMBranchTmp (FTBchCode, FTBchName, FTAgnCode) SELECT B.FTBchCode, L.FTBchName, B.FTAgnCode FROM TCNMBranch B " +
                    "LEFT JOIN TCNMBranch_L L ON B.FTBchCode = L.FTBchCode AND L.FNLngID = @pnLng WHERE B.FTAgnCode = @ptAgnCode",
                    new { ptAgnCode = ptAgnCode ?? "", pnLng = cVB.nVB_Language }, cVB.nVB_CmdTimeout);
                return oDatabase.C_GEToDataQueryPrm<int>("SELECT COUNT(*) FROM TCNMBranchTmp", null, cVB.nVB_CmdTimeout) > 0;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("cCustomer", "C_GETbBranchFC : " + oEx.Message, true);
            }
            return false;
        }
    }
}
