using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using TeldeVan.Class;
using TeldeVan.Models.Webservice.Respond.SaleOrder;
using TeldeVan.Popup.wSaleInternal;
using Xunit;

namespace TeldeVan.Tests
{
    /// <summary>
    /// Sale-order reference: open orders of the branch from the back office, one order
    /// loaded by its number, reserved and freed again
    /// </summary>
    public class ReferSOTests : IDisposable
    {
        private const string tC_SO = "SO0000124000002";

        public ReferSOTests()
        {
            cTestUI.C_PRCoLogin();
            cVB.tVB_API2ARDoc = System.Configuration.ConfigurationManager.AppSettings["API2ARDoc"];
        }

        public void Dispose()
        {
            cTestUI.C_DELxLogin();
        }

        private static List<string> C_GETaOpenOrders(string ptCst)
        {
            List<cmlDataOrdersByList> aoList = null;
            cTestUI.C_RUNaCloseMsg(() => aoList = new cReferSO().C_GETaOrdersByList(ptCst));
            return aoList.Select(oItem => oItem.rtDocNo).ToList();
        }

        /// <summary>
        /// The order is listed, loaded by its number, reserved (no longer listed) and
        /// cancelled (listed again)
        /// </summary>
        [Fact]
        public void Orders_ListLoadReserveCancel()
        {
            Assert.Contains(tC_SO, C_GETaOpenOrders(""));

            cReferSO oRefer = new cReferSO();
            oRefer.C_GETxOrdersByDoc(tC_SO);
            Assert.Equal(tC_SO, cVB.tVB_RefDocNo);
            Assert.Equal(tC_SO, cVB.oVB_ReferSO.aoTARTSoHD[0].rtXshDocNo);
            Assert.Equal("7", cVB.oVB_ReferSO.aoTARTSoHD[0].rtXshStaPrcDoc);

            try
            {
                Assert.True(oRefer.C_PRCbOrdersReserve(tC_SO));
                Assert.DoesNotContain(tC_SO, C_GETaOpenOrders(""));
            }
            finally
            {
                Assert.True(oRefer.C_PRCbOrdersCancel(tC_SO));
            }
            Assert.Contains(tC_SO, C_GETaOpenOrders(""));
        }

        /// <summary>
        /// The picker opened as the sale screen opens it (wBwsDoc("TARTSoHD", "1", ""))
        /// lists the orders of the branch ready for pick-up, and the one chosen is taken
        /// </summary>
        [Fact]
        public void BwsDoc_SaleOrder_ListedAndPicked()
        {
            cVB.tVB_KbdScreen = "SALESTD";
            cVB.tVB_CstCode = "";
            cVB.tVB_CstName = "";
            List<string> atErr = cTestLog.C_RUNaErrors(() =>
            {
                using (wBwsDoc oForm = new wBwsDoc("TARTSoHD", "1", ""))
                {
                    C1FlexGrid ogdDocOnline = (C1FlexGrid)oForm.Controls.Find("ogdDocOnline", true).Single();
                    Assert.Empty(cTestUI.C_RUNaCloseMsg(() => C_CALxHandler(oForm, "ocmSchDoc_Click")));
                    Assert.Equal(ogdDocOnline.Rows.Fixed + 1, ogdDocOnline.Rows.Count);
                    Assert.Equal(tC_SO, ogdDocOnline.GetData(ogdDocOnline.Rows.Fixed, ogdDocOnline.Cols["otbColDocNo"].Index));

                    oForm.nW_RowSelOnline = ogdDocOnline.Rows.Fixed;
                    Assert.Empty(cTestUI.C_RUNaCloseMsg(() => C_CALxHandler(oForm, "ocmAccept_Click")));
                    Assert.Equal(DialogResult.OK, oForm.DialogResult);
                    Assert.Equal(tC_SO, oForm.rtDocNo);
                    Assert.Equal(tC_SO, cVB.oVB_ReferSO.aoTARTSoHD[0].rtXshDocNo);
                }
            });
            // no query of the picker failed (TARTSoHD of its local list exists)
            Assert.DoesNotContain(atErr, tErr => tErr.Contains("[ERR] cDatabase"));
        }

