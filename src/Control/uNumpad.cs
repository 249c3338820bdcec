// uNumpad: on-screen number pad (written for TeldeVan: the first commit calls it but does not hold it).
// The screens point oU_TextValue at the TextBox the pad types into and seed tU_TextValue with its
// text; each key then rewrites that TextBox. ocmDot is public so a screen can turn the decimal
// point off (card numbers).
namespace TeldeVan.Control
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Number pad: 0-9, 00, decimal point, backspace and clear, typing into oU_TextValue.
    /// </summary>
    public class uNumpad : UserControl
    {
        /// <summary>TextBox the keys type into.</summary>
        private TextBox oU_Target;

        /// <summary>Current text of the pad (copied into oU_TextValue on each key).</summary>
        public string tU_TextValue { get; set; } = "";

        /// <summary>Decimal point key.</summary>
        public Button ocmDot;

        /// <summary>TextBox the keys type into; setting it takes focus back to it.</summary>
        public TextBox oU_TextValue
        {
            get { return oU_Target; }
            set { oU_Target = value; }
        }

        private TableLayoutPanel opnKeys;

        public uNumpad()
        {
            opnKeys = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 5 };
            for (int nCol = 0; nCol < 3; nCol++) opnKeys.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            for (int nRow = 0; nRow < 5; nRow++) opnKeys.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            string[] atKeys = { "7", "8", "9", "4", "5", "6", "1", "2", "3", "0", "00", ".", "C", "", "←" };
            for (int nKey = 0; nKey < atKeys.Length; nKey++)
            {
                if (atKeys[nKey] == "") continue;
                Button ocmKey = new Button
                {
                    Text = atKeys[nKey],
                    Dock = DockStyle.Fill,
                    Font = new Font("Segoe UI", 14F),
                    FlatStyle = FlatStyle.Flat,
                    Margin = new Padding(2),
                    Name = "ocmKey" + nKey,
                    TabStop = false
                };
                ocmKey.Click += W_CLKxKey;
                if (atKeys[nKey] == ".") ocmDot = ocmKey;
                opnKeys.Controls.Add(ocmKey, nKey % 3, nKey / 3);
                if (atKeys[nKey] == "C") opnKeys.SetColumnSpan(ocmKey, 2);
            }
            Controls.Add(opnKeys);
        }

        /// <summary>
        /// Applies one key to tU_TextValue and writes it into the target TextBox.
        /// </summary>
        private void W_CLKxKey(object sender, EventArgs e)
        {
            string tKey = ((Button)sender).Text;
            string tText = tU_TextValue ?? "";
            switch (tKey)
            {
                case "C": tText = ""; break;
                case "←": if (tText.Length > 0) tText = tText.Substring(0, tText.Length - 1); break;
                case ".": if (!tText.Contains(".")) tText = (tText == "" ? "0" : tText) + "."; break;
                default:
                    if (oU_Target != null && oU_Target.MaxLength > 0 && tText.Length + tKey.Length > oU_Target.MaxLength) break;
                    tText += tKey; break;
            }
            tU_TextValue = tText;
            if (oU_Target == null) return;
            oU_Target.Text = tText;
            oU_Target.Focus();
            oU_Target.SelectionStart = oU_Target.TextLength;
            oU_Target.SelectionLength = 0;
        }
    }
}
