using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Control;
using TeldeVan.Popup.All;

namespace TeldeVan.Forms
{
    /// <summary>
    /// Home screen : one button per screen, the screens come back here with new wHome().Show()
    /// </summary>
    public class wHome : Form
    {
        private FlowLayoutPanel opnMenu;
        private uNotiButton ouNoti;
        private cNotification oW_Noti;
        //one subscription for the program, the home screen shown last gets the new messages
        private static cRabbitMQNoti oW_RabbitMQ;
        private static wHome oW_Current;

        public wHome()
        {
            this.Text = "TeldeVan";
            this.Name = "wHome";
            this.Size = new Size(820, 520);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.BackColor = Color.White;
            opnMenu = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(20) };
            this.Controls.Add(opnMenu);
            Label olaTitle = new Label { Text = "TeldeVan  " + cVB.tVB_BchCode, Dock = DockStyle.Top, Height = 48, ForeColor = Color.White, BackColor = cVB.oVB_ColDark, Font = new Font(this.Font.FontFamily, 14f), TextAlign = ContentAlignment.MiddleLeft };
            this.Controls.Add(olaTitle);
            ouNoti = new uNotiButton { Dock = DockStyle.Right };
            olaTitle.Controls.Add(ouNoti);
            W_ADDxMenu("Register / Profile", () => new wRegister("2", "1"));
            W_ADDxMenu("Download master", () => new wProgress(1, true));
            W_ADDxMenu("Full Tax", () => new wFullTax());
            W_ADDxMenu("Withholding Tax", () => new wWhTax());
            W_ADDxMenu("Receive Payment", () => new wRcvPayment());
            W_ADDxMenu("Top Up", () => new wTopUp());
            W_ADDxMenu("Products", () => new wAddPdt());
            W_ADDxMenu("Sales Dashboard", W_GEToDashboard);
            W_ADDxMenu("Upgrade", W_GEToUpgrade);
            this.Load += wHome_Load;
        }

        /// <summary>
        /// Sales dashboard in a window of its own
        /// </summary>
        private Form W_GEToDashboard()
        {
            Form oForm = new Form { Text = "Sales Dashboard", Size = new Size(1000, 680), StartPosition = FormStartPosition.CenterScreen };
            oForm.Controls.Add(new uDashboardSale { Dock = DockStyle.Fill });
            return oForm;
        }

        /// <summary>
        /// Upgrade : a dialog that answers its caller by DialogResult, shown over home, which stays
        /// </summary>
        private Form W_GEToUpgrade()
        {
            wAutoUpgrade oForm = new wAutoUpgrade(1);
            using (oForm) oForm.ShowDialog(this);
            return oForm;
        }

        /// <summary>
        /// End of the program : the subscription of the notifications is closed (the next start opens its own)
        /// </summary>
        public static void W_DISxNoti()
        {
            oW_RabbitMQ?.C_DISxDisConnect();
            oW_RabbitMQ = null;
        }

        /// <summary>
        /// Notifications : count from the database, new messages from RabbitMQ
        /// </summary>
        private void wHome_Load(object sender, EventArgs e)
        {
            try
            {
                oW_Noti = new cNotification(ouNoti);
                oW_Current = this;
                if (oW_RabbitMQ == null)
                {
                    oW_RabbitMQ = new cRabbitMQNoti();
                    oW_RabbitMQ.oEv_Jump += (s, ev) =>
                    {
                        wHome oHome = oW_Current;
                        if (oHome != null && !oHome.IsDisposed) oHome.BeginInvoke((MethodInvoker)(() => oHome.oW_Noti.C_GETxCountNotify()));
                    };
                    // the notices since the user's last one, asked of head office: they come on the queue above
                    cRabbitMQNoti.C_PRCxReqToNoti();
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wHome", "wHome_Load : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Add a button that opens a screen, home closes when the screen is shown and comes back when
        /// it closes, even inside Show (unless the screen went back itself with new wHome().Show())
        /// </summary>
        private void W_ADDxMenu(string ptText, Func<Form> poOpen)
        {
            Button ocmMenu = new Button { Text = ptText, Size = new Size(180, 80), BackColor = cVB.oVB_ColNormal, ForeColor = Color.White, FlatStyle = FlatStyle.Flat, Margin = new Padding(8) };
            ocmMenu.Click += (s, e) =>
            {
                try
                {
                    // A screen closes itself in its constructor when it has nothing to show (a dialog: when it has answered)
                    Form oForm = poOpen();
                    if (oForm.IsDisposed) return;
                    oForm.FormClosed += (so, eo) => { if (!Application.OpenForms.OfType<wHome>().Any(oHome => oHome != this)) new wHome().Show(); };
                    oForm.Show();
                    this.Close();
                }
                catch (Exception oEx)
                {
                    new cLog().C_WRTxLog("wHome", "W_ADDxMenu : " + ptText + " : " + oEx.Message, true);
                }
            };
            opnMenu.Controls.Add(ocmMenu);
        }
    }
}
