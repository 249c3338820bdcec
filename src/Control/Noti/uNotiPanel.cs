using System;
using System.Drawing;
using System.Windows.Forms;
using TeldeVan.Class;

namespace TeldeVan.Control
{
    /// <summary>
    /// Dropdown list of the notifications: a title, a scrolling container of uNotiItem
    /// (opnContainer) and a "view more" line at the bottom.
    /// </summary>
    public class uNotiPanel : UserControl
    {
        /// <summary>
        /// <c>opnContainer</c> Items of the list, top down.
        /// </summary>
        public FlowLayoutPanel opnContainer;

        /// <summary>
        /// <c>olaViewMore</c> "View more" text.
        /// </summary>
        public Label olaViewMore;

        /// <summary>
        /// <c>opbViewMore</c> "View more" picture.
        /// </summary>
        public PictureBox opbViewMore;

        /// <summary>
        /// <c>olaTitle</c> Title of the list.
        /// </summary>
        public Label olaTitle;

        /// <summary>
        /// <c>olaNoData</c> Shown when the list is empty.
        /// </summary>
        public Label olaNoData;

        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="ptStaEmpty">"1" = no message to show</param>
        public uNotiPanel(string ptStaEmpty)
        {
            this.W_SETxDesign();
            try
            {
                this.olaTitle.Text = W_GETtText("tNotification", "Notifications");
                this.olaViewMore.Text = W_GETtText("tViewMore", "View more");
                this.olaNoData.Text = W_GETtText("tMsgNoData", "No data");
                this.olaNoData.Visible = ptStaEmpty == "1";
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("uNotiPanel", "uNotiPanel : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Text of the global resource, or the default when the key is not there
        /// </summary>
        private static string W_GETtText(string ptKey, string ptDefault)
        {
            string tText = null;
            try
            {
                tText = cVB.oVB_GBResource?.GetString(ptKey);
            }
            catch (Exception)
            {
                tText = null;
            }
            return string.IsNullOrEmpty(tText) ? ptDefault : tText;
        }

        /// <summary>
        /// Create the controls
        /// </summary>
        private void W_SETxDesign()
        {
            this.SuspendLayout();
            this.olaTitle = new Label
            {
                Name = "olaTitle",
                Dock = DockStyle.Top,
                Height = 36,
                BackColor = cVB.oVB_ColDark,
                ForeColor = Color.White,
                Font = new Font("Segoe UI", 11F, FontStyle.Bold),
                TextAlign = ContentAlignment.MiddleLeft,
                Padding = new Padding(6, 0, 0, 0)
            };
            this.olaNoData = new Label
            {
                Name = "olaNoData",
                Dock = DockStyle.Top,
                Height = 40,
                TextAlign = ContentAlignment.MiddleCenter,
                Visible = false
            };
            this.opnContainer = new FlowLayoutPanel
            {
                Name = "opnContainer",
                Dock = DockStyle.Fill,
                AutoScroll = true,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                BackColor = Color.White
            };
            Panel opnViewMore = new Panel
            {
                Name = "opnViewMore",
                Dock = DockStyle.Bottom,
                Height = 32,
                BackColor = Color.WhiteSmoke
            };
            this.opbViewMore = new PictureBox
            {
                Name = "opbViewMore",
                Dock = DockStyle.Right,
                Width = 32,
                SizeMode = PictureBoxSizeMode.Zoom,
                Image = TeldeVan.Properties.Resources.arrow_alt_circle_down_solid,
                Cursor = Cursors.Hand
            };
            this.olaViewMore = new Label
            {
                Name = "olaViewMore",
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleRight,
                Cursor = Cursors.Hand
            };
            opnViewMore.Controls.Add(this.olaViewMore);
            opnViewMore.Controls.Add(this.opbViewMore);

            this.Controls.Add(this.opnContainer);
            this.Controls.Add(this.olaNoData);
            this.Controls.Add(this.olaTitle);
            this.Controls.Add(opnViewMore);
            this.Name = "uNotiPanel";
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Padding = new Padding(1);
            this.Size = new Size(360, 380);
            this.ResumeLayout(false);
        }
    }
}
