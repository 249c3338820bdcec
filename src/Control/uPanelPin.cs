/*
 * Provides a side panel that collapses to a 30-pixel strip and opens again when its pin button or
 * title is clicked. The constructor builds the designer controls and then calls W_SETxDesign. That
 * method applies the colours, creates a rotated title label on its first run, and lays out the
 * open or collapsed state from bW_Open. A click flips bW_Open, records the expanded width once and
 * reruns the same layout method, while title text changes are copied into the rotated label.
 */
namespace TeldeVan.Control
{
    using TeldeVan.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel.Design;

    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
    public class uPanelPin : UserControl
    {
        /// <summary>
        /// Starts open, so the constructor's first layout pass shows the full panel; each click on
        /// the button or title flips it.
        /// </summary>
        bool bW_Open = true;

        private Int32 nW_TabWidth;

        /// <summary>
        /// Width restored when reopening; zero means not yet captured, and it is recorded only
        /// once, so later resizes of the open panel are not remembered.
        /// </summary>
        private int nW_ControlWidth;

        private VerticalLabel oW_VText;

        private IContainer components;

        public string tW_Text
        {
            get
            {
                return this.olaTabPinTitle.Text;
            }
            set
            {
                this.olaTabPinTitle.Text = value;
            }
        }

        public uPanelPin()
        {

            this.InitializeComponent();
            this.W_SETxDesign();
        }

        private void W_SETxDesign()
        {
            try
            {
                this.opnTitle.BackColor = TeldeVan.Class.cVB.oVB_ColNormal;
                this.ocmUnPin.BackColor = TeldeVan.Class.cVB.oVB_ColNormal;
                this.olaTabPinTitle.BackColor = TeldeVan.Class.cVB.oVB_ColNormal;

                // The vertical label is created only on the first pass, so repeated toggles reuse
                // it instead of adding duplicates.
                if (this.oW_VText == null)
                {
                    this.oW_VText = new VerticalLabel();
                    this.oW_VText.AutoSize = false;
                    this.oW_VText.nRotateangle = -90;
                    this.oW_VText.BackColor = TeldeVan.Class.cVB.oVB_ColNormal;
                    this.oW_VText.Font = new Font("Segoe UI Light", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(254)));
                    this.oW_VText.tText = this.tW_Text;
                    this.oW_VText.Dock = DockStyle.Left;
                    this.oW_VText.Size = new Size(30, this.oW_VText.Size.Height);
                    this.Controls.Add(this.oW_VText);
                    // WinForms docks children in reverse z-order, so bringing the label to the
                    // front makes it dock after the top title strip and fill the left edge below
                    // it.
                    this.oW_VText.BringToFront();
                }

                // Picks the text colour from the average of the RGB channels: a background of (9,
                // 105, 84) averages 66, which is under 180, so the text becomes white.
                if ((decimal)(this.olaTabPinTitle.BackColor.R + this.olaTabPinTitle.BackColor.G + this.olaTabPinTitle.BackColor.B) / 3 < 180)
                {
                    this.olaTabPinTitle.ForeColor = Color.White;
                    this.oW_VText.ForeColor = Color.White;
                }
                else
                {
                    this.olaTabPinTitle.ForeColor = Color.Black;
                    this.oW_VText.ForeColor = Color.Black;
                }


                if (bW_Open)
                {
                    // Every direct child except the title strip is shown, including any controls
                    // placed in the panel; the rotated label is then hidden again.
                    foreach (Control oW_OB in this.Controls)
                    {
                        if (oW_OB.Name != "opnTitle")
                        {
                            oW_OB.Visible = true;
                        }
                    }
                    this.oW_VText.Visible = false;
                    this.olaTabPinTitle.Visible = true;
                    nW_TabWidth = nW_TabWidth - 30;
                    this.ocmUnPin.BackgroundImage = Resources.LeftPdt_32;

                    if (nW_ControlWidth != 0) this.Width = nW_ControlWidth;
                }
                else
                {
                    // The title label is hidden as well, so the collapsed strip shows only the pin
                    // button at the top, and the user can still click it to reopen the panel.
                    foreach (Control oW_OB in this.Controls)
                    {
                        if (oW_OB.Name != "opnTitle")
                        {
                            oW_OB.Visible = false;
                        }
                    }
                    this.oW_VText.Visible = true;
                    this.olaTabPinTitle.Visible = false;
                    nW_TabWidth = nW_TabWidth + 30;
                    this.ocmUnPin.BackgroundImage = Resources.BackPdt_32;
                    this.Width = 30;
                }
            }
            catch (Exception oEx)
            {
                new TeldeVan.Class.cLog().C_WRTxLog("uPanelPin", "W_SETxDesign : " + oEx.Message, true);
            }
        }

