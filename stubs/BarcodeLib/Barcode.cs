// Replacement for BarcodeLib's Barcode (not served), written for TeldeVan with the members the
// code calls. Encode hands the symbol to ZXing.Net (ZXing.BarcodeWriter), scales it by whole
// modules into the requested size, places it by Alignment, adds the optional text label and
// applies RotateFlipType.
using System;
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.Rendering;

namespace BarcodeLib
{
    /// <summary>Symbologies; each maps to a ZXing.Net format.</summary>
    public enum TYPE { UNSPECIFIED, CODE128, CODE128A, CODE128B, CODE128C, CODE39, CODE93, EAN13, EAN8, UPCA, UPCE, ITF14, Interleaved2of5, Codabar }

    /// <summary>Where the bars sit horizontally when the image is wider than the symbol.</summary>
    public enum AlignmentPositions { CENTER, LEFT, RIGHT }

    public enum LabelPositions { TOPLEFT, TOPCENTER, TOPRIGHT, BOTTOMLEFT, BOTTOMCENTER, BOTTOMRIGHT }

    public class Barcode : IDisposable
    {
        public Barcode() { }

        public Barcode(string data, TYPE type) { RawData = data; EncodedType = type; }

        public string RawData { get; set; }
        public TYPE EncodedType { get; set; } = TYPE.UNSPECIFIED;
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.White;
        public int Width { get; set; } = 300;
        public int Height { get; set; } = 150;
        public AlignmentPositions Alignment { get; set; } = AlignmentPositions.CENTER;
        public bool IncludeLabel { get; set; }
        public LabelPositions LabelPosition { get; set; } = LabelPositions.BOTTOMCENTER;
        public Font LabelFont { get; set; } = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
        public RotateFlipType RotateFlipType { get; set; } = RotateFlipType.RotateNoneFlipNone;

        /// <summary>The image made by the last Encode.</summary>
        public Image EncodedImage { get; private set; }

        public Image Encode(TYPE type, string data, Color foreColor, Color backColor, int width, int height)
        {
            ForeColor = foreColor;
            BackColor = backColor;
            Width = width;
            Height = height;
            return Encode(type, data);
        }

        public Image Encode(TYPE type, string data, int width, int height)
        {
            Width = width;
            Height = height;
            return Encode(type, data);
        }

        public Image Encode(TYPE type, string data)
        {
            if (string.IsNullOrEmpty(data)) throw new ArgumentException("Input data not allowed to be blank.", nameof(data));
            EncodedType = type;
            RawData = data;

            int labelH = IncludeLabel ? LabelFont.Height + 2 : 0;
            int barH = Math.Max(1, Height - labelH);

            // the symbol at one pixel per module, to learn its natural width
            var fmt = Format(type);
            var matrix = new MultiFormatWriter().encode(data, fmt, 0, barH, new EncodingOptions { Margin = 0, PureBarcode = true }.Hints);
            int modules = matrix.Width;
            int scale = Math.Max(1, Width / Math.Max(1, modules));
            int barsW = modules * scale;

            var writer = new BarcodeWriter
            {
                Format = fmt,
                Options = new EncodingOptions { Width = barsW, Height = barH, Margin = 0, PureBarcode = true },
                Renderer = new BitmapRenderer { Foreground = ForeColor, Background = BackColor }
            };
            Bitmap bars = writer.Write(data);

            int imgW = Math.Max(Width, bars.Width);
            var img = new Bitmap(imgW, barH + labelH);
            using (var g = Graphics.FromImage(img))
            {
                g.Clear(BackColor);
                int x = Alignment == AlignmentPositions.LEFT ? 0 : Alignment == AlignmentPositions.RIGHT ? imgW - bars.Width : (imgW - bars.Width) / 2;
                bool top = LabelPosition == LabelPositions.TOPLEFT || LabelPosition == LabelPositions.TOPCENTER || LabelPosition == LabelPositions.TOPRIGHT;
                g.DrawImage(bars, new Rectangle(x, IncludeLabel && top ? labelH : 0, bars.Width, bars.Height));
                if (IncludeLabel)
                {
                    var rc = new Rectangle(0, top ? 0 : barH, imgW, labelH);
                    using (var sf = new StringFormat { LineAlignment = StringAlignment.Center })
                    using (var b = new SolidBrush(ForeColor))
                    {
                        sf.Alignment = LabelPosition == LabelPositions.TOPLEFT || LabelPosition == LabelPositions.BOTTOMLEFT ? StringAlignment.Near
                                     : LabelPosition == LabelPositions.TOPRIGHT || LabelPosition == LabelPositions.BOTTOMRIGHT ? StringAlignment.Far
                                     : StringAlignment.Center;
                        g.DrawString(data, LabelFont, b, rc, sf);
                    }
                }
            }
            bars.Dispose();
            if (RotateFlipType != RotateFlipType.RotateNoneFlipNone) img.RotateFlip(RotateFlipType);
            EncodedImage = img;
            return img;
        }

        private static BarcodeFormat Format(TYPE type)
        {
            switch (type)
            {
                // CODE128A, B and C all become ZXing's CODE_128, which picks its code sets itself.
                // Unlike in BarcodeLib, the subset asked for is not forced.
                case TYPE.CODE128: case TYPE.CODE128A: case TYPE.CODE128B: case TYPE.CODE128C: return BarcodeFormat.CODE_128;
                case TYPE.CODE39: return BarcodeFormat.CODE_39;
                case TYPE.CODE93: return BarcodeFormat.CODE_93;
                case TYPE.EAN13: return BarcodeFormat.EAN_13;
                case TYPE.EAN8: return BarcodeFormat.EAN_8;
                case TYPE.UPCA: return BarcodeFormat.UPC_A;
                case TYPE.UPCE: return BarcodeFormat.UPC_E;
                // ITF14 is drawn as plain ITF here, without the bearer bars that BarcodeLib adds
                // around an ITF-14 symbol.
                case TYPE.ITF14: return BarcodeFormat.ITF;
                case TYPE.Interleaved2of5: return BarcodeFormat.ITF;
                case TYPE.Codabar: return BarcodeFormat.CODABAR;
                default: throw new ArgumentException("Unspecified barcode type.", nameof(type));
            }
        }

        public void Dispose()
        {
            EncodedImage = null;
        }
    }
}
