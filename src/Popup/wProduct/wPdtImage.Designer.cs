namespace TeldeVan.Popup.wProduct
{
    partial class wPdtImage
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.opnPdtImg = new System.Windows.Forms.Panel();
            this.ocmBack = new System.Windows.Forms.Button();
            this.opnHeader = new System.Windows.Forms.Panel();
            this.opnHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // opnPdtImg
            // 
            this.opnPdtImg.Location = new System.Drawing.Point(0, 50);
            this.opnPdtImg.Margin = new System.Windows.Forms.Padding(2);
            this.opnPdtImg.Name = "opnPdtImg";
            this.opnPdtImg.Size = new System.Drawing.Size(600, 290);
            this.opnPdtImg.TabIndex = 0;
            // 
            // ocmBack
            // 
            this.ocmBack.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ocmBack.FlatAppearance.BorderSize = 0;
            this.ocmBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ocmBack.Image = global::TeldeVan.Properties.Resources.Accept_32;
            this.ocmBack.Location = new System.Drawing.Point(546, 1);
            this.ocmBack.Name = "ocmBack";
            this.ocmBack.Size = new System.Drawing.Size(52, 50);
            this.ocmBack.TabIndex = 12;
            this.ocmBack.UseVisualStyleBackColor = true;
            this.ocmBack.Click += new System.EventHandler(this.ocmBack_Click);
            // 
            // opnHeader
            // 
            this.opnHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(105)))), ((int)(((byte)(84)))));
            this.opnHeader.Controls.Add(this.ocmBack);
            this.opnHeader.Location = new System.Drawing.Point(0, 0);
            this.opnHeader.Margin = new System.Windows.Forms.Padding(2);
            this.opnHeader.Name = "opnHeader";
            this.opnHeader.Size = new System.Drawing.Size(600, 50);
            this.opnHeader.TabIndex = 11;
            // 
            // wPdtImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 340);
            this.Controls.Add(this.opnHeader);
            this.Controls.Add(this.opnPdtImg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "wPdtImage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "wPdtImage";
            this.opnHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel opnPdtImg;
        private System.Windows.Forms.Button ocmBack;
        private System.Windows.Forms.Panel opnHeader;
    }
}
