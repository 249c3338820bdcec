using System;
using System.Collections.Generic;
using System.IO;
using TeldeVan.Class;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// Limits by role: bill and item discounts held to the maximum of the cashier's
    /// roles, as the master download brings them (stubs/BackOffice/data/master/LimitRole.json,
    /// SysLimit.json); disk space of the drives
    /// </summary>
    public class LimitTests : IDisposable
    {
        private const string tC_Doc = "T21DOC01";

        /// <summary>The roles of the user logged in, as the sale screen hands them to cLimit.</summary>
        private readonly string tC_Roles;

        public LimitTests()
        {
            cTestUI.C_PRCoLogin();
            cSale.tC_TblSalDT = null;
            cSale.tC_TblSalDTDis = null;
            tC_Roles = string.Join(",", new cDatabase().C_GETaDataQueryPrm<string>("SELECT FTRolCode FROM TCNMUsrActRole WHERE FTUsrCode = @ptUsr", new { ptUsr = cVB.tVB_UsrCode }));
            C_SETxBill();
        }

        public void Dispose()
        {
            cTestUI.C_DELxLogin();
        }

        /// <summary>
        /// The bill T21DOC01 in the sale's working tables: 30 of bill discount 002 on line 1 (250 x 2,
        /// discount allowed) and a line 2 of 1000 that allows no discount. Downloaded: header 00001
        /// sums bill discounts 001 and 002, at most 500 for ADMIN and 100 for CASHIER; header 00002
        /// holds item discount 003 to 10 % of the line for ADMIN, 20 % for every role.
        /// </summary>
        private static void C_SETxBill()
        {
            cDatabase oDB = new cDatabase();
            oDB.C_SETnDataQueryPrm("IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = '" + cSale.tC_TblSalDT + "') CREATE TABLE " + cSale.tC_TblSalDT
                + " (FTBchCode varchar(20), FTXshDocNo varchar(50), FNXsdSeqNo int, FCXsdSetPrice numeric(18,4), FCXsdQty numeric(18,4), FCXsdNet numeric(18,4), FTXsdStaAlwDis varchar(1))", null);
            oDB.C_SETnDataQueryPrm("IF NOT EXISTS (SELECT name FROM sys.tables WHERE name = '" + cSale.tC_TblSalDTDis + "') CREATE TABLE " + cSale.tC_TblSalDTDis
                + " (FTBchCode varchar(20), FTXshDocNo varchar(50), FNXsdSeqNo int, FTDisCode varchar(20), FCXddValue numeric(18,4))", null);
            oDB.C_SETnDataQueryPrm("DELETE FROM " + cSale.tC_TblSalDT + " WHERE FTXshDocNo = @ptDoc", new { ptDoc = tC_Doc });
            oDB.C_SETnDataQueryPrm("DELETE FROM " + cSale.tC_TblSalDTDis + " WHERE FTXshDocNo = @ptDoc", new { ptDoc = tC_Doc });
            oDB.C_SETnDataQueryPrm("INSERT INTO " + cSale.tC_TblSalDT + " VALUES (@ptBch, @ptDoc, 1, 250, 2, 500, '1'), (@ptBch, @ptDoc, 2, 1000, 1, 1000, '2')", new { ptBch = cVB.tVB_BchCode, ptDoc = tC_Doc });
            oDB.C_SETnDataQueryPrm("INSERT INTO " + cSale.tC_TblSalDTDis + " VALUES (@ptBch, @ptDoc, 1, '002', 30)", new { ptBch = cVB.tVB_BchCode, ptDoc = tC_Doc });
        }

        /// <summary>
        /// A bill discount that takes the bill's discounts over the 500 of the user's role
        /// (ADMIN) is refused with the limit's message; one that stays under passes. The cash in
        /// the drawer over its limit is warned of and let go on.
        /// </summary>
        [Fact]
        public void LimDisBill_OverRoleMaxRefused_UnderPasses()
        {
            Assert.Equal("ADMIN", tC_Roles);
            bool bOver = true;
            List<string> atMsg = cTestUI.C_RUNaCloseMsg(() => bOver = cLimit.C_CHKbLimDisBill(tC_Doc, 480, "001", tC_Roles));
            Assert.False(bOver);
            Assert.Equal(new[] { "Bill discount over the limit of the role" }, atMsg);

            bool bUnder = false;
            Assert.Empty(cTestUI.C_RUNaCloseMsg(() => bUnder = cLimit.C_CHKbLimDisBill(tC_Doc, 460, "001", tC_Roles)));
            Assert.True(bUnder);

            cLimit.C_GETxLimitConfig(tC_Roles);
            bool bDrawer = false;
            Assert.Equal(new[] { "Cash in the drawer over 5,000: please hand it in" }, cTestUI.C_RUNaCloseMsg(() => bDrawer = cLimit.C_CHKbShowLimitMsg(cVB.oVB_CashLimit, 6000, true)));
            Assert.True(bDrawer);
        }

        /// <summary>
        /// A percent limit is taken of the line's price times quantity: 10 % of 250 x 2 = 50
        /// </summary>
        [Fact]
        public void LimDisItem_PercentOfLine_RefusedOverPassesUnder()
        {
            bool bOver = true;
            List<string> atMsg = cTestUI.C_RUNaCloseMsg(() => bOver = cLimit.C_CHKbLimDisItem(tC_Doc, 1, 51, "003", tC_Roles));
            Assert.False(bOver);
            Assert.Equal(new[] { "Item discount over the limit of the role" }, atMsg);
            Assert.Empty(cTestUI.C_RUNaCloseMsg(() => Assert.True(cLimit.C_CHKbLimDisItem(tC_Doc, 1, 50, "003", tC_Roles))));
        }

        /// <summary>
        /// A role's limit holds only that role (CASHIER's bill discounts at most 100); a limit kept
        /// with a blank role holds every cashier, also one with no role (20 % of the line = 100)
        /// </summary>
        [Fact]
        public void LimDisBill_OtherRoleOwnMax_BlankRoleLimitHoldsEveryone()
        {
            Assert.Equal(new[] { "Bill discount over the limit of the role" }, cTestUI.C_RUNaCloseMsg(() => Assert.False(cLimit.C_CHKbLimDisBill(tC_Doc, 80, "001", "CASHIER"))));

            Assert.Empty(cTestUI.C_RUNaCloseMsg(() => Assert.True(cLimit.C_CHKbLimDisItem(tC_Doc, 1, 60, "003", "CASHIER"))));
            Assert.Equal(new[] { "Item discount over the limit of every role" }, cTestUI.C_RUNaCloseMsg(() => Assert.False(cLimit.C_CHKbLimDisItem(tC_Doc, 1, 101, "003", "CASHIER"))));
            Assert.Equal(new[] { "Item discount over the limit of every role" }, cTestUI.C_RUNaCloseMsg(() => Assert.False(cLimit.C_CHKbLimDisItem(tC_Doc, 1, 101, "003", ""))));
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