        /// <summary>
        /// An approved order of today in the local TARTSoHD: the picker opened as the sale
        /// screen opens it fills its local list with it and logs no error
        /// </summary>
        [Fact]
        public void BwsDoc_SaleOrder_LocalOrderListed()
        {
            cVB.tVB_KbdScreen = "SALESTD";
            cVB.tVB_CstCode = "";
            cVB.tVB_CstName = "";
            cDatabase oDB = new cDatabase();
            oDB.C_SETnDataQueryPrm("INSERT INTO TARTSoHD (FTBchCode, FTXshDocNo, FDXshDocDate, FTCstCode, FCXshGrand, FTXshStaApv, FNXshStaRef) VALUES (@tBch, 'SOLOCAL0001', GETDATE(), 'CST0001', 150, '1', 0)", new { tBch = cVB.tVB_BchCode });
            try
            {
                List<string> atErr = cTestLog.C_RUNaErrors(() =>
                {
                    using (wBwsDoc oForm = new wBwsDoc("TARTSoHD", "1", ""))
                    {
                        C1FlexGrid ogdTable = (C1FlexGrid)typeof(wBwsDoc).GetField("ogdTable", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oForm);
                        Assert.Equal(ogdTable.Rows.Fixed + 1, ogdTable.Rows.Count);
                        Assert.Equal("SOLOCAL0001", ogdTable.GetData(ogdTable.Rows.Fixed, ogdTable.Cols["otbColDocNo"].Index));
                        Assert.Equal(150m, Convert.ToDecimal(ogdTable.GetData(ogdTable.Rows.Fixed, ogdTable.Cols["otbColGand"].Index)));
                    }
                });
                Assert.DoesNotContain(atErr, tErr => tErr.Contains("W_DATxLoadData"));
            }
            finally
            {
                oDB.C_SETnDataQueryPrm("DELETE FROM TARTSoHD WHERE FTXshDocNo = 'SOLOCAL0001'", null);
            }
        }

        private static void C_CALxHandler(Form poForm, string ptName)
        {
            typeof(wBwsDoc).GetMethod(ptName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(poForm, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// The order reserved and freed is the one named, not the one the branch loaded last
        /// </summary>
        [Fact]
        public void OrdersReserve_NamedOrder_NotTheOneLoadedLast()
        {
            cReferSO oRefer = new cReferSO();
            oRefer.C_GETxOrdersByDoc("SO0000124000001");
            Assert.Equal("SO0000124000001", cVB.tVB_RefDocNo);
            try
            {
                Assert.True(oRefer.C_PRCbOrdersReserve(tC_SO));
                Assert.DoesNotContain(tC_SO, C_GETaOpenOrders(""));
            }
            finally
            {
                Assert.True(oRefer.C_PRCbOrdersCancel(tC_SO));
            }
            Assert.Contains(tC_SO, C_GETaOpenOrders(""));
        }

        /// <summary>
        /// An order already reserved cannot be reserved again: the cashier is told it failed
        /// </summary>
        [Fact]
        public void OrdersReserve_AlreadyReserved_IsRefusedWithMessage()
        {
            cReferSO oRefer = new cReferSO();
            oRefer.C_GETxOrdersByDoc(tC_SO);
            Assert.True(oRefer.C_PRCbOrdersReserve(tC_SO));
            try
            {
                bool bAgain = true;
                List<string> atMsg = cTestUI.C_RUNaCloseMsg(() => bAgain = oRefer.C_PRCbOrdersReserve(tC_SO));
                Assert.False(bAgain);
                Assert.Equal(new[] { "Failure" }, atMsg);
            }
            finally
            {
                oRefer.C_PRCbOrdersCancel(tC_SO);
            }
        }

        /// <summary>
        /// Cancelling an order that is not reserved fails without a message
        /// </summary>
        [Fact]
        public void OrdersCancel_NotReserved_FailsSilently()
        {
            cReferSO oRefer = new cReferSO();
            oRefer.C_GETxOrdersByDoc(tC_SO);
            bool bCancel = true;
            Assert.Empty(cTestUI.C_RUNaCloseMsg(() => bCancel = oRefer.C_PRCbOrdersCancel(tC_SO)));
            Assert.False(bCancel);
        }

        /// <summary>
        /// A customer with no open order: "No data" and an empty list
        /// </summary>
        [Fact]
        public void OrdersByList_CustomerWithoutOrders_NoDataMessage()
        {
            List<cmlDataOrdersByList> aoList = null;
            List<string> atMsg = cTestUI.C_RUNaCloseMsg(() => aoList = new cReferSO().C_GETaOrdersByList("NOSUCHCST"));
            Assert.Empty(aoList);
            Assert.Equal(new[] { "No data" }, atMsg);
        }

        /// <summary>
        /// An unknown order number: "No data" and the order loaded before stays
        /// </summary>
        [Fact]
        public void OrdersByDoc_Unknown_NoDataAndPreviousOrderKept()
        {
            cReferSO oRefer = new cReferSO();
            oRefer.C_GETxOrdersByDoc(tC_SO);
            List<string> atMsg = cTestUI.C_RUNaCloseMsg(() => oRefer.C_GETxOrdersByDoc("SO-NONE"));
            Assert.Equal(new[] { "No data" }, atMsg);
            Assert.Equal(tC_SO, cVB.tVB_RefDocNo);
        }

        /// <summary>
        /// Back office not reachable: "Connect fail." and no list
        /// </summary>
        [Fact]
        public void OrdersByList_BackOfficeOffline_ConnectFailAndNull()
        {
            cVB.tVB_API2ARDoc = "http://127.0.0.1:5999";
            List<cmlDataOrdersByList> aoList = new List<cmlDataOrdersByList>();
            List<string> atMsg = cTestUI.C_RUNaCloseMsg(() => aoList = new cReferSO().C_GETaOrdersByList(""));
            Assert.Null(aoList);
            Assert.Equal(new[] { "Connect fail." }, atMsg);
        }
    }
}
