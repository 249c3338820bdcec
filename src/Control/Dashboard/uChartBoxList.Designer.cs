namespace TeldeVan.Control.Dashboard
{
    partial class uChartBoxList
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.opnChartBox = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // opnChartBox
            // 
            this.opnChartBox.ColumnCount = 1;
            this.opnChartBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnChartBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opnChartBox.Location = new System.Drawing.Point(0, 0);
            this.opnChartBox.Name = "opnChartBox";
            this.opnChartBox.RowCount = 1;
            this.opnChartBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.opnChartBox.Size = new System.Drawing.Size(150, 150);
            this.opnChartBox.TabIndex = 1;
            // 
            // uChartBoxList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.opnChartBox);
            this.Font = new System.Drawing.Font("Segoe UI", 12.75F);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "uChartBoxList";
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel opnChartBox;
    }
}
