/*
 * Lists the card-terminal payments recorded on the referenced sale document for the current
 * receive type, and lets the user pick one to return. The constructor builds the controls, applies
 * colours and grid format, then picks a language and sets captions. W_SETxText also runs the data
 * load, and the constructor runs it again afterwards; each load clears the grid first, so the
 * second load replaces the first. Accept copies the selected row's trace code, terminal code and
 * amount into static fields on cPayment and closes the form. Back closes without setting them, and
 * closing disposes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

using TeldeVan.Class;

namespace TeldeVan.Popup.wPayment
{
    public partial class wListPayEdcRet : Form
    {
        /// <summary>
        /// Grid formatting helper; it must exist before W_SETxDesign uses it, which is why the
        /// constructor creates it first.
        /// </summary>
        private cSP oW_SP;
        /// <summary>
        /// Holds the language resource chosen in W_SETxText; W_SETxColGrid reads it for captions,
        /// so it must be set before captions are applied.
        /// </summary>
        private ResourceManager oW_Resource;

        /// <summary>
        /// Inisial Component
        /// </summary>
        public wListPayEdcRet()
        {
            // Must run first so every control referenced below exists.
            InitializeComponent();

            try
            {
                this.oW_SP = new cSP();

                this.W_SETxDesign();
                this.W_SETxText();

                this.W_DATxGetDataVoidEDC();
            }
            catch (Exception oEx)
            {
                // Any failure is only logged, so the form still opens, possibly with an empty
                // grid.
                new cLog().C_WRTxLog(this.GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
        }

        /// <summary>
        /// Set Format Control
        /// </summary>
        private void W_SETxDesign()
        {
            try
            {
                //Set background color
                this.opnHD.BackColor = cVB.oVB_ColDark;
                this.ocmAccept.BackColor = cVB.oVB_ColDark;
                this.ocmBack.BackColor = cVB.oVB_ColDark;
                
                // Applies the shared grid format before columns get captions and data.
                this.oW_SP.SP_SETxSetGridFormat(this.ogdShwVoid);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(this.GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
        }

        /// <summary>
        /// Set Text Control
        /// </summary>
        private void W_SETxText()
        {
            try
            {
                // A language value of 1 selects the Thai strings; any other value falls back to
                // English.
                if (cVB.nVB_Language == 1)
                {
                    this.oW_Resource = new ResourceManager(typeof(Resources_String.Local.resPopup_TH));
                }
                else
                {
                    this.oW_Resource = new ResourceManager(typeof(Resources_String.Local.resPopup_EN));
                }
                
                // The title comes from the receive name stored on cPayment by the caller, not from
                // resources.
                this.olaTitleForm.Text = cPayment.tC_RcvName;
                this.olaCapShwVoid.Text = this.oW_Resource.GetString("tSelItemRet");

                //set column grid
                this.W_SETxColGrid(this.ogdShwVoid);
                                
                this.W_DATxGetDataVoidEDC();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(this.GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true); 
            }
        }

        /// <summary>
        /// Set Column Grid
        /// </summary>
        /// <param name="poGD">c1FlexGrid</param>
        private void W_SETxColGrid(C1.Win.C1FlexGrid.C1FlexGrid poGD)
        {
            try
            {
                // Only the grid with this name gets captions; any other grid passed in is left
                // unchanged.
                if (poGD.Name == "ogdShwVoid")
                {
                    poGD.Cols["otbColSeq"].Caption = cVB.oVB_GBResource.GetString("tSeq");
                    poGD.Cols["otbColCrdCode"].Caption = this.oW_Resource.GetString("tCardNo");
                    poGD.Cols["otbColTransCode"].Caption = this.oW_Resource.GetString("tColTransCode");
                    poGD.Cols["otbColEDC"].Caption = this.oW_Resource.GetString("tColEDC");
                    poGD.Cols["otbColAmt"].Caption = this.oW_Resource.GetString("tColAmt");
                    // The number of decimals follows cVB.nVB_DecShow, e.g. 2 gives
                    // "###,###,##0.00", so 1234.5 shows as 1,234.50.
                    poGD.Cols["otbColAmt"].Format = "###,###,##0." + new string('0', cVB.nVB_DecShow);
                }
                return;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(this.GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
            finally
            {
                // Clearing the parameter affects only this local copy; the caller's grid is
                // untouched.
                poGD = null;
            }
        }

        /// <summary>
        /// Load EDC payments of the referenced document
        /// </summary>
        public void W_DATxGetDataVoidEDC()
        {
            cDatabase oDatabase = new cDatabase();
            StringBuilder oSQL = new StringBuilder();
            DataTable oDataTable = new DataTable();

            Int32 nRow = 0;

            try
            {
                oSQL.Clear();
                // FTXrcTransCode is FTXrcRefNo2 up to, not including, the first ';'. Example:
                // "123456;7890" gives "123456". With no ';', CHARINDEX returns 0, the length
                // becomes the whole length instead of -1, and the full value is kept.
                oSQL.AppendLine("SELECT RC.FTXrcRefNo1,SUBSTRING(RC.FTXrcRefNo2,1,IIF(CHARINDEX(';',RC.FTXrcRefNo2)-1<0,LEN(RC.FTXrcRefNo2),CHARINDEX(';',RC.FTXrcRefNo2)-1)) AS FTXrcTransCode");
                oSQL.AppendLine(", RC.FCXrcNet, HW.FTPhwName,RC.FTXrcRefNo2,HW.FTPhwCodeRef AS FTEdcCode");
                // The sale payment table name comes from cSale; NOLOCK reads without waiting on
                // locks. The join keeps only hardware rows whose FTShwCode is '004'.
                oSQL.AppendLine("FROM " + cSale.tC_Ref_TblSalRC + " RC WITH(NOLOCK)");
                oSQL.AppendLine("INNER JOIN TCNMPosHW HW WITH(NOLOCK) ON RC.FTPhwCode = HW.FTPhwCode AND HW.FTShwCode = '004'");
                // Null values become empty strings, and single quotes are doubled so a value
                // containing an apostrophe stays inside the SQL literal.
                oSQL.AppendLine("WHERE RC.FTXshDocNo = '" + (cVB.tVB_RefDocNo ?? "").Replace("'", "''") + "' AND FTRcvCode = '" + (cPayment.tC_RcvCode ?? "").Replace("'", "''") + "'");

                oDataTable = oDatabase.C_GEToDataQuery(oSQL.ToString());

                // Cuts the grid back to its header rows, so old data is cleared, and an empty
                // result leaves just the headers.
                this.ogdShwVoid.Rows.Count = this.ogdShwVoid.Rows.Fixed;
                if ((oDataTable != null) && (oDataTable.Rows.Count > 0))
                {
                    foreach (DataRow oListItem in oDataTable.Rows)
                    {
                        // Sequence shown to the user starts at 1.
                        nRow += 1;

                        this.ogdShwVoid.Rows.Add();
                        // With one fixed header row, the first Add makes Count 2, so 2 - 1 writes
                        // to row 1, the newly added last row.
                        this.ogdShwVoid.SetData((this.ogdShwVoid.Rows.Count - this.ogdShwVoid.Rows.Fixed), this.ogdShwVoid.Cols["otbColSeq"].Index, nRow.ToString());
                        this.ogdShwVoid.SetData((this.ogdShwVoid.Rows.Count - this.ogdShwVoid.Rows.Fixed), this.ogdShwVoid.Cols["otbColCrdCode"].Index, oListItem.Field<string>("FTXrcRefNo1"));
                        this.ogdShwVoid.SetData((this.ogdShwVoid.Rows.Count - this.ogdShwVoid.Rows.Fixed), this.ogdShwVoid.Cols["otbColTransCode"].Index, oListItem.Field<string>("FTXrcTransCode"));
                        this.ogdShwVoid.SetData((this.ogdShwVoid.Rows.Count - this.ogdShwVoid.Rows.Fixed), this.ogdShwVoid.Cols["otbColEDC"].Index, oListItem.Field<string>("FTPhwName"));
                        this.ogdShwVoid.SetData((this.ogdShwVoid.Rows.Count - this.ogdShwVoid.Rows.Fixed), this.ogdShwVoid.Cols["otbColAmt"].Index, oListItem.Field<decimal>("FCXrcNet"));
                        // The terminal code is kept in this column so Accept can read it back from
                        // the selected row.
                        this.ogdShwVoid.SetData((this.ogdShwVoid.Rows.Count - this.ogdShwVoid.Rows.Fixed), this.ogdShwVoid.Cols["otbColEdcCode"].Index, oListItem.Field<string>("FTEdcCode"));
                    }
                }

                // Captions are applied again after loading so the headers carry the current
                // language.
                this.W_SETxColGrid(this.ogdShwVoid);
            }
            catch (Exception oEx)
            {
                // A failure is logged, and rows added before the error stay in the grid.
                new cLog().C_WRTxLog("cPayment", "C_PRCxGetDataVoidEDC : " + oEx.Message, true);
            }
        }

        #region Event

        /// <summary>
        /// Back ForChange Payment
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ocmBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes without touching the cPayment fields, so the caller sees no selection.
                this.Close();
                return;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(this.GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
        }

        /// <summary>
        /// Accept
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ocmAccept_Click(object sender, EventArgs e)
        {
            try
            {
                // A selection above the data rows (a header, or none) means nothing is chosen; the
                // form stays open and no field is set.
                if (this.ogdShwVoid.RowSel < this.ogdShwVoid.Rows.Fixed)
                {
                    return;
                }

                // A null cell makes ToString throw; the exception is logged and the form stays
                // open, though fields assigned before the failure keep their new values.
                cPayment.tC_TraceCode = this.ogdShwVoid.GetData(this.ogdShwVoid.RowSel, this.ogdShwVoid.Cols["otbColTransCode"].Index).ToString();
                cPayment.tC_EdcCode = this.ogdShwVoid.GetData(this.ogdShwVoid.RowSel, this.ogdShwVoid.Cols["otbColEdcCode"].Index).ToString();
                // The cast works because the load stored the amount as a decimal.
                cPayment.cC_RetAmt = (decimal)this.ogdShwVoid.GetData(this.ogdShwVoid.RowSel, this.ogdShwVoid.Cols["otbColAmt"].Index);
                this.Close();
                return;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(this.GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
        }

        private void wListPayEdcRet_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Disposes as soon as closing starts, after either button or any other close.
                this.Dispose();
                return;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog(this.GetType().Name, (MethodBase.GetCurrentMethod().Name + " : " + oEx.Message), true);
            }
        }
        #endregion
    }
}
