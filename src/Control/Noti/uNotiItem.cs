using System;
using System.Drawing;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Models.Noti;

namespace TeldeVan.Control
{
    /// <summary>
    /// One notification of the list (76 px high): its type, text and date, bold while unread,
    /// and the more button (opbMore) that opens its submenu. A click on the item reads it.
    /// </summary>
    public class uNotiItem : UserControl
    {
        /// <summary>
        /// <c>oC_NotiModel</c> The notification shown.
        /// </summary>
        public cmlGetNoti oC_NotiModel { get; set; }

        /// <summary>
        /// <c>opbMore</c> More button; it sits in opnMore, two levels below this item.
        /// </summary>
        public PictureBox opbMore;

        /// <summary>
        /// <c>opnMore</c> Holder of the more button.
        /// </summary>
        public Panel opnMore;

        public Label olaTitle;
        public Label olaDesc;
        public Label olaDate;

        /// <summary>
        /// Raised when the item is clicked (the user reads it).
        /// </summary>
        public event uNotiReadEventHandler OnReadNoti;

        public uNotiItem(cmlGetNoti poNotiModel)
        {
            this.oC_NotiModel = poNotiModel;
            this.W_SETxDesign();
            this.W_SETxData();
        }

        /// <summary>
        /// Show the notification's texts
        /// </summary>
        public void W_SETxData()
        {
            try
            {
                cmlGetNoti oModel = this.oC_NotiModel ?? new cmlGetNoti();
                this.olaTitle.Text = string.IsNullOrEmpty(oModel.FTNotTypeName) ? oModel.FTNotCode : oModel.FTNotTypeName;
                this.olaDesc.Text = oModel.FTNotDesc1;
                this.olaDate.Text = oModel.FDNotDate;
                bool bRead = oModel.FTStaRead == "1";
                this.olaDesc.Font = new Font("Segoe UI", 9.75F, bRead ? FontStyle.Regular : FontStyle.Bold);
                this.BackColor = bRead ? Color.White : cVB.oVB_ColLight;
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("uNotiItem", "W_SETxData : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Raise OnReadNoti
        /// </summary>
        public void C_PRCxReadNoti()
        {
            try
            {
                uNotiReadEventHandler oEvent = this.OnReadNoti;
                if (oEvent != null)
                {
                    oEvent(this, EventArgs.Empty);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("uNotiItem", "C_PRCxReadNoti : " + oEx.Message, true);
            }
        }

        private void W_Item_Click(object sender, EventArgs e)
        {
            this.C_PRCxReadNoti();
        }

        /// <summary>
        /// Create the controls
        /// </summary>
        private void W_SETxDesign()
        {
            this.SuspendLayout();
            this.opbMore = new PictureBox
            {
                Name = "opbMore",
                Dock = DockStyle.Fill,
                SizeMode = PictureBoxSizeMode.Zoom,
                Image = TeldeVan.Properties.Resources.arrow_alt_circle_right_solid,
                Cursor = Cursors.Hand
            };
            this.opnMore = new Panel
            {
                Name = "opnMore",
                Dock = DockStyle.Right,
                Width = 32,
                Padding = new Padding(4, 22, 4, 22)
            };
            this.opnMore.Controls.Add(this.opbMore);

            this.olaTitle = new Label { Name = "olaTitle", Dock = DockStyle.Top, Height = 20, Font = new Font("Segoe UI", 9F, FontStyle.Bold), ForeColor = cVB.oVB_ColDark };
            this.olaDesc = new Label { Name = "olaDesc", Dock = DockStyle.Fill, AutoEllipsis = true };
            this.olaDate = new Label { Name = "olaDate", Dock = DockStyle.Bottom, Height = 18, Font = new Font("Segoe UI", 8F), ForeColor = Color.Gray };
            this.olaTitle.Click += this.W_Item_Click;
            this.olaDesc.Click += this.W_Item_Click;
            this.olaDate.Click += this.W_Item_Click;
            this.Click += this.W_Item_Click;

            this.Controls.Add(this.olaDesc);
            this.Controls.Add(this.olaDate);
            this.Controls.Add(this.olaTitle);
            this.Controls.Add(this.opnMore);
            this.Name = "uNotiItem";
            this.Margin = new Padding(0);
            this.Padding = new Padding(6, 4, 2, 4);
            this.Size = new Size(340, 76);
            this.Cursor = Cursors.Hand;
            this.ResumeLayout(false);
        }
    }
}
