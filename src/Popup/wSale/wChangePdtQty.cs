/*
 * Edits the quantity held in the shared field cSale.cC_DTQty. The box opens with that value,
 * formatted by cSP to cVB.nVB_DecShow decimals, and typing is limited to digits and one point. OK
 * writes back a parsed value above zero. The caller reads cSale.cC_DTQty after a DialogResult of
 * OK, while Back or Escape closes with Cancel and leaves the field unchanged. Errors while
 * building the form or handling OK are logged, not thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TeldeVan.Class;

namespace TeldeVan.Popup.wSale
{
    /// <summary>
    /// Change the quantity of a bill item: starts from cSale.cC_DTQty, OK puts the new quantity
    /// (above zero) back into cSale.cC_DTQty.
    /// </summary>
    public class wChangePdtQty : Form
    {
        private TextBox otbQty;
        private Button ocmAccept;
        private Button ocmBack;
        private readonly int nW_Mode;

        /// <param name="pnMode">1 = quantity of a bill item</param>
        public wChangePdtQty(int pnMode)
        {
            nW_Mode = pnMode;
            try
            {
                FormBorderStyle = FormBorderStyle.FixedDialog;
                StartPosition = FormStartPosition.CenterParent;
                MinimizeBox = false;
                MaximizeBox = false;
                ClientSize = new Size(360, 150);
                Font = new Font("Segoe UI", 12F);
                Text = cVB.oVB_GBResource?.GetString("tQty") ?? "Qty";
                otbQty = new TextBox { Location = new Point(15, 40), Width = 330, TextAlign = HorizontalAlignment.Right, Text = new cSP().SP_SETtDecShwSve(2, cSale.cC_DTQty, cVB.nVB_DecShow) };
                ocmAccept = new Button { Text = "OK", Location = new Point(245, 95), Size = new Size(100, 40), BackColor = cVB.oVB_ColNormal, ForeColor = Color.White, FlatStyle = FlatStyle.Flat };
                ocmBack = new Button { Text = cVB.oVB_GBResource?.GetString("tBack") ?? "Back", Location = new Point(135, 95), Size = new Size(100, 40), FlatStyle = FlatStyle.Flat };
                Controls.AddRange(new System.Windows.Forms.Control[] { otbQty, ocmAccept, ocmBack });
                AcceptButton = ocmAccept;
                CancelButton = ocmBack;
                otbQty.KeyPress += (s, e) =>
                {
                    // Control keys pass, so Backspace and Ctrl+V work. A second point is refused
                    // once the text has one, but pasted text is not filtered here, so OK parses
                    // the text again.
                    if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || (e.KeyChar == '.' && otbQty.Text.IndexOf('.') < 0))) e.Handled = true;
                };
                ocmAccept.Click += ocmAccept_Click;
                ocmBack.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
                // Selecting the text on Shown lets the first keystroke replace the old quantity
                // rather than append to it.
                Shown += (s, e) => { otbQty.Focus(); otbQty.SelectAll(); };
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChangePdtQty", "wChangePdtQty : " + oEx.Message, true);
            }
        }

        /// <summary>
        /// A quantity above zero is taken; anything else keeps the dialog open
        /// </summary>
        private void ocmAccept_Click(object sender, EventArgs e)
        {
            try
            {
                decimal cQty;
                // For example "2.5" gives 2.5 and is taken, while "", "." or "0" keep the dialog
                // open with the text selected.
                if (!decimal.TryParse(otbQty.Text, out cQty) || cQty <= 0)
                {
                    otbQty.Focus();
                    otbQty.SelectAll();
                    return;
                }
                cSale.cC_DTQty = cQty;
                // The OK button has no DialogResult of its own, so it is set here; an invalid
                // entry therefore never closes the dialog.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wChangePdtQty", "ocmAccept_Click : " + oEx.Message, true);
            }
        }
    }
}
