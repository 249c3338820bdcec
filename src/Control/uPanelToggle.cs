/*
 * Provides a collapsible section whose header button stays docked at the top. When collapsed, the
 * control is fixed at the button's height; when open, AutoSize lets it grow to fit its contents.
 * The constructor and each visibility change apply the state held in bW_Open, while a click
 * decides from the current height and then updates bW_Open.
 */
namespace TeldeVan.Control
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel.Design;
    using TeldeVan.Class;

    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
    public class uPanelToggle : UserControl
    {
        private IContainer components;

        private System.Windows.Forms.Button ocmToggle;

        #region "Property"
        public String tW_Text { get { return ocmToggle.Text; } set { ocmToggle.Text = value; } }




        /// <summary>
        /// Defaults to false, so the constructor collapses the control at once; a value set later
        /// takes effect on the next visibility change.
        /// </summary>
        public Boolean bW_Open { get; set; }



        #endregion

        public uPanelToggle()
        {
            this.InitializeComponent();
            this.W_SETxDesign();
        }

        private void W_SETxDesign()
        {
            try
            {
                this.ocmToggle.BackColor = cVB.oVB_ColDark;
                // The threshold here is 128: a button colour of (9, 105, 84) averages 66, so white
                // text is used.
                if ((decimal)(this.ocmToggle.BackColor.R + this.ocmToggle.BackColor.G + this.ocmToggle.BackColor.B) / 3 < 128)
                {
                    this.ocmToggle.ForeColor = Color.White;
                }
                else
                {
                    this.ocmToggle.ForeColor = Color.Black;
                }

                if (!bW_Open)
                {

                    this.AutoSize = false;
                    // Shrinking to the header's height (40 pixels from the designer) hides every
                    // other child, because the button is docked at the top.
                    this.Size = new Size(this.Width, this.ocmToggle.Height);
                    this.ocmToggle.Image = global::TeldeVan.Properties.Resources.AddCirW_32;
                }
                else
                {
                    this.AutoSize = true;
                }
                
            }
            catch (Exception oEx)
            {
                new TeldeVan.Class.cLog().C_WRTxLog("uPanelToggle", "W_SETxDesign : " + oEx.Message, true);
            }
        }

        private void ocmToggle_Click(object sender, EventArgs e)
        {
            try
            {
                // Chooses by the actual height rather than by bW_Open, so a click always reverses
                // what is shown, and bW_Open is then brought in line.
                if (this.Height > this.ocmToggle.Height)
                {
                    this.AutoSize = false;
                    this.Size = new Size(this.Width, this.ocmToggle.Height);
                    this.ocmToggle.Image = global::TeldeVan.Properties.Resources.AddCirW_32;
                    bW_Open = false;
                }
                else
                {
                    this.AutoSize = true;
                    bW_Open = true;
                }
            }
            catch (Exception oEx)
            {
                new TeldeVan.Class.cLog().C_WRTxLog("uPanelToggle", "ocmToggle_Click : " + oEx.Message, true);
            }
        }

        private void uPanelToggle_VisibleChanged(object sender, EventArgs e)
        {
            W_SETxDesign();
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
            this.ocmToggle = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ocmToggle
            // 
            this.ocmToggle.BackColor = Color.FromArgb(9, 105, 84);
            this.ocmToggle.BackgroundImageLayout = ImageLayout.Zoom;
            this.ocmToggle.Cursor = Cursors.Hand;
            this.ocmToggle.Dock = DockStyle.Top;
            this.ocmToggle.FlatAppearance.BorderSize = 0;
            this.ocmToggle.FlatStyle = FlatStyle.Flat;
            this.ocmToggle.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold);
            this.ocmToggle.ForeColor = Color.White;
            this.ocmToggle.ImageAlign = ContentAlignment.MiddleLeft;
            this.ocmToggle.Location = new Point(0, 0);
            this.ocmToggle.Margin = new Padding(0);
            this.ocmToggle.Name = "ocmToggle";
            this.ocmToggle.Padding = new Padding(5, 0, 0, 0);
            this.ocmToggle.Size = new Size(200, 40);
            this.ocmToggle.TabIndex = 19;
            this.ocmToggle.Text = "Topic 1";
            this.ocmToggle.TextAlign = ContentAlignment.MiddleLeft;
            this.ocmToggle.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ocmToggle.UseVisualStyleBackColor = false;
            this.ocmToggle.Click += new EventHandler(this.ocmToggle_Click);
            // 
            // uPanelToggle
            // 
            this.AutoScaleDimensions = new SizeF(8F, 21F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ocmToggle);
            this.Font = new Font("Segoe UI Light", 12F);
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "uPanelToggle";
            this.Size = new Size(200, 200);
            this.VisibleChanged += new EventHandler(this.uPanelToggle_VisibleChanged);
            this.ResumeLayout(false);
        }

    }
}
