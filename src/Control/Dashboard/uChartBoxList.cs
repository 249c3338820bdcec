/*
 * Lays out several chart boxes in one table panel, either side by side or stacked, and gives each
 * box an equal percentage share. W_SETxData rebuilds the table from a data list. It creates one
 * uChartBox per item, using the control's current font, alignment and margin, so those should be
 * set before it is called. W_SETxProperties stores alignment, margin and font. Only when one of
 * them actually changes does it call W_SETxDesign, which redoes the styles and margins for the
 * boxes already present. Every method catches its errors and writes them through cLog instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TeldeVan.Class;

namespace TeldeVan.Control.Dashboard
{
    /// <summary>
    /// uc นำ chart box หลายๆอันมาอยู่ใน list เดียว
    /// </summary>
    public partial class uChartBoxList : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// กำหนดวิธีการเรียง
        /// </summary>
        public int nW_Alignment = 0;
        /// <summary>
        /// Gap put on each inner edge of a box, with zero on the outer edges, so two neighbouring
        /// boxes end up 2 × nW_Margin apart.
        /// </summary>
        public int nW_Margin = 0;

        /// <summary>
        /// constructor กำหนดค่าสิ่งต่างๆให้กับ usercontrol
        /// </summary>
        public uChartBoxList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// กำหนดหันแบบใหม่หมด หลังจาก set property
        /// </summary> 
        private void W_SETxDesign()
        {
            // Works from the boxes already in the panel, so it only relays out existing children.
            // With no children, the count along the chosen direction becomes zero and only the
            // single full-size style is added.
            try
            {
                // The old styles are cleared first, because Add appends and the previous styles
                // would otherwise stay in front of the new ones.
                this.opnChartBox.ColumnStyles.Clear();
                this.opnChartBox.RowStyles.Clear();
                if (nW_Alignment == (int)cCS.nEN_Alignment.Horizontal)
                {
                    this.opnChartBox.ColumnCount = this.opnChartBox.Controls.Count;
                    this.opnChartBox.RowCount = 1;
                    for (int row = 0; row < this.opnChartBox.ColumnCount; row++)
                    {
                        // Each column gets an equal share: 4 boxes give 100 / 4 = 25% each, and 3
                        // boxes give about 33.3% each.
                        this.opnChartBox.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / this.opnChartBox.ColumnCount));
                    }
                    this.opnChartBox.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
                }
                else
                {
                    this.opnChartBox.ColumnCount = 1;
                    this.opnChartBox.RowCount = this.opnChartBox.Controls.Count;
                    for (int row = 0; row < this.opnChartBox.RowCount; row++)
                    {
                        this.opnChartBox.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / this.opnChartBox.RowCount));
                    }
                    this.opnChartBox.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
                }

                // Only left and right margins are set, in both alignments. A lone box matches i ==
                // 0 and gets just a right margin.
                for (int i = 0; i < this.opnChartBox.Controls.Count; i++)
                {
                    if (i == 0)
                    {
                        this.opnChartBox.Controls[i].Margin = new Padding(0, 0, nW_Margin, 0);
                    }
                    else if (i == this.opnChartBox.Controls.Count - 1)
                    {
                        this.opnChartBox.Controls[i].Margin = new Padding(nW_Margin, 0, 0, 0);
                    }
                    else
                    {
                        this.opnChartBox.Controls[i].Margin = new Padding(nW_Margin, 0, nW_Margin, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
        }

        /// <summary>
        /// กำหนดสมบัติให้กับกราฟ
        /// </summary>
        /// <param name="pnAlignment">กำหนดแนวนอน หรือ แนวตั้ง default นอน</param>
        /// <param name="pnMargin">ช่องว่างระหว่าง chart </param>
        /// <param name="poFont">ฟอนของ uc </param>
        /// <param name="pbAutoFontSize">ให้ฟอนปรับให้เหมือนกันหมด</param>
        public void W_SETxProperties(
            int? pnAlignment = null,
            int? pnMargin = null,
            Font poFont = null,
            bool? pbAutoFontSize = null
        )
        {
            try
            {
                bool lbRETxDesign = false;

                // Values other than Horizontal or Vertical fall to the default case and leave the
                // current alignment untouched.
                if (pnAlignment != null)
                {
                    switch (pnAlignment)
                    {
                        case (int)cCS.nEN_Alignment.Horizontal:
                        case (int)cCS.nEN_Alignment.Vertical:
                            if (this.nW_Alignment != (int)pnAlignment)
                            {
                                this.nW_Alignment = (int)pnAlignment;
                                lbRETxDesign = true;
                            }
                            break;
                        default:
                            break;
                    }
                }

                // A changed margin triggers the relayout, which reapplies it to the boxes already
                // present.
                if (pnMargin != null && this.nW_Margin != (int)pnMargin)
                {
                    this.nW_Margin = (int)pnMargin;
                    lbRETxDesign = true;
                }

                // The new font is not pushed into existing boxes here; W_SETxData hands this.Font
                // to each box it creates.
                if (poFont != null && this.Font != poFont)
                {
                    this.Font = poFont;
                    lbRETxDesign = true;
                }

                // A value of true resizes the font from the first box's area,
                // using integer division before the cast. A 150×150 box gives 22500×18/22500 =
                // 18pt, and 200×100 gives 16pt. Boxes under 1250 px² give 0, which Font rejects;
                // that is caught and logged.
                if (pbAutoFontSize == true && this.opnChartBox.Controls.Count > 0)
                {
                    // This needs at least one box, so it only has effect after W_SETxData has
                    // filled the panel.
                    this.Font = new Font(
                        this.Font.FontFamily,
                        (float)(((this.opnChartBox.Controls[0].Width * this.opnChartBox.Controls[0].Height) * 18) / 22500)
                    );
                    lbRETxDesign = true;
                }

                // Any single change above sets the flag, and the relayout then runs once. Calls
                // that repeat the current values do nothing.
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
        /// กำหนดข้อมูลให้กับ chart in list.
        /// </summary>
        /// <param name="paoData">ข้อมูล</param>
        public void W_SETxData(List<uChartBox.cmlChartBoxData> paoData)
        {
            // A null list throws at Count and ends in the catch, with the panel already cleared.
            // An empty list returns with a blank panel.
            try
            {
                // Old boxes and styles are removed first, so each call replaces the whole set
                // rather than appending to it.
                this.opnChartBox.Controls.Clear();
                this.opnChartBox.ColumnStyles.Clear();
                this.opnChartBox.RowStyles.Clear();
                if (paoData.Count == 0)
                {
                    return;
                }
                // Same equal-share layout as W_SETxDesign, but sized from the list count because
                // no boxes exist yet. For example, 2 items give 50% each.
                if (nW_Alignment == (int)cCS.nEN_Alignment.Horizontal)
                {
                    this.opnChartBox.ColumnCount = paoData.Count;
                    this.opnChartBox.RowCount = 1;
                    for (int row = 0; row < paoData.Count; row++)
                    {
                        this.opnChartBox.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / paoData.Count));
                    }
                    this.opnChartBox.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
                }
                else
                {
                    this.opnChartBox.ColumnCount = 1;
                    this.opnChartBox.RowCount = paoData.Count;
                    for (int row = 0; row < paoData.Count; row++)
                    {
                        this.opnChartBox.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / paoData.Count));
                    }
                    this.opnChartBox.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
                }

                // These hold the cell for the next box, and only the coordinate along the chosen
                // direction advances. Horizontal items go to (0,0), (1,0), (2,0); vertical items
                // go to (0,0), (0,1), (0,2).
                int lnX = 0;
                int lnY = 0;
                foreach (var laoItem in paoData)
                {
                    var loChart = new uChartBox();
                    loChart.W_SETxData(laoItem);
                    // Each box takes this control's font at the moment it is created, so the font
                    // must be set before this call to reach the boxes.
                    loChart.W_SETxProperties(this.Font);
                    this.opnChartBox.Controls.Add(loChart, lnX, lnY);
                    // Docking after the box is added makes it fill its table cell.
                    loChart.Dock = DockStyle.Fill;

                    // Items are compared with == against the list ends. A one-item list takes this
                    // first branch and gets only a right margin.
                    if (laoItem == paoData.First())
                    {
                        loChart.Margin = new Padding(0, 0, nW_Margin, 0);
                    }
                    else if (laoItem == paoData.Last())
                    {
                        loChart.Margin = new Padding(nW_Margin, 0, 0, 0);
                    }
                    else
                    {
                        loChart.Margin = new Padding(nW_Margin, 0, nW_Margin, 0);
                    }

                    if (nW_Alignment == (int)cCS.nEN_Alignment.Horizontal)
                    {
                        lnX++;
                    }
                    else
                    {
                        lnY++;
                    }
                }
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
        }
    }
}
