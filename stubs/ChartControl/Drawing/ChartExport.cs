// Part of the stand-in for the chart control library: saving the chart as a picture and printing it. The chart is always drawn into a
// bitmap. Mono's libgdiplus has no encoder for EMF or SVG, so Emf and EmfDual write PNG data, and Svg writes an SVG document holding
// the PNG picture as a data URI.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl
{
	public partial class Chart
	{
		PrintingManager printing;

		public PrintingManager Printing { get { return printing ?? (printing = new PrintingManager(this)); } }

		internal Bitmap ToBitmap()
		{
			Bitmap bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
			using (Graphics g = Graphics.FromImage(bitmap)) Draw(g, bitmap.Width, bitmap.Height);
			return bitmap;
		}

		public void SaveAsImage(string imageFileName, ChartImageFormat format)
		{
			using (Stream imageStream = File.Create(imageFileName))
			using (Bitmap bitmap = ToBitmap())
			{
				switch (format)
				{
					case ChartImageFormat.Bmp: bitmap.Save(imageStream, ImageFormat.Bmp); break;
					case ChartImageFormat.Gif: bitmap.Save(imageStream, ImageFormat.Gif); break;
					case ChartImageFormat.Jpeg: bitmap.Save(imageStream, ImageFormat.Jpeg); break;
					case ChartImageFormat.Tiff: bitmap.Save(imageStream, ImageFormat.Tiff); break;
					case ChartImageFormat.Svg:
						using (MemoryStream png = new MemoryStream())
						{
							bitmap.Save(png, ImageFormat.Png);
							byte[] svg = Encoding.UTF8.GetBytes(string.Format("<svg xmlns=\"http://www.w3.org/2000/svg\" xmlns:xlink=\"http://www.w3.org/1999/xlink\" width=\"{0}\" height=\"{1}\"><image width=\"{0}\" height=\"{1}\" xlink:href=\"data:image/png;base64,{2}\"/></svg>", bitmap.Width, bitmap.Height, Convert.ToBase64String(png.ToArray())));
							imageStream.Write(svg, 0, svg.Length);
						}
						break;
					default: bitmap.Save(imageStream, ImageFormat.Png); break;
				}
			}
		}
	}

	// Prints the chart picture, scaled to fit the page margins.
	public partial class PrintingManager
	{
		readonly Chart chart;
		internal PrintingManager(Chart chart) { this.chart = chart; }

		internal PrintDocument CreateDocument()
		{
			PrintDocument document = new PrintDocument();
			document.PrintPage += (s, e) =>
			{
				using (Bitmap b = chart.ToBitmap())
				{
					Rectangle m = e.MarginBounds;
					float scale = Math.Min(1f, Math.Min((float)m.Width / b.Width, (float)m.Height / b.Height));
					e.Graphics.DrawImage(b, m.X, m.Y, b.Width * scale, b.Height * scale);
				}
			};
			return document;
		}

		public void PrintPreview()
		{
			using (PrintDocument document = CreateDocument())
			using (PrintPreviewDialog dialog = new PrintPreviewDialog())
			{
				dialog.Document = document;
				dialog.ShowDialog();
			}
		}
	}
}
