namespace TeldeVan.Control
{
    partial class uPdtFhnImg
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
            this.ocmPdtNext = new System.Windows.Forms.Button();
            this.opbPdtImage = new System.Windows.Forms.PictureBox();
            this.olaStkNo = new System.Windows.Forms.Label();
            this.olaClrName = new System.Windows.Forms.Label();
            this.olaPzeName = new System.Windows.Forms.Label();
            this.olaSeaName = new System.Windows.Forms.Label();
            this.olaPdtBarcode = new System.Windows.Forms.Label();
            this.olaPdtCode = new System.Windows.Forms.Label();
            this.olaTitlePdtInfo = new System.Windows.Forms.Label();
            this.olaTitlePdtCode = new System.Windows.Forms.Label();
            this.olaTitleStkNo = new System.Windows.Forms.Label();
            this.olaTitleClrName = new System.Windows.Forms.Label();
            this.olaTitlePzeName = new System.Windows.Forms.Label();
            this.olaTitleSeaName = new System.Windows.Forms.Label();
            this.opnPdtInfo = new System.Windows.Forms.TableLayoutPanel();
            this.olaFabName = new System.Windows.Forms.Label();
            this.olaTitleFabName = new System.Windows.Forms.Label();
            this.olaTitlePdtBarcode = new System.Windows.Forms.Label();
            this.ocmPdtPrevious = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.opbPdtImage)).BeginInit();
            this.opnPdtInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // ocmPdtNext
            // 
            this.ocmPdtNext.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ocmPdtNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(171)))), ((int)(((byte)(132)))));
            this.ocmPdtNext.FlatAppearance.BorderSize = 0;
            this.ocmPdtNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmPdtNext.Image = global::TeldeVan.Properties.Resources.btn_next;
            this.ocmPdtNext.Location = new System.Drawing.Point(194, 201);
            this.ocmPdtNext.Margin = new System.Windows.Forms.Padding(2, 1, 2, 4);
            this.ocmPdtNext.Name = "ocmPdtNext";
            this.ocmPdtNext.Size = new System.Drawing.Size(40, 32);
            this.ocmPdtNext.TabIndex = 9;
            this.ocmPdtNext.UseVisualStyleBackColor = false;
            this.ocmPdtNext.Click += new System.EventHandler(this.ocmPdtNext_Click);
            // 
            // opbPdtImage
            // 
            this.opbPdtImage.BackColor = System.Drawing.Color.White;
            this.opbPdtImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.opbPdtImage.Location = new System.Drawing.Point(10, 8);
            this.opbPdtImage.Margin = new System.Windows.Forms.Padding(2);
            this.opbPdtImage.Name = "opbPdtImage";
            this.opbPdtImage.Size = new System.Drawing.Size(225, 187);
            this.opbPdtImage.TabIndex = 7;
            this.opbPdtImage.TabStop = false;
            // 
            // olaStkNo
            // 
            this.olaStkNo.AutoSize = true;
            this.olaStkNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaStkNo.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaStkNo.Location = new System.Drawing.Point(130, 58);
            this.olaStkNo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaStkNo.Name = "olaStkNo";
            this.olaStkNo.Size = new System.Drawing.Size(212, 27);
            this.olaStkNo.TabIndex = 8;
            this.olaStkNo.Text = "olaStkNo";
            this.olaStkNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaClrName
            // 
            this.olaClrName.AutoSize = true;
            this.olaClrName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaClrName.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaClrName.Location = new System.Drawing.Point(130, 86);
            this.olaClrName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaClrName.Name = "olaClrName";
            this.olaClrName.Size = new System.Drawing.Size(212, 27);
            this.olaClrName.TabIndex = 9;
            this.olaClrName.Text = "olaClrName";
            this.olaClrName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaPzeName
            // 
            this.olaPzeName.AutoSize = true;
            this.olaPzeName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaPzeName.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaPzeName.Location = new System.Drawing.Point(130, 114);
            this.olaPzeName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaPzeName.Name = "olaPzeName";
            this.olaPzeName.Size = new System.Drawing.Size(212, 27);
            this.olaPzeName.TabIndex = 10;
            this.olaPzeName.Text = "olaPzeName";
            this.olaPzeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaSeaName
            // 
            this.olaSeaName.AutoSize = true;
            this.olaSeaName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaSeaName.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaSeaName.Location = new System.Drawing.Point(130, 142);
            this.olaSeaName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaSeaName.Name = "olaSeaName";
            this.olaSeaName.Size = new System.Drawing.Size(212, 27);
            this.olaSeaName.TabIndex = 11;
            this.olaSeaName.Text = "olaSeaName";
            this.olaSeaName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaPdtBarcode
            // 
            this.olaPdtBarcode.AutoSize = true;
            this.olaPdtBarcode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaPdtBarcode.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaPdtBarcode.Location = new System.Drawing.Point(130, 30);
            this.olaPdtBarcode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaPdtBarcode.Name = "olaPdtBarcode";
            this.olaPdtBarcode.Size = new System.Drawing.Size(212, 27);
            this.olaPdtBarcode.TabIndex = 7;
            this.olaPdtBarcode.Text = "olaPdtBarcode";
            this.olaPdtBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaPdtCode
            // 
            this.olaPdtCode.AutoSize = true;
            this.olaPdtCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaPdtCode.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaPdtCode.Location = new System.Drawing.Point(130, 1);
            this.olaPdtCode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaPdtCode.Name = "olaPdtCode";
            this.olaPdtCode.Size = new System.Drawing.Size(212, 28);
            this.olaPdtCode.TabIndex = 6;
            this.olaPdtCode.Text = "olaPdtCode";
            this.olaPdtCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitlePdtInfo
            // 
            this.olaTitlePdtInfo.AutoSize = true;
            this.olaTitlePdtInfo.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitlePdtInfo.Location = new System.Drawing.Point(249, 8);
            this.olaTitlePdtInfo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaTitlePdtInfo.Name = "olaTitlePdtInfo";
            this.olaTitlePdtInfo.Size = new System.Drawing.Size(125, 21);
            this.olaTitlePdtInfo.TabIndex = 11;
            this.olaTitlePdtInfo.Text = "olaTitlePdtInfo";
            // 
            // olaTitlePdtCode
            // 
            this.olaTitlePdtCode.AutoSize = true;
            this.olaTitlePdtCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitlePdtCode.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitlePdtCode.Location = new System.Drawing.Point(3, 1);
            this.olaTitlePdtCode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaTitlePdtCode.Name = "olaTitlePdtCode";
            this.olaTitlePdtCode.Size = new System.Drawing.Size(122, 28);
            this.olaTitlePdtCode.TabIndex = 5;
            this.olaTitlePdtCode.Text = "olaTitlePdtCode";
            this.olaTitlePdtCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitleStkNo
            // 
            this.olaTitleStkNo.AutoSize = true;
            this.olaTitleStkNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitleStkNo.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleStkNo.Location = new System.Drawing.Point(3, 58);
            this.olaTitleStkNo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaTitleStkNo.Name = "olaTitleStkNo";
            this.olaTitleStkNo.Size = new System.Drawing.Size(122, 27);
            this.olaTitleStkNo.TabIndex = 5;
            this.olaTitleStkNo.Text = "olaTitleStkNo";
            this.olaTitleStkNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitleClrName
            // 
            this.olaTitleClrName.AutoSize = true;
            this.olaTitleClrName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitleClrName.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleClrName.Location = new System.Drawing.Point(3, 86);
            this.olaTitleClrName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaTitleClrName.Name = "olaTitleClrName";
            this.olaTitleClrName.Size = new System.Drawing.Size(122, 27);
            this.olaTitleClrName.TabIndex = 5;
            this.olaTitleClrName.Text = "olaTitleClrName";
            this.olaTitleClrName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitlePzeName
            // 
            this.olaTitlePzeName.AutoSize = true;
            this.olaTitlePzeName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitlePzeName.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitlePzeName.Location = new System.Drawing.Point(3, 114);
            this.olaTitlePzeName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaTitlePzeName.Name = "olaTitlePzeName";
            this.olaTitlePzeName.Size = new System.Drawing.Size(122, 27);
            this.olaTitlePzeName.TabIndex = 5;
            this.olaTitlePzeName.Text = "olaTitlePzeName";
            this.olaTitlePzeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitleSeaName
            // 
            this.olaTitleSeaName.AutoSize = true;
            this.olaTitleSeaName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitleSeaName.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleSeaName.Location = new System.Drawing.Point(3, 142);
            this.olaTitleSeaName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaTitleSeaName.Name = "olaTitleSeaName";
            this.olaTitleSeaName.Size = new System.Drawing.Size(122, 27);
            this.olaTitleSeaName.TabIndex = 5;
            this.olaTitleSeaName.Text = "olaTitleSeaName";
            this.olaTitleSeaName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opnPdtInfo
            // 
            this.opnPdtInfo.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.opnPdtInfo.ColumnCount = 2;
            this.opnPdtInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.03704F));
            this.opnPdtInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.96296F));
            this.opnPdtInfo.Controls.Add(this.olaFabName, 1, 6);
            this.opnPdtInfo.Controls.Add(this.olaTitleFabName, 0, 6);
            this.opnPdtInfo.Controls.Add(this.olaStkNo, 1, 2);
            this.opnPdtInfo.Controls.Add(this.olaClrName, 1, 3);
            this.opnPdtInfo.Controls.Add(this.olaPzeName, 1, 4);
            this.opnPdtInfo.Controls.Add(this.olaSeaName, 1, 5);
            this.opnPdtInfo.Controls.Add(this.olaPdtBarcode, 1, 1);
            this.opnPdtInfo.Controls.Add(this.olaPdtCode, 1, 0);
            this.opnPdtInfo.Controls.Add(this.olaTitlePdtCode, 0, 0);
            this.opnPdtInfo.Controls.Add(this.olaTitlePdtBarcode, 0, 1);
            this.opnPdtInfo.Controls.Add(this.olaTitleStkNo, 0, 2);
            this.opnPdtInfo.Controls.Add(this.olaTitleClrName, 0, 3);
            this.opnPdtInfo.Controls.Add(this.olaTitlePzeName, 0, 4);
            this.opnPdtInfo.Controls.Add(this.olaTitleSeaName, 0, 5);
            this.opnPdtInfo.Location = new System.Drawing.Point(246, 43);
            this.opnPdtInfo.Margin = new System.Windows.Forms.Padding(2);
            this.opnPdtInfo.Name = "opnPdtInfo";
            this.opnPdtInfo.RowCount = 7;
            this.opnPdtInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.opnPdtInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.opnPdtInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.opnPdtInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.opnPdtInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.opnPdtInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.opnPdtInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.opnPdtInfo.Size = new System.Drawing.Size(345, 199);
            this.opnPdtInfo.TabIndex = 10;
            // 
            // olaFabName
            // 
            this.olaFabName.AutoSize = true;
            this.olaFabName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaFabName.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaFabName.Location = new System.Drawing.Point(130, 170);
            this.olaFabName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaFabName.Name = "olaFabName";
            this.olaFabName.Size = new System.Drawing.Size(212, 28);
            this.olaFabName.TabIndex = 12;
            this.olaFabName.Text = "olaFabName";
            this.olaFabName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitleFabName
            // 
            this.olaTitleFabName.AutoSize = true;
            this.olaTitleFabName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitleFabName.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitleFabName.Location = new System.Drawing.Point(3, 170);
            this.olaTitleFabName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaTitleFabName.Name = "olaTitleFabName";
            this.olaTitleFabName.Size = new System.Drawing.Size(122, 28);
            this.olaTitleFabName.TabIndex = 12;
            this.olaTitleFabName.Text = "olaTitleFabName";
            this.olaTitleFabName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // olaTitlePdtBarcode
            // 
            this.olaTitlePdtBarcode.AutoSize = true;
            this.olaTitlePdtBarcode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olaTitlePdtBarcode.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olaTitlePdtBarcode.Location = new System.Drawing.Point(3, 30);
            this.olaTitlePdtBarcode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.olaTitlePdtBarcode.Name = "olaTitlePdtBarcode";
            this.olaTitlePdtBarcode.Size = new System.Drawing.Size(122, 27);
            this.olaTitlePdtBarcode.TabIndex = 5;
            this.olaTitlePdtBarcode.Text = "olaTitlePdtBarcode";
            this.olaTitlePdtBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ocmPdtPrevious
            // 
            this.ocmPdtPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ocmPdtPrevious.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(171)))), ((int)(((byte)(132)))));
            this.ocmPdtPrevious.FlatAppearance.BorderSize = 0;
            this.ocmPdtPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmPdtPrevious.Image = global::TeldeVan.Properties.Resources.btn_previous1;
            this.ocmPdtPrevious.Location = new System.Drawing.Point(10, 201);
            this.ocmPdtPrevious.Margin = new System.Windows.Forms.Padding(2, 1, 2, 4);
            this.ocmPdtPrevious.Name = "ocmPdtPrevious";
            this.ocmPdtPrevious.Size = new System.Drawing.Size(40, 32);
            this.ocmPdtPrevious.TabIndex = 8;
            this.ocmPdtPrevious.UseVisualStyleBackColor = false;
            this.ocmPdtPrevious.Click += new System.EventHandler(this.ocmPdtPrevious_Click);
            // 
            // uPdtFhnImg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.ocmPdtNext);
            this.Controls.Add(this.opbPdtImage);
            this.Controls.Add(this.olaTitlePdtInfo);
            this.Controls.Add(this.opnPdtInfo);
            this.Controls.Add(this.ocmPdtPrevious);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "uPdtFhnImg";
            this.Size = new System.Drawing.Size(600, 250);
            this.Load += new System.EventHandler(this.uPdtFhnImg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.opbPdtImage)).EndInit();
            this.opnPdtInfo.ResumeLayout(false);
            this.opnPdtInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button ocmPdtNext;
        private System.Windows.Forms.PictureBox opbPdtImage;
        private System.Windows.Forms.Label olaStkNo;
        private System.Windows.Forms.Label olaClrName;
        private System.Windows.Forms.Label olaPzeName;
        private System.Windows.Forms.Label olaSeaName;
        private System.Windows.Forms.Label olaPdtBarcode;
        private System.Windows.Forms.Label olaPdtCode;
        private System.Windows.Forms.Label olaTitlePdtInfo;
        private System.Windows.Forms.Label olaTitlePdtCode;
        private System.Windows.Forms.Label olaTitleStkNo;
        private System.Windows.Forms.Label olaTitleClrName;
        private System.Windows.Forms.Label olaTitlePzeName;
        private System.Windows.Forms.Label olaTitleSeaName;
        private System.Windows.Forms.TableLayoutPanel opnPdtInfo;
        private System.Windows.Forms.Label olaTitlePdtBarcode;
        private System.Windows.Forms.Button ocmPdtPrevious;
        private System.Windows.Forms.Label olaFabName;
        private System.Windows.Forms.Label olaTitleFabName;
    }
}
