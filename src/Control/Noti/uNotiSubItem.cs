using System;
using System.Drawing;
using System.Windows.Forms;
using TeldeVan.Models.Noti;

namespace TeldeVan.Control
{
    /// <summary>
    /// One line of a notification's submenu: an action of the notification (date and text),
    /// or a command such as "read" when built with text only.
    /// </summary>
    public class uNotiSubItem : UserControl
    {
        /// <summary>
        /// <c>oC_NotiAction</c> The action shown, null for a command line.
        /// </summary>
        public cmlNotiAction oC_NotiAction { get; private set; }

        public Label olaText;

        public uNotiSubItem(cmlNotiAction poNotiAction)
        {
            this.oC_NotiAction = poNotiAction;
            this.W_SETxDesign();
            if (poNotiAction != null)
            {
                this.olaText.Text = poNotiAction.FDNoaDateInsert + "  " + poNotiAction.FTNoaDesc;
            }
        }

        public uNotiSubItem(string ptText) : this((cmlNotiAction)null)
        {
            this.olaText.Text = ptText;
            this.olaText.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
            this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Create the controls
        /// </summary>
        private void W_SETxDesign()
        {
            this.olaText = new Label
            {
                Name = "olaText",
                Dock = DockStyle.Fill,
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleLeft
            };
            this.olaText.Click += (s, e) => this.OnClick(e);
            this.Controls.Add(this.olaText);
            this.Name = "uNotiSubItem";
            this.Margin = new Padding(0);
            this.Padding = new Padding(6, 0, 0, 0);
            this.BackColor = Color.White;
            this.Size = new Size(240, 32);
        }
    }
}
