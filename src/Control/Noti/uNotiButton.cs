using System;
using System.Drawing;
using System.Windows.Forms;
using TeldeVan.Class;

namespace TeldeVan.Control
{
    /// <summary>
    /// Bell button of the notifications: the bell picture (opbNotifyButton) and the count of
    /// unread messages drawn on its corner. cNotiNews wires the bell's Click and sets nCount.
    /// </summary>
    public class uNotiButton : UserControl
    {
        /// <summary>
        /// <c>opbNotifyButton</c> Bell picture, the part the user clicks.
        /// </summary>
        public PictureBox opbNotifyButton;

        /// <summary>
        /// <c>olaCount</c> Count of unread messages, hidden at 0.
        /// </summary>
        public Label olaCount;

        private int nW_Count;

        public uNotiButton()
        {
            this.W_SETxDesign();
        }

        /// <summary>
        /// Count of unread messages; the label shows it ("99+" above 99) and hides at 0.
        /// May be set from any thread.
        /// </summary>
        public int nCount
        {
            get { return this.nW_Count; }
            set
            {
                this.nW_Count = value;
                try
                {
                    if (this.InvokeRequired && this.IsHandleCreated)
                    {
                        this.BeginInvoke(new Action(this.W_SETxCount));
                    }
                    else
                    {
                        this.W_SETxCount();
                    }
                }
                catch (Exception oEx)
                {
                    new cLog().C_WRTxLog("uNotiButton", "nCount : " + oEx.Message, true);
                }
            }
        }

        /// <summary>
        /// Show the count on the label
        /// </summary>
        private void W_SETxCount()
        {
            this.olaCount.Text = this.nW_Count > 99 ? "99+" : this.nW_Count.ToString();
            this.olaCount.Visible = this.nW_Count > 0;
            this.olaCount.BringToFront();
        }

        /// <summary>
        /// Create the bell and the count label
        /// </summary>
        private void W_SETxDesign()
        {
            this.SuspendLayout();
            this.opbNotifyButton = new PictureBox
            {
                Name = "opbNotifyButton",
                Dock = DockStyle.Fill,
                BackColor = Color.White,
                SizeMode = PictureBoxSizeMode.CenterImage,
                Image = TeldeVan.Properties.Resources.Notify_32,
                Cursor = Cursors.Hand
            };
            this.olaCount = new Label
            {
                Name = "olaCount",
                AutoSize = false,
                Size = new Size(26, 18),
                Location = new Point(22, 2),
                Anchor = AnchorStyles.Top | AnchorStyles.Right,
                BackColor = Color.Red,
                ForeColor = Color.White,
                Font = new Font("Segoe UI", 8F, FontStyle.Bold),
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "0",
                Visible = false
            };
            this.Controls.Add(this.olaCount);
            this.Controls.Add(this.opbNotifyButton);
            this.Name = "uNotiButton";
            this.BackColor = Color.White;
            this.Size = new Size(50, 50);
            this.ResumeLayout(false);
        }
    }
}
