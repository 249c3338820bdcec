/*
 * Shows one summary box: a title label docked across the top and a bold value label filling the
 * rest, on a coloured background. The constructor builds the labels and applies the default
 * colour. W_SETxData copies the title, value and an optional colour from a cmlChartBoxData and
 * repaints. W_SETxProperties derives both label fonts from one given font. Text colour always
 * follows the background, and each method logs and swallows its own exceptions.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using TeldeVan.Class;

namespace TeldeVan.Control.Dashboard
{
    /// <summary>
    /// usercontrol ของกล่องสรุปยอด 1 กล่อง: หัวข้อด้านบน ค่าตัวเลขด้านล่าง (ใช้ใน uChartBoxList)
    /// </summary>
    public class uChartBox : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// ค่าเริ่มต้นของสีพื้น
        /// </summary>
        private string tW_ColorHex = "#2196F3";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label olaTitle;
        private System.Windows.Forms.Label olaValue;

        /// <summary>
        /// constructor กำหนดค่าสิ่งต่างๆให้กับ usercontrol
        /// </summary>
        public uChartBox()
        {
            // The labels must exist before W_SETxDesign sets their fore colours.
            InitializeComponent();
            W_SETxDesign();
        }

        /// <summary>
        /// หัวข้อที่แสดงอยู่
        /// </summary>
        public string tW_Title { get { return olaTitle.Text; } }

        /// <summary>
        /// ค่าที่แสดงอยู่
        /// </summary>
        public string tW_Value { get { return olaValue.Text; } }

        /// <summary>
        /// สีพื้นและสีตัวอักษร: พื้นเข้ม (ค่าเฉลี่ย RGB ต่ำกว่า 180) ใช้ตัวอักษรสีขาว
        /// </summary>
        private void W_SETxDesign()
        {
            try
            {
                Color oBack = ColorTranslator.FromHtml(tW_ColorHex);
                this.BackColor = oBack;
                // Integer mean of the three channels. For the default #2196F3 it is (33 + 150 +
                // 243) / 3 = 142, which is below 180, so both labels get white text.
                Color oFore = (oBack.R + oBack.G + oBack.B) / 3 < 180 ? Color.White : Color.Black;
                this.olaTitle.ForeColor = oFore;
                this.olaValue.ForeColor = oFore;
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
        }

        /// <summary>
        /// กำหนดข้อมูลให้กล่อง
        /// </summary>
        /// <param name="poData">หัวข้อ ค่า และสี (ว่าง = สีเดิม)</param>
        public void W_SETxData(cmlChartBoxData poData)
        {
            try
            {
                // A null data object leaves the title, value and colour unchanged.
                if (poData == null)
                {
                    return;
                }
                this.olaTitle.Text = poData.tTitle;
                this.olaValue.Text = poData.tValue;
                if (!string.IsNullOrEmpty(poData.tColorHex))
                {
                    this.tW_ColorHex = poData.tColorHex;
                }
                // Runs even when no new colour was given, so the text colour always matches the
                // current background.
                W_SETxDesign();
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
        }

        /// <summary>
        /// กำหนดฟอนของกล่อง: ค่าใช้ฟอนที่ส่งมา หัวข้อใช้ขนาดครึ่งหนึ่ง (ไม่ต่ำกว่า 8)
        /// </summary>
        /// <param name="poFont">ฟอน</param>
        public void W_SETxProperties(Font poFont)
        {
            try
            {
                if (poFont == null)
                {
                    return;
                }
                this.Font = poFont;
                this.olaValue.Font = poFont;
                // The title uses half the given size with an 8-point floor, in regular style. For
                // example, 16 pt gives 8 pt, and 12 pt gives 6 pt, which is raised to 8 pt.
                this.olaTitle.Font = new Font(poFont.FontFamily, Math.Max(8f, poFont.Size / 2f), FontStyle.Regular);
            }
            catch (Exception ex)
            {
                new cLog().C_WRTxLog(GetType().Name, MethodBase.GetCurrentMethod().Name + " : " + ex.Message, true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The title is docked to the top at 30 pixels high and the value fills the rest. The fill
        /// label is added before the top one, so docking leaves the title its strip.
        /// </summary>
        private void InitializeComponent()
        {
            this.olaTitle = new System.Windows.Forms.Label();
            this.olaValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // olaTitle
            // 
            this.olaTitle.BackColor = Color.Transparent;
            this.olaTitle.Dock = DockStyle.Top;
            this.olaTitle.Font = new Font("Segoe UI", 9F);
            this.olaTitle.Name = "olaTitle";
            this.olaTitle.Padding = new Padding(5, 3, 5, 0);
            this.olaTitle.Size = new Size(150, 30);
            this.olaTitle.TabIndex = 0;
            this.olaTitle.Text = "olaTitle";
            this.olaTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // olaValue
            // 
            this.olaValue.BackColor = Color.Transparent;
            this.olaValue.Dock = DockStyle.Fill;
            this.olaValue.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            this.olaValue.Name = "olaValue";
            this.olaValue.Padding = new Padding(5, 0, 5, 3);
            this.olaValue.TabIndex = 1;
            this.olaValue.Text = "0";
            this.olaValue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // uChartBox
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.olaValue);
            this.Controls.Add(this.olaTitle);
            this.Margin = new Padding(0);
            this.Name = "uChartBox";
            this.Size = new Size(150, 100);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// ข้อมูลของกล่อง 1 กล่อง: tValue เป็นข้อความ (ผู้เรียกจัดรูปแบบตัวเลขเอง)
        /// </summary>
        public class cmlChartBoxData
        {
            /// <summary>
            /// All fields start empty, so a caller that never sets tColorHex keeps the box's
            /// current colour.
            /// </summary>
            public string tTitle = "";
            public string tValue = "";
            public string tColorHex = "";
        }
    }
}