        private void ocmUnPin_Click(object sender, EventArgs e)
        {
            try
            {
                bW_Open = !bW_Open;
                // Captured before the layout runs, while the panel still has its expanded width;
                // the first click always collapses the panel because bW_Open starts true.
                if (nW_ControlWidth == 0) nW_ControlWidth = this.Width;
                this.W_SETxDesign();
            }
            catch (Exception oEx)
            {
                new TeldeVan.Class.cLog().C_WRTxLog("uPanelPin", "ocmUnPin_Click : " + oEx.Message, true);
            }
        }

        private void olaTabPinTitle_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The vertical label exists only after the first layout pass, so earlier text
                // changes are skipped; the layout copies the current title when it creates the
                // label.
                if (this.oW_VText != null)
                {
                    this.oW_VText.tText = this.olaTabPinTitle.Text;
                }
            }
            catch (Exception oEx)
            {
                new TeldeVan.Class.cLog().C_WRTxLog("uPanelPin", "olaTabPinTitle_TextChanged : " + oEx.Message, true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ocmUnPin = new System.Windows.Forms.Button();
            this.olaTabPinTitle = new System.Windows.Forms.Label();
            this.opnTitle = new System.Windows.Forms.Panel();
            this.opnTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // ocmUnPin
            // 
            this.ocmUnPin.BackColor = Color.FromArgb(9, 105, 84);
            this.ocmUnPin.BackgroundImage = Resources.LeftPdt_32;
            this.ocmUnPin.BackgroundImageLayout = ImageLayout.Center;
            this.ocmUnPin.Cursor = Cursors.Hand;
            this.ocmUnPin.Dock = DockStyle.Right;
            this.ocmUnPin.FlatAppearance.BorderSize = 0;
            this.ocmUnPin.FlatStyle = FlatStyle.Flat;
            this.ocmUnPin.Location = new Point(270, 0);
            this.ocmUnPin.Margin = new Padding(0);
            this.ocmUnPin.Name = "ocmUnPin";
            this.ocmUnPin.Size = new Size(30, 30);
            this.ocmUnPin.TabIndex = 10;
            this.ocmUnPin.UseVisualStyleBackColor = false;
            this.ocmUnPin.Click += new EventHandler(this.ocmUnPin_Click);
            // 
            // olaTabPinTitle
            // 
            this.olaTabPinTitle.BackColor = Color.Transparent;
            this.olaTabPinTitle.Cursor = Cursors.Hand;
            this.olaTabPinTitle.Dock = DockStyle.Fill;
            this.olaTabPinTitle.Font = new Font("Segoe UI Light", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(254)));
            this.olaTabPinTitle.ForeColor = Color.White;
            this.olaTabPinTitle.Location = new Point(10, 0);
            this.olaTabPinTitle.Margin = new Padding(0);
            this.olaTabPinTitle.Name = "olaTabPinTitle";
            this.olaTabPinTitle.Size = new Size(260, 30);
            this.olaTabPinTitle.TabIndex = 11;
            this.olaTabPinTitle.Text = "olaTabPinTitle";
            this.olaTabPinTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.olaTabPinTitle.TextChanged += new EventHandler(this.olaTabPinTitle_TextChanged);
            this.olaTabPinTitle.Click += new EventHandler(this.ocmUnPin_Click);
            // 
            // opnTitle
            // 
            this.opnTitle.BackColor = Color.FromArgb(9, 105, 84);
            this.opnTitle.Controls.Add(this.olaTabPinTitle);
            this.opnTitle.Controls.Add(this.ocmUnPin);
            this.opnTitle.Dock = DockStyle.Top;
            this.opnTitle.Location = new Point(0, 0);
            this.opnTitle.Margin = new Padding(0);
            this.opnTitle.Name = "opnTitle";
            this.opnTitle.Padding = new Padding(10, 0, 0, 0);
            this.opnTitle.Size = new Size(300, 30);
            this.opnTitle.TabIndex = 12;
            // 
            // uPanelPin
            // 
            this.AutoScaleDimensions = new SizeF(8F, 21F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.opnTitle);
            this.Font = new Font("Segoe UI Light", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(254)));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "uPanelPin";
            this.Size = new Size(300, 300);
            this.opnTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button ocmUnPin;
        private System.Windows.Forms.Label olaTabPinTitle;
        private System.Windows.Forms.Panel opnTitle;

        private class VerticalLabel : Label
        {
            public int nRotateangle { get; set; }
            public string tText { get; set; }

            protected override void OnPaint(PaintEventArgs e)
            {
                Brush oChar = new SolidBrush(this.ForeColor);
                // Moves the origin down by the text's measured width plus 10, so that after
                // rotation the text runs upward and ends 10 pixels below the top; a title 120
                // pixels wide starts at y = 130.
                e.Graphics.TranslateTransform(0F, TextRenderer.MeasureText(tText, this.Font).Width + 10);
                // GDI+ treats positive angles as clockwise, so -90 turns the text
                // counter-clockwise and it reads from bottom to top.
                e.Graphics.RotateTransform(this.nRotateangle);
                e.Graphics.DrawString(tText, this.Font, oChar, 0, 0);
                base.OnPaint(e);
            }
        }

    }
}
