/*
 * Clips the picture box to the ellipse that fills its client area by resetting its Region on every
 * paint, before drawing normally.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TeldeVan.Components
{
    class cCirclePicture : PictureBox
    {
        protected override void OnPaint(PaintEventArgs pe)
        {
            GraphicsPath go_Graph = new GraphicsPath();
            go_Graph.AddEllipse(0, 0, ClientSize.Width, ClientSize.Height);
            Region = new Region(go_Graph);
            base.OnPaint(pe);
        }
    }
}
