/*
 * Draws one series of string X/Y pairs as a chart, Bar type by default, with a custom hover label.
 * Bar type, colour hex and line width live in fields. W_SETxProperties updates them, and only on a
 * change W_SETxDesign pushes them into the chart's first series; the constructor also does this
 * once. W_SETxData replaces the points. The two chart event handlers fill olaToolTip with the
 * hovered point's text and keep it beside the pointer; ToolTipEventArgs.Text is never set.
 * Failures are caught and logged through cLog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using TeldeVan.Class;

namespace TeldeVan.Control.Dashboard
{
    /// <summary>
    /// usercontrol ของ Chart Graph
    /// </summary>
    public partial class uChartGraph : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// ค้าอสี bar
        /// </summary>
        private Color oW_BarColor { get { return ColorTranslator.FromHtml(tW_BarColorHex); } }

        /// <summary>
        /// กำหนดความหนาของเส้น
        /// </summary>
        private int nW_LineWith = 2;

        /// <summary>
        /// กำหนดประเภทของ Bar Chart
        /// </summary>
        private int nW_BarType = (int)SeriesChartType.Bar;

        /// <summary>
        /// ค่าสี
        /// </summary>
        private string tW_BarColorHex = "#2196F3";

        /// <summary>
        /// constructor กำหนดค่าสิ่งต่างๆให้กับ usercontrol
        /// </summary>
        public uChartGraph()
        {
            InitializeComponent();
            // Applies the field defaults over the designer's series settings. For example, the
            // border width becomes 2 instead of the designer's 3, and the colour becomes #2196F3
            // instead of DodgerBlue.
            W_SETxDesign();
        }

        /// <summary>
        /// ตกแต่งกราฟแท่ง
        /// </summary>
        private void W_SETxDesign()
        {
            try
            {
                this.ochGraph.Series[0].ChartType = (SeriesChartType)nW_BarType;
                this.ochGraph.Series[0].Color = this.oW_BarColor;
                this.ochGraph.Series[0].BorderWidth = nW_LineWith;
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
        }

        /// <summary>
        /// กำหนดสมบัติให้กับกราฟ
        /// </summary>
        /// <param name="pnBarType">กำหนดประเภทกราฟ default Bar</param>
        /// <param name="ptBarColorHex">กำหนดสี default DodgerBlue</param>
        public void W_SETxProperties(
            int? pnBarType = null,
            string ptBarColorHex = "",
            int? pnLineWith = null
        )
        {
            try
            {
                bool lbRETxDesign = false;

                // A null argument keeps the current value; only a different value marks the chart
                // for restyling.
                if (pnBarType != null && this.nW_BarType != (int)pnBarType)
                {
                    this.nW_BarType = (int)pnBarType;
                    lbRETxDesign = true;
                }

                // An empty or null hex keeps the current colour, since "" is the parameter's
                // default.
                if (!string.IsNullOrEmpty(ptBarColorHex) && this.tW_BarColorHex != ptBarColorHex)
                {
                    this.tW_BarColorHex = ptBarColorHex;
                    lbRETxDesign = true;
                }

                if (pnLineWith != null && this.nW_LineWith != (int)pnLineWith)
                {
                    this.nW_LineWith = (int)pnLineWith;
                    lbRETxDesign = true;
                }

                if (lbRETxDesign)
                {
                    W_SETxDesign();
                }
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
        }

        /// <summary>
        /// กำหนดข้อมูลในกราฟ
        /// </summary> 
        /// <param name="paoData">กำหนด ค่าในกราฟ</param>
        public void W_SETxData(List<cmlChartBarValue> paoData)
        {
            try
            {
                // A null list leaves the existing points untouched.
                if (paoData == null)
                {
                    return;
                }
                this.ochGraph.Series[0].ChartType = (SeriesChartType)nW_BarType;
                // An X interval of 1 steps the axis one point at a time.
                this.ochGraph.ChartAreas[0].AxisX.Interval = 1;
                this.ochGraph.ChartAreas[0].AxisY.Interval = 0;
                this.ochGraph.Series[0].Color = this.oW_BarColor;
                this.ochGraph.Series[0].Points.Clear();
                // These nine blank points are what stays on the chart when the list is empty,
                // because the method returns right after adding them.
                this.ochGraph.Series[0].Points.AddXY("", "");
                this.ochGraph.Series[0].Points.AddXY("", "");
                this.ochGraph.Series[0].Points.AddXY("", "");
                this.ochGraph.Series[0].Points.AddXY("", "");
                this.ochGraph.Series[0].Points.AddXY("", "");
                this.ochGraph.Series[0].Points.AddXY("", "");
                this.ochGraph.Series[0].Points.AddXY("", "");
                this.ochGraph.Series[0].Points.AddXY("", "");
                this.ochGraph.Series[0].Points.AddXY("", "");
                if (paoData.Count == 0)
                {
                    return;
                }
                // Non-empty data first discards the blank points.
                this.ochGraph.Series[0].Points.Clear();
                // List<T>.Reverse works in place, so the caller's list is left reversed and the
                // points are plotted last item first.
                paoData.Reverse();
                foreach (var laoItem in paoData)
                {
                    this.ochGraph.Series[0].Points.AddXY(laoItem.tXValue, laoItem.tYValue);
                }
                // A single item is plotted twice. After the reverse, paoData[0] is that same item.
                if (this.ochGraph.Series[0].Points.Count == 1)
                {
                    this.ochGraph.Series[0].Points.AddXY(paoData[0].tXValue, paoData[0].tYValue);
                }
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
        }

        /// <summary>
        /// กำหนดข้อความของ tooltip
        /// </summary>
        private void ochGraph_GetToolTipText(object sender, ToolTipEventArgs e)
        {
            try
            {
                // เช็ค Event ว่าเป็น Event ของ Point on Chart หรือไม่
                if (e.HitTestResult.ChartElementType == ChartElementType.DataPoint)
                {
                    // get data point position
                    var dataPointIndex = e.HitTestResult.PointIndex;

                    // Reads the hovered point from its series. The text shows its axis label and
                    // its first Y value formatted N2, so 1234.5 appears as 1,234.50 under an
                    // invariant or English culture.
                    DataPoint DataPointArgumentXandValueY = e.HitTestResult.Series.Points[dataPointIndex];

                    // set tooltip text
                    var lsText = String.Format("{0}\n{1} : {2}",
                        DataPointArgumentXandValueY.AxisLabel,
                        cVB.oVB_GBResource.GetString("tMsg_Qty"),
                        DataPointArgumentXandValueY.YValues[0].ToString("N2")
                        );
                    this.olaToolTip.Text = lsText;
                    this.olaToolTip.Visible = true;
                }
                else
                {
                    // Hovering anything other than a data point hides the label.
                    this.olaToolTip.Visible = false;
                }
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }

        }

        /// <summary>
        /// ให้ olaToolTip อยู่ข้างๆ mouse ตลอด
        /// </summary>
        private void ochGraph_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // The label is offset 10 px right and 20 px down from the pointer. The chart is
                // docked to fill the control at 0,0, so chart mouse coordinates match the label's
                // parent coordinates.
                this.olaToolTip.Location = new Point(e.X + 10, e.Y + 20);
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(this.GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
        }

        /// <summary>
        /// One chart point. Both values are strings; tYValue goes to AddXY as a string and is later
        /// read back through YValues[0].
        /// </summary>
        public class cmlChartBarValue
        {
            public string tXValue = "";
            public string tYValue = "";
        }
    }
}
