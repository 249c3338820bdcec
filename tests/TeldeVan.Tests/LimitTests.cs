using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using TeldeVan.Class;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// Limits by role (JOBS 21): bill and item discounts held to the maximum of the cashier's
    /// roles; disk space of the drives
    /// </summary>
    public class LimitTests
    {
        private const string tC_Doc = "T21DOC01";

        public LimitTests()
        {
            cTestUI.C_OPNxDB();
            cVB.oVB_GBResource = new ResourceManager(typeof(Resources_String.Global.resGlobal_EN));
            cVB.tVB_BchCode = "T21";
            cVB.tVB_PosCode = "T21";
            cVB.nVB_DecShow = 2;
            cVB.tVB_RateSign = "THB";
            cSale.tC_TblSalDT = null;
            cSale.tC_TblSalDTDis = null;
            C_SETxLimits();
        }

        /// <summary>
        /// Header T21B (amount) sums bill discounts T21D1 and T21D2, at most 100 for role T21R1,
        /// refused over it. Header T21P (percent) holds item discount T21DP to 10 % of the line.
        /// The bill T21DOC01 already has 30 of T21D2 on line 1 (250 x 2, discount allowed) and a
        /// line 2 of 1000 that allows no discount.
        /// </summary>
        private static void C_SETxLimits()
        {
            cDatabase oDB = new cDatabase();
            oDB.C_SETnDataQueryPrm("IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = '" + cSale.tC_TblSalDT + "') CREATE TABLE " + cSale.tC_TblSalDT
                + " (FTBchCode varchar(20), FTXshDocNo varchar(50), FNXsdSeqNo int, FCXsdSetPrice numeric(18,4), FCXsdQty numeric(18,4), FCXsdNet numeric(18,4), FTXsdStaAlwDis varchar(1))", null);
            oDB.C_SETnDataQueryPrm("IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = '" + cSale.tC_TblSalDTDis + "') CREATE TABLE " + cSale.tC_TblSalDTDis
                + " (FTBchCode varchar(20), FTXshDocNo varchar(50), FNXsdSeqNo int, FTDisCode varchar(20), FCXddValue numeric(18,4))", null);
            oDB.C_SETnDataQueryPrm("DELETE FROM " + cSale.tC_TblSalDT + " WHERE FTXshDocNo = @ptDoc", new { ptDoc = tC_Doc });
            oDB.C_SETnDataQueryPrm("DELETE FROM " + cSale.tC_TblSalDTDis + " WHERE FTXshDocNo = @ptDoc", new { ptDoc = tC_Doc });
            oDB.C_SETnDataQueryPrm("INSERT INTO " + cSale.tC_TblSalDT + " VALUES ('T21', @ptDoc, 1, 250, 2, 500, '1'), ('T21', @ptDoc, 2, 1000, 1, 1000, '2')", new { ptDoc = tC_Doc });
            oDB.C_SETnDataQueryPrm("INSERT INTO " + cSale.tC_TblSalDTDis + " VALUES ('T21', @ptDoc, 1, 'T21D2', 30)", new { ptDoc = tC_Doc });

            oDB.C_SETnDataQueryPrm("DELETE FROM TCNMLimitRole WHERE FTLhdCode LIKE 'T21%'", null);
            oDB.C_SETnDataQueryPrm("DELETE FROM TCNSLimitDT WHERE FTLhdCode LIKE 'T21%'", null);
            oDB.C_SETnDataQueryPrm("DELETE FROM TCNSLimitHD WHERE FTLhdCode LIKE 'T21%'", null);
            oDB.C_SETnDataQueryPrm("INSERT INTO TCNSLimitHD (FTLhdCode, FTLhdCondType, FTLhdStaMinMax, FTLhdStaUse) VALUES ('T21B', '1', '2', '1'), ('T21P', '2', '2', '1')", null);
            oDB.C_SETnDataQueryPrm("INSERT INTO TCNSLimitDT (FTLhdCode, FTLdtRefCode, FNLdtSign, FTLhdStaUse) VALUES ('T21B', 'T21D1', 1, '1'), ('T21B', 'T21D2', 1, '1'), ('T21P', 'T21DP', 1, '1')", null);
            oDB.C_SETnDataQueryPrm("INSERT INTO TCNMLimitRole (FTRolCode, FTLhdCode, FNLimSeq, FCLimMin, FCLimMax, FTLimStaWarn, FTLimMsgSpc) VALUES"
                + " ('T21R1', 'T21B', 1, 0, 100, '2', 'Bill discount over limit'), ('T21R1', 'T21P', 1, 0, 10, '2', 'Item discount over limit')", null);
        }

        /// <summary>
        /// JOBS 21: a bill discount that takes the bill's T21 discounts over the role's 100 is
        /// refused with the limit's message; one that stays under passes
        /// </summary>
        [Fact]
        public void LimDisBill_OverRoleMaxRefused_UnderPasses()
        {
            bool bOver = true;
            List<string> atMsg = cTestUI.C_RUNaCloseMsg(() => bOver = cLimit.C_CHKbLimDisBill(tC_Doc, 80, "T21D1", "T21R1"));
            Assert.False(bOver);
            Assert.Equal(new[] { "Bill discount over limit" }, atMsg);

            bool bUnder = false;
            Assert.Empty(cTestUI.C_RUNaCloseMsg(() => bUnder = cLimit.C_CHKbLimDisBill(tC_Doc, 60, "T21D1", "T21R1")));
            Assert.True(bUnder);
        }

        /// <summary>
        /// A percent limit is taken of the line's price times quantity: 10 % of 250 x 2 = 50
        /// </summary>
        [Fact]
        public void LimDisItem_PercentOfLine_RefusedOverPassesUnder()
        {
            bool bOver = true;
            List<string> atMsg = cTestUI.C_RUNaCloseMsg(() => bOver = cLimit.C_CHKbLimDisItem(tC_Doc, 1, 51, "T21DP", "T21R1"));
            Assert.False(bOver);
            Assert.Equal(new[] { "Item discount over limit" }, atMsg);
            Assert.Empty(cTestUI.C_RUNaCloseMsg(() => Assert.True(cLimit.C_CHKbLimDisItem(tC_Doc, 1, 50, "T21DP", "T21R1"))));
        }

        /// <summary>
        /// A role's limit holds only that role; a limit kept with a blank role holds every
        /// cashier, also one with no role
        /// </summary>
        [Fact]
        public void LimDisBill_OtherRoleFree_BlankRoleLimitHoldsEveryone()
        {
            Assert.Empty(cTestUI.C_RUNaCloseMsg(() => Assert.True(cLimit.C_CHKbLimDisBill(tC_Doc, 500, "T21D1", "T21R2"))));

            new cDatabase().C_SETnDataQueryPrm("INSERT INTO TCNMLimitRole (FTRolCode, FTLhdCode, FNLimSeq, FCLimMin, FCLimMax, FTLimStaWarn, FTLimMsgSpc) VALUES ('', 'T21B', 2, 0, 200, '2', 'Everyone over limit')", null);
            Assert.Equal(new[] { "Everyone over limit" }, cTestUI.C_RUNaCloseMsg(() => Assert.False(cLimit.C_CHKbLimDisBill(tC_Doc, 500, "T21D1", "T21R2"))));
            Assert.Equal(new[] { "Everyone over limit" }, cTestUI.C_RUNaCloseMsg(() => Assert.False(cLimit.C_CHKbLimDisBill(tC_Doc, 500, "T21D1", ""))));
        }

        /// <summary>
        /// Disk space of the program's drive, in MB: free space within the size; a drive that is
        /// not there has none
        /// </summary>
        [Fact]
        public void DiskSpace_OfProgramDrive_FreeWithinSize()
        {
            string tDrive = Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory);
            decimal cMax = cLimit.C_GETdDiskSpaceMax(tDrive);
            decimal cAvail = cLimit.C_GETdDiskSpaceAvail(tDrive);
            Assert.True(cMax > 0);
            Assert.InRange(cAvail, 0.000001m, cMax);
            Assert.Equal(0, cLimit.C_GETdDiskSpaceMax("Q:\\"));
        }
    }
}
