/*
 * Gives a DataGridView a button column whose cells each carry an Enabled flag. The column installs
 * the cell as its template, and clones keep the flag. A disabled cell paints itself by hand as a
 * greyed button, while enabled cells use the normal painting.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace TeldeVan.Class
{
    /// <summary>
    /// Button column of a DataGridView whose cells can be disabled one by one (DataGridViewDisableButtonCell.Enabled)
    /// </summary>
    public class DataGridViewDisableButtonColumn : DataGridViewButtonColumn
    {
        public DataGridViewDisableButtonColumn()
        {
            // Rows added to the grid get their cells by cloning this template, which is why Clone
            // must copy the flag.
            CellTemplate = new DataGridViewDisableButtonCell();
        }
    }

    /// <summary>
    /// Button cell that can be disabled: a disabled cell is drawn grey and the caller ignores its clicks
    /// </summary>
    public class DataGridViewDisableButtonCell : DataGridViewButtonCell
    {
        private bool bC_Enabled = true;

        /// <summary>The button can be used (drawn normal) or not (drawn grey).</summary>
        public bool Enabled
        {
            get { return bC_Enabled; }
            set { bC_Enabled = value; }
        }

        public override object Clone()
        {
            // base.Clone builds a new cell of this type with Enabled at its default of true, so
            // the flag is copied across.
            DataGridViewDisableButtonCell oCell = (DataGridViewDisableButtonCell)base.Clone();
            oCell.Enabled = bC_Enabled;
            return oCell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (bC_Enabled)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }
            // Only the parts the grid asks for are drawn: first the background in the cell's back
            // colour, then the border.
            if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
            {
                using (SolidBrush oBrush = new SolidBrush(cellStyle.BackColor))
                {
                    graphics.FillRectangle(oBrush, cellBounds);
                }
            }
            if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
            {
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }
            // The button rectangle is the cell bounds moved and shrunk by the border widths, so
            // the disabled button is drawn inside the border.
            Rectangle oButton = cellBounds;
            Rectangle oBorder = BorderWidths(advancedBorderStyle);
            oButton.X += oBorder.X;
            oButton.Y += oBorder.Y;
            oButton.Height -= oBorder.Height;
            oButton.Width -= oBorder.Width;
            ButtonRenderer.DrawButton(graphics, oButton, PushButtonState.Disabled);
            // Text is drawn only when the formatted value is a non-empty string, in the grid font
            // and the system grey text colour.
            string tText = formattedValue as string;
            if (!string.IsNullOrEmpty(tText))
            {
                TextRenderer.DrawText(graphics, tText, DataGridView.Font, oButton, SystemColors.GrayText);
            }
        }
    }
}
