namespace TeldeVan.Control
{
    partial class uPdtImg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.ocmPdtNext = new System.Windows.Forms.Button();
            this.opbPdtImage = new System.Windows.Forms.PictureBox();
            this.olaPdtName = new System.Windows.Forms.Label();
            this.olaPdtUnit = new System.Windows.Forms.Label();
            this.olaRatioPerUnit = new System.Windows.Forms.Label();
            this.olaPdtGroup = new System.Windows.Forms.Label();
            this.olaPdtBarcode = new System.Windows.Forms.Label();
            this.olaPdtCode = new System.Windows.Forms.Label();
            this.olaTitlePdtInfo = new System.Windows.Forms.Label();
            this.olaTitlePdtCode = new System.Windows.Forms.Label();
            this.olaTitlePdtName = new System.Windows.Forms.Label();
            this.olaTitlePdtUnit = new System.Windows.Forms.Label();
            this.olaTitleRatioPerUnit = new System.Windows.Forms.Label();
            this.olaTitlePdtGroup = new System.Windows.Forms.Label();
            this.opnPdtInfo = new System.Windows.Forms.TableLayoutPanel();
            this.olaTitlePdtBarcode = new System.Windows.Forms.Label();
            this.ocmPdtPrevious = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.opbPdtImage)).BeginInit();
            this.opnPdtInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // ocmPdtNext
            // 
            this.ocmPdtNext.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmPdtNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(171)))), ((int)(((byte)(132)))));
            this.ocmPdtNext.FlatAppearance.BorderSize = 0;
            this.ocmPdtNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmPdtNext.Image = global::TeldeVan.Properties.Resources.btn_next;
            this.ocmPdtNext.Location = new System.Drawing.Point(259, 247);
            this.ocmPdtNext.Margin = new System.Windows.Forms.Padding(3, 1, 3, 5);
            this.ocmPdtNext.Name = "ocmPdtNext";
            this.ocmPdtNext.Size = new System.Drawing.Size(54, 40);
            this.ocmPdtNext.TabIndex = 9;
            this.ocmPdtNext.UseVisualStyleBackColor = false;
            this.ocmPdtNext.Click += new System.EventHandler(this.ocmPdtNext_Click);
            // 
            // opbPdtImage
            // 
            this.opbPdtImage.BackColor = System.Drawing.Color.White;
            this.opbPdtImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.opbPdtImage.Location = new System.Drawing.Point(13, 10);
            this.opbPdtImage.Name = "opbPdtImage";
            this.opbPdtImage.Size = new System.Drawing.Size(300, 230);
            this.opbPdtImage.TabIndex = 7;
            this.opbPdtImage.TabStop = false;
            // 
            // olaPdtName
            // 
            this.olaPdtName.AutoSize = true;
            this.olaPdtName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaPdtName.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaPdtName.Location = new System.Drawing.Point(174, 77);
            this.olaPdtName.Name = "olaPdtName";
            this.olaPdtName.Size = new System.Drawing.Size(282, 37);
            this.olaPdtName.TabIndex = 8;
            this.olaPdtName.Text = "olaPdtName";
            this.olaPdtName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaPdtUnit
            // 
            this.olaPdtUnit.AutoSize = true;
            this.olaPdtUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaPdtUnit.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaPdtUnit.Location = new System.Drawing.Point(174, 115);
            this.olaPdtUnit.Name = "olaPdtUnit";
            this.olaPdtUnit.Size = new System.Drawing.Size(282, 37);
            this.olaPdtUnit.TabIndex = 9;
            this.olaPdtUnit.Text = "olaPdtUnit";
            this.olaPdtUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaRatioPerUnit
            // 
            this.olaRatioPerUnit.AutoSize = true;
            this.olaRatioPerUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaRatioPerUnit.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaRatioPerUnit.Location = new System.Drawing.Point(174, 153);
            this.olaRatioPerUnit.Name = "olaRatioPerUnit";
            this.olaRatioPerUnit.Size = new System.Drawing.Size(282, 37);
            this.olaRatioPerUnit.TabIndex = 10;
            this.olaRatioPerUnit.Text = "olaRatioPerUnit";
            this.olaRatioPerUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // olaPdtGroup
            // 
            this.olaPdtGroup.AutoSize = true;
            this.olaPdtGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaPdtGroup.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaPdtGroup.Location = new System.Drawing.Point(174, 191);
            this.olaPdtGroup.Name = "olaPdtGroup";
            this.olaPdtGroup.Size = new System.Drawing.Size(282, 43);
            this.olaPdtGroup.TabIndex = 11;
            this.olaPdtGroup.Text = "olaPdtGroup";
            this.olaPdtGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaPdtBarcode
            // 
            this.olaPdtBarcode.AutoSize = true;
            this.olaPdtBarcode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaPdtBarcode.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaPdtBarcode.Location = new System.Drawing.Point(174, 39);
            this.olaPdtBarcode.Name = "olaPdtBarcode";
            this.olaPdtBarcode.Size = new System.Drawing.Size(282, 37);
            this.olaPdtBarcode.TabIndex = 7;
            this.olaPdtBarcode.Text = "olaPdtBarcode";
            this.olaPdtBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaPdtCode
            // 
            this.olaPdtCode.AutoSize = true;
            this.olaPdtCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaPdtCode.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaPdtCode.Location = new System.Drawing.Point(174, 1);
            this.olaPdtCode.Name = "olaPdtCode";
            this.olaPdtCode.Size = new System.Drawing.Size(282, 37);
            this.olaPdtCode.TabIndex = 6;
            this.olaPdtCode.Text = "olaPdtCode";
            this.olaPdtCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitlePdtInfo
            // 
            this.olaTitlePdtInfo.AutoSize = true;
            this.olaTitlePdtInfo.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitlePdtInfo.Location = new System.Drawing.Point(332, 10);
            this.olaTitlePdtInfo.Name = "olaTitlePdtInfo";
            this.olaTitlePdtInfo.Size = new System.Drawing.Size(153, 28);
            this.olaTitlePdtInfo.TabIndex = 11;
            this.olaTitlePdtInfo.Text = "olaTitlePdtInfo";
            // 
            // olaTitlePdtCode
            // 
            this.olaTitlePdtCode.AutoSize = true;
            this.olaTitlePdtCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitlePdtCode.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitlePdtCode.Location = new System.Drawing.Point(4, 1);
            this.olaTitlePdtCode.Name = "olaTitlePdtCode";
            this.olaTitlePdtCode.Size = new System.Drawing.Size(163, 37);
            this.olaTitlePdtCode.TabIndex = 5;
            this.olaTitlePdtCode.Text = "olaTitlePdtCode";
            this.olaTitlePdtCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitlePdtName
            // 
            this.olaTitlePdtName.AutoSize = true;
            this.olaTitlePdtName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitlePdtName.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitlePdtName.Location = new System.Drawing.Point(4, 77);
            this.olaTitlePdtName.Name = "olaTitlePdtName";
            this.olaTitlePdtName.Size = new System.Drawing.Size(163, 37);
            this.olaTitlePdtName.TabIndex = 5;
            this.olaTitlePdtName.Text = "olaTitlePdtName";
            this.olaTitlePdtName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitlePdtUnit
            // 
            this.olaTitlePdtUnit.AutoSize = true;
            this.olaTitlePdtUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitlePdtUnit.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitlePdtUnit.Location = new System.Drawing.Point(4, 115);
            this.olaTitlePdtUnit.Name = "olaTitlePdtUnit";
            this.olaTitlePdtUnit.Size = new System.Drawing.Size(163, 37);
            this.olaTitlePdtUnit.TabIndex = 5;
            this.olaTitlePdtUnit.Text = "olaTitlePdtUnit";
            this.olaTitlePdtUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitleRatioPerUnit
            // 
            this.olaTitleRatioPerUnit.AutoSize = true;
            this.olaTitleRatioPerUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitleRatioPerUnit.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleRatioPerUnit.Location = new System.Drawing.Point(4, 153);
            this.olaTitleRatioPerUnit.Name = "olaTitleRatioPerUnit";
            this.olaTitleRatioPerUnit.Size = new System.Drawing.Size(163, 37);
            this.olaTitleRatioPerUnit.TabIndex = 5;
            this.olaTitleRatioPerUnit.Text = "olaTitleRatioPerUnit";
            this.olaTitleRatioPerUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitlePdtGroup
            // 
            this.olaTitlePdtGroup.AutoSize = true;
            this.olaTitlePdtGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitlePdtGroup.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitlePdtGroup.Location = new System.Drawing.Point(4, 191);
            this.olaTitlePdtGroup.Name = "olaTitlePdtGroup";
            this.olaTitlePdtGroup.Size = new System.Drawing.Size(163, 43);
            this.olaTitlePdtGroup.TabIndex = 5;
            this.olaTitlePdtGroup.Text = "olaTitlePdtGroup";
            this.olaTitlePdtGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opnPdtInfo
            // 
            this.opnPdtInfo.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.opnPdtInfo.ColumnCount = 2;
            this.opnPdtInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.03704F));
            this.opnPdtInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.96296F));
            this.opnPdtInfo.Controls.Add(this.olaPdtName, 1, 2);
            this.opnPdtInfo.Controls.Add(this.olaPdtUnit, 1, 3);
            this.opnPdtInfo.Controls.Add(this.olaRatioPerUnit, 1, 4);
            this.opnPdtInfo.Controls.Add(this.olaPdtGroup, 1, 5);
            this.opnPdtInfo.Controls.Add(this.olaPdtBarcode, 1, 1);
            this.opnPdtInfo.Controls.Add(this.olaPdtCode, 1, 0);
            this.opnPdtInfo.Controls.Add(this.olaTitlePdtCode, 0, 0);
            this.opnPdtInfo.Controls.Add(this.olaTitlePdtBarcode, 0, 1);
            this.opnPdtInfo.Controls.Add(this.olaTitlePdtName, 0, 2);
            this.opnPdtInfo.Controls.Add(this.olaTitlePdtUnit, 0, 3);
            this.opnPdtInfo.Controls.Add(this.olaTitleRatioPerUnit, 0, 4);
            this.opnPdtInfo.Controls.Add(this.olaTitlePdtGroup, 0, 5);
            this.opnPdtInfo.Location = new System.Drawing.Point(328, 53);
            this.opnPdtInfo.Name = "opnPdtInfo";
            this.opnPdtInfo.RowCount = 6;
            this.opnPdtInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.opnPdtInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.opnPdtInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.opnPdtInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.opnPdtInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.opnPdtInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.opnPdtInfo.Size = new System.Drawing.Size(460, 235);
            this.opnPdtInfo.TabIndex = 10;
            // 
            // olaTitlePdtBarcode
            // 
            this.olaTitlePdtBarcode.AutoSize = true;
            this.olaTitlePdtBarcode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitlePdtBarcode.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitlePdtBarcode.Location = new System.Drawing.Point(4, 39);
            this.olaTitlePdtBarcode.Name = "olaTitlePdtBarcode";
            this.olaTitlePdtBarcode.Size = new System.Drawing.Size(163, 37);
            this.olaTitlePdtBarcode.TabIndex = 5;
            this.olaTitlePdtBarcode.Text = "olaTitlePdtBarcode";
            this.olaTitlePdtBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ocmPdtPrevious
            // 
            this.ocmPdtPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ocmPdtPrevious.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(171)))), ((int)(((byte)(132)))));
            this.ocmPdtPrevious.FlatAppearance.BorderSize = 0;
            this.ocmPdtPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmPdtPrevious.Image = global::TeldeVan.Properties.Resources.btn_previous1;
            this.ocmPdtPrevious.Location = new System.Drawing.Point(13, 247);
            this.ocmPdtPrevious.Margin = new System.Windows.Forms.Padding(3, 1, 3, 5);
            this.ocmPdtPrevious.Name = "ocmPdtPrevious";
            this.ocmPdtPrevious.Size = new System.Drawing.Size(54, 40);
            this.ocmPdtPrevious.TabIndex = 8;
            this.ocmPdtPrevious.UseVisualStyleBackColor = false;
            this.ocmPdtPrevious.Click += new System.EventHandler(this.ocmPdtPrevious_Click);
            // 
            // uPdtImg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.ocmPdtNext);
            this.Controls.Add(this.opbPdtImage);
            this.Controls.Add(this.olaTitlePdtInfo);
            this.Controls.Add(this.opnPdtInfo);
            this.Controls.Add(this.ocmPdtPrevious);
            this.Name = "uPdtImg";
            this.Size = new System.Drawing.Size(800, 300);
            this.Load += new System.EventHandler(this.uPdtImg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.opbPdtImage)).EndInit();
            this.opnPdtInfo.ResumeLayout(false);
            this.opnPdtInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button ocmPdtNext;
        private System.Windows.Forms.PictureBox opbPdtImage;
        private System.Windows.Forms.Label olaPdtName;
        private System.Windows.Forms.Label olaPdtUnit;
        private System.Windows.Forms.Label olaRatioPerUnit;
        private System.Windows.Forms.Label olaPdtGroup;
        private System.Windows.Forms.Label olaPdtBarcode;
        private System.Windows.Forms.Label olaPdtCode;
        private System.Windows.Forms.Label olaTitlePdtInfo;
        private System.Windows.Forms.Label olaTitlePdtCode;
        private System.Windows.Forms.Label olaTitlePdtName;
        private System.Windows.Forms.Label olaTitlePdtUnit;
        private System.Windows.Forms.Label olaTitleRatioPerUnit;
        private System.Windows.Forms.Label olaTitlePdtGroup;
        private System.Windows.Forms.TableLayoutPanel opnPdtInfo;
        private System.Windows.Forms.Label olaTitlePdtBarcode;
        private System.Windows.Forms.Button ocmPdtPrevious;
    }
}
