using System;
using System.Drawing;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Models.Noti;

namespace TeldeVan.Control
{
    /// <summary>
    /// Submenu of one notification: a "read" command, then the notification's actions
    /// (oNotiAction), one uNotiSubItem each.
    /// </summary>
    public class uNotiSubPanel : UserControl
    {
        /// <summary>
        /// <c>uC_NotiItem</c> The list item whose more button opened this submenu.
        /// </summary>
        public uNotiItem uC_NotiItem { get; private set; }

        /// <summary>
        /// <c>opnContainer</c> Lines of the submenu.
        /// </summary>
        public FlowLayoutPanel opnContainer;

        /// <summary>
        /// <c>uC_ReadItem</c> The "read" command.
        /// </summary>
        public uNotiSubItem uC_ReadItem;

        /// <summary>
        /// Raised with the list item when the "read" command is clicked.
        /// </summary>
        public event uNotiReadEventHandler OnReadNoti;

        public uNotiSubPanel(uNotiItem puNotiItem)
        {
            this.uC_NotiItem = puNotiItem;
            this.W_SETxDesign();
            this.W_SETxData();
        }

        /// <summary>
        /// Add the command and the actions
        /// </summary>
        private void W_SETxData()
        {
            try
            {
                string tRead = null;
                try { tRead = cVB.oVB_GBResource?.GetString("tRead"); } catch (Exception) { tRead = null; }
                this.uC_ReadItem = new uNotiSubItem(string.IsNullOrEmpty(tRead) ? "Read" : tRead) { Width = this.opnContainer.ClientSize.Width };
                this.uC_ReadItem.Click += this.W_ReadItem_Click;
                this.opnContainer.Controls.Add(this.uC_ReadItem);

                cmlGetNoti oModel = this.uC_NotiItem?.oC_NotiModel;
                if (oModel?.oNotiAction != null)
                {
                    foreach (cmlNotiAction oAction in oModel.oNotiAction)
                    {
                        this.opnContainer.Controls.Add(new uNotiSubItem(oAction) { Width = this.opnContainer.ClientSize.Width });
                    }
                }
                this.Height = Math.Min(300, this.opnContainer.Controls.Count * 32 + this.Padding.Vertical + 2);
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("uNotiSubPanel", "W_SETxData : " + oEx.Message, true);
            }
        }

        private void W_ReadItem_Click(object sender, EventArgs e)
        {
            try
            {
                uNotiReadEventHandler oEvent = this.OnReadNoti;
                if (oEvent != null)
                {
                    oEvent(this.uC_NotiItem, EventArgs.Empty);
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("uNotiSubPanel", "W_ReadItem_Click : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Create the controls
        /// </summary>
        private void W_SETxDesign()
        {
            this.opnContainer = new FlowLayoutPanel
            {
                Name = "opnContainer",
                Dock = DockStyle.Fill,
                AutoScroll = true,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                BackColor = Color.White
            };
            this.Controls.Add(this.opnContainer);
            this.Name = "uNotiSubPanel";
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Padding = new Padding(1);
            this.Size = new Size(260, 66);
        }
    }
}
