namespace TeldeVan.Control.Dashboard
{
    partial class uChartGraph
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.ochGraph = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.olaToolTip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ochGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // ochGraph
            // 
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.AxisX2.LineColor = System.Drawing.Color.Red;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.AxisY2.LineColor = System.Drawing.Color.Red;
            chartArea1.Name = "ChartArea1";
            this.ochGraph.ChartAreas.Add(chartArea1);
            this.ochGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ochGraph.Location = new System.Drawing.Point(0, 0);
            this.ochGraph.Margin = new System.Windows.Forms.Padding(4);
            this.ochGraph.Name = "ochGraph";
            this.ochGraph.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            series1.BorderWidth = 3;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Bar;
            series1.Color = System.Drawing.Color.DodgerBlue;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.ochGraph.Series.Add(series1);
            this.ochGraph.Size = new System.Drawing.Size(429, 370);
            this.ochGraph.TabIndex = 1;
            this.ochGraph.Text = "chart1";
            this.ochGraph.GetToolTipText += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ToolTipEventArgs>(this.ochGraph_GetToolTipText);
            this.ochGraph.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ochGraph_MouseMove);
            // 
            // olaToolTip
            // 
            this.olaToolTip.AutoSize = true;
            this.olaToolTip.BackColor = System.Drawing.Color.White;
            this.olaToolTip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.olaToolTip.Location = new System.Drawing.Point(8, 8);
            this.olaToolTip.Name = "olaToolTip";
            this.olaToolTip.Padding = new System.Windows.Forms.Padding(3);
            this.olaToolTip.Size = new System.Drawing.Size(107, 33);
            this.olaToolTip.TabIndex = 2;
            this.olaToolTip.Text = "olaToolTip";
            this.olaToolTip.Visible = false;
            // 
            // uChartGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.olaToolTip);
            this.Controls.Add(this.ochGraph);
            this.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "uChartGraph";
            this.Size = new System.Drawing.Size(429, 370);
            ((System.ComponentModel.ISupportInitialize)(this.ochGraph)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.DataVisualization.Charting.Chart ochGraph;
        private System.Windows.Forms.Label olaToolTip;
    }
}
