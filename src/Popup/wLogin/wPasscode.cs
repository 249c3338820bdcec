/*
 * Asks for a passcode and, only when it equals the non-empty "Passcode" app setting, hands the
 * register mode given to the constructor to cRG to be set and then saved. Errors go to the log,
 * and the dialog closes on OK whatever the outcome.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using TeldeVan.Class;

namespace TeldeVan.Popup.wLogin
{
    /// <summary>
    /// Passcode to change the server mode of register (Production / Leader / Developer).
    /// The passcode is the setting "Passcode" of the config file; without it no mode is changed.
    /// </summary>
    public class wPasscode : Form
    {
        private string tW_Mode;
        private TextBox otbPasscode;

        public wPasscode(string ptMode)
        {
            tW_Mode = ptMode;
            this.Text = "Passcode " + ptMode;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(300, 110);
            otbPasscode = new TextBox { Location = new Point(20, 20), Width = 260, UseSystemPasswordChar = true };
            Button ocmAccept = new Button { Text = "OK", Location = new Point(200, 60), DialogResult = DialogResult.OK };
            ocmAccept.Click += ocmAccept_Click;
            this.Controls.Add(otbPasscode);
            this.Controls.Add(ocmAccept);
            this.AcceptButton = ocmAccept;
        }

        private void ocmAccept_Click(object sender, EventArgs e)
        {
            try
            {
                string tPasscode = ConfigurationManager.AppSettings["Passcode"];
                // A missing or empty setting fails this test, so no typed text, not even an empty
                // box, can change the mode.
                if (!string.IsNullOrEmpty(tPasscode) && otbPasscode.Text == tPasscode)
                {
                    cRG.RG_SETxModeRegister(tW_Mode);
                    cRG.RG_SAVxModeRegister();
                }
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wPasscode", "ocmAccept_Click : " + oEx.Message, true);
            }
            // Close also runs after a wrong passcode or a logged error, and the OK button's
            // DialogResult makes the dialog return OK in every case. The caller therefore cannot
            // tell from the result whether the mode changed.
            this.Close();
        }
    }
}
