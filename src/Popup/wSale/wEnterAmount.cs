/*
 * Reads one number from the user and leaves it as text in the public otbAmount for the caller; the
 * title says quantity in mode 2 and amount otherwise. OK closes only on an empty box or on text
 * that parses as a decimal. Back clears the box and closes with Cancel. Errors while building the
 * layout are only logged, so the form can open with some controls missing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TeldeVan.Class;

namespace TeldeVan.Popup.wSale
{
    /// <summary>
    /// Enter a number: an amount (mode 1, decimals) or a quantity (mode 2). OK keeps the text in
    /// otbAmount for the caller; back empties it, so an empty otbAmount means nothing entered.
    /// </summary>
    public class wEnterAmount : Form
    {
        /// <summary>The number entered.</summary>
        public TextBox otbAmount;
        private Label olaTitle;
        private Button ocmAccept;
        private Button ocmBack;
        private readonly int nW_Mode;

        /// <param name="pnMode">1 = amount, 2 = quantity</param>
        public wEnterAmount(int pnMode)
        {
            nW_Mode = pnMode;
            try
            {
                W_SETxLayout();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wEnterAmount", "wEnterAmount : " + oEx.Message, true);
            }
        }

        private void W_SETxLayout()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(360, 150);
            Font = new Font("Segoe UI", 12F);
            // Mode 2 picks the "tQty" key and any other mode picks "tAmount". When oVB_GBResource
            // is null or returns null, the English word is used.
            Text = cVB.oVB_GBResource?.GetString(nW_Mode == 2 ? "tQty" : "tAmount") ?? (nW_Mode == 2 ? "Qty" : "Amount");
            olaTitle = new Label { Text = Text, Location = new Point(15, 12), AutoSize = true };
            otbAmount = new TextBox { Location = new Point(15, 45), Width = 330, TextAlign = HorizontalAlignment.Right };
            ocmAccept = new Button { Text = "OK", Location = new Point(245, 95), Size = new Size(100, 40), BackColor = cVB.oVB_ColNormal, ForeColor = Color.White, FlatStyle = FlatStyle.Flat };
            ocmBack = new Button { Text = cVB.oVB_GBResource?.GetString("tBack") ?? "Back", Location = new Point(135, 95), Size = new Size(100, 40), FlatStyle = FlatStyle.Flat };
            Controls.AddRange(new System.Windows.Forms.Control[] { olaTitle, otbAmount, ocmAccept, ocmBack });
            AcceptButton = ocmAccept;
            CancelButton = ocmBack;
            otbAmount.KeyPress += otbAmount_KeyPress;
            ocmAccept.Click += ocmAccept_Click;
            ocmBack.Click += ocmBack_Click;
        }

        /// <summary>
        /// Digits, one '.' and control keys only
        /// </summary>
        private void otbAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Both modes share this filter, so a quantity in mode 2 can also take a point. Text
            // pasted in is not checked here.
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || (e.KeyChar == '.' && otbAmount.Text.IndexOf('.') < 0)))
            {
                e.Handled = true;
            }
        }

        private void ocmAccept_Click(object sender, EventArgs e)
        {
            try
            {
                decimal cValue;
                // An empty box is accepted as OK: "" passes, "12.50" passes, and "." fails the
                // parse. The caller must still cope with empty text after OK.
                if (!string.IsNullOrEmpty(otbAmount.Text) && !decimal.TryParse(otbAmount.Text, out cValue))
                {
                    // The dialog stays open with the text selected, so the next typing replaces
                    // it.
                    otbAmount.SelectAll();
                    return;
                }
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception oEx)
            {
                new cLog().C_WRTxLog("wEnterAmount", "ocmAccept_Click : " + oEx.Message, true);
            }
        }

        private void ocmBack_Click(object sender, EventArgs e)
        {
            // Escape also lands here through CancelButton, so every cancel empties the box, and a
            // caller that only reads the text sees nothing.
            otbAmount.Text = "";
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
