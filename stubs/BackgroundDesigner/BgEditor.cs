// Stand-in for the background/border designer library: settings edited in a property grid, and
// ExportToPng drawing a plain border round a filled inner box (Width x Height) into a
// transparent PNG of the asked size.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace BackgroundDesigner
{
    public class BgEditor
    {
        public BgSettings settings = new BgSettings();

        public Stream ExportToPng(SizeF size)
        {
            BorderThickness b = settings.BorderWidth;
            MemoryStream stream = new MemoryStream();
            using (Bitmap bitmap = new Bitmap(Math.Max(1, (int)size.Width), Math.Max(1, (int)size.Height)))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                using (SolidBrush border = new SolidBrush(settings.BorderColor))
                    g.FillRectangle(border, 0f, 0f, (float)(b.Left + settings.Width + b.Right), (float)(b.Top + settings.Height + b.Bottom));
                using (SolidBrush back = new SolidBrush(settings.BackColor))
                    g.FillRectangle(back, (float)b.Left, (float)b.Top, (float)settings.Width, (float)settings.Height);
                bitmap.Save(stream, ImageFormat.Png);
            }
            stream.Position = 0;
            return stream;
        }
    }

    public class BgSettings
    {
        public double Height { get; set; }
        public double Width { get; set; }
        public Color BackColor { get; set; } = Color.White;
        public Color BorderColor { get; set; } = Color.Gray;
        public BorderThickness BorderWidth { get; set; } = new BorderThickness();
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BorderThickness
    {
        public double Left { get; set; } = 2;
        public double Top { get; set; } = 2;
        public double Right { get; set; } = 2;
        public double Bottom { get; set; } = 2;

        public override string ToString()
        {
            return Left + ", " + Top + ", " + Right + ", " + Bottom;
        }
    }
}
