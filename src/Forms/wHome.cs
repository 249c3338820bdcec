using System;
using System.Drawing;
using System.Windows.Forms;
using TeldeVan.Class;
using TeldeVan.Control;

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
        private cRabbitMQNoti oW_RabbitMQ;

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
            this.Load += wHome_Load;
            this.FormClosed += (s, e) => oW_RabbitMQ?.C_DISxDisConnect();
        }

        /// <summary>
        /// Notifications : count from the database, new messages from RabbitMQ
        /// </summary>
        private void wHome_Load(object sender, EventArgs e)
        {
            try
            {
                oW_Noti = new cNotification(ouNoti);
                oW_RabbitMQ = new cRabbitMQNoti();
                oW_RabbitMQ.oEv_Jump += (s, ev) => this.BeginInvoke((MethodInvoker)(() => oW_Noti.C_GETxCountNotify()));
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wHome", "wHome_Load : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// Add a button that opens a screen, home closes when the screen is shown
        /// </summary>
        private void W_ADDxMenu(string ptText, Func<Form> poOpen)
        {
            Button ocmMenu = new Button { Text = ptText, Size = new Size(180, 80), BackColor = cVB.oVB_ColNormal, ForeColor = Color.White, FlatStyle = FlatStyle.Flat, Margin = new Padding(8) };
            ocmMenu.Click += (s, e) =>
            {
                try
                {
                    poOpen().Show();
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
