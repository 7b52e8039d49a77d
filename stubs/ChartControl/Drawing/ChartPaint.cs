// Part of the stand-in for the chart control library: painting the chart (chart types draw per area), hit testing, images and printing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Dundas.Charting.WinControl.ChartTypes;

namespace Dundas.Charting.WinControl
{
	public partial class Chart
	{
		internal readonly HotRegionsList hotRegions = new HotRegionsList();
		PrintingManager printing;

		public PrintingManager Printing { get { return printing ?? (printing = new PrintingManager(this)); } }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Draw(e.Graphics, Width, Height);
		}

		// Series without a colour get palette colours; each chart type present in an area paints once for that area.
		internal void Draw(Graphics g, int width, int height)
		{
			painting = true;
			try
			{
				g.Clear(BackColor);
				ApplyPaletteColors();
				ChartGraphics graph = new ChartGraphics(g, this, width, height);
				CommonElements common = new CommonElements(this, graph);
				hotRegions.Clear();
				foreach (ChartArea area in ChartAreas)
				{
					List<string> done = new List<string>();
					foreach (Series s in Series)
					{
						if (!area.Holds(s) || done.Contains(s.ChartType)) continue;
						done.Add(s.ChartType);
						try
						{
							IChartType type = registry.Find(s.ChartType);
							if (type != null) type.Paint(graph, common, area, s);
						}
						catch (Exception ex)
						{
							graph.ResetClip();
							if (!SuppressExceptions) g.DrawString(ex.Message, Font, Brushes.Red, graph.GetAbsoluteRectangle(area.Position.ToRectangleF()));
						}
					}
				}
				foreach (Annotation a in Annotations) a.Paint(this, graph);
			}
			finally
			{
				painting = false;
			}
		}

		public HitTestResult HitTest(int x, int y)
		{
			HitTestResult result = new HitTestResult();
			PointF rel = new PointF(x * 100f / Math.Max(1, Width), y * 100f / Math.Max(1, Height));
			foreach (ChartArea area in ChartAreas)
				if (area.Position.ToRectangleF().Contains(rel)) { result.ChartArea = area; result.Object = area; result.ChartElementType = ChartElementType.ChartArea; }
			for (int i = Annotations.Count - 1; i >= 0; i--)
			{
				Annotation a = Annotations[i];
				if (new RectangleF(a.X, a.Y, a.Width, a.Height).Contains(rel)) { result.Object = a; result.ChartElementType = ChartElementType.AnnotationGraphics; return result; }
			}
			for (int i = hotRegions.regions.Count - 1; i >= 0; i--)
			{
				HotRegion r = hotRegions.regions[i];
				if (!r.Path.IsVisible(x, y)) continue;
				result.Object = r.Object;
				result.ChartElementType = r.Type;
				result.Series = r.SeriesName != null ? Series.FindByName(r.SeriesName) : null;
				result.PointIndex = r.PointIndex;
				return result;
			}
			foreach (Title t in Titles)
				if (t.Position.ToRectangleF().Contains(rel)) { result.Object = t; result.ChartElementType = ChartElementType.Title; return result; }
			foreach (Legend l in Legends)
				if (l.Enabled && l.Position.ToRectangleF().Contains(rel)) { result.Object = l; result.ChartElementType = ChartElementType.Legend; return result; }
			if (result.ChartArea != null && result.ChartArea.PlotRectangle.Contains(rel)) result.ChartElementType = ChartElementType.PlottingArea;
			return result;
		}

		internal Bitmap ToBitmap()
		{
			Bitmap bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
			using (Graphics g = Graphics.FromImage(bitmap)) Draw(g, bitmap.Width, bitmap.Height);
			return bitmap;
		}

		// Vector formats are not drawn as vectors: Svg wraps a PNG picture, Emf falls back to PNG data.
		public void SaveAsImage(string imageFileName, ChartImageFormat format)
		{
			using (Bitmap bitmap = ToBitmap())
			{
				switch (format)
				{
					case ChartImageFormat.Bmp: bitmap.Save(imageFileName, ImageFormat.Bmp); break;
					case ChartImageFormat.Gif: bitmap.Save(imageFileName, ImageFormat.Gif); break;
					case ChartImageFormat.Jpeg: bitmap.Save(imageFileName, ImageFormat.Jpeg); break;
					case ChartImageFormat.Tiff: bitmap.Save(imageFileName, ImageFormat.Tiff); break;
					case ChartImageFormat.Svg:
						using (MemoryStream png = new MemoryStream())
						{
							bitmap.Save(png, ImageFormat.Png);
							File.WriteAllText(imageFileName, string.Format("<svg xmlns=\"http://www.w3.org/2000/svg\" xmlns:xlink=\"http://www.w3.org/1999/xlink\" width=\"{0}\" height=\"{1}\"><image width=\"{0}\" height=\"{1}\" xlink:href=\"data:image/png;base64,{2}\"/></svg>", bitmap.Width, bitmap.Height, Convert.ToBase64String(png.ToArray())));
						}
						break;
					default: bitmap.Save(imageFileName, ImageFormat.Png); break;
				}
			}
		}
	}

	public partial class PrintingManager
	{
		readonly Chart chart;
		internal PrintingManager(Chart chart) { this.chart = chart; }

		public void PrintPreview()
		{
			using (PrintDocument document = new PrintDocument())
			using (PrintPreviewDialog dialog = new PrintPreviewDialog())
			{
				document.PrintPage += (s, e) => { using (Bitmap b = chart.ToBitmap()) e.Graphics.DrawImage(b, e.MarginBounds.Location); };
				dialog.Document = document;
				dialog.ShowDialog();
			}
		}
	}

	public partial class Annotation
	{
		// Draws the annotation; X, Y, Width and Height are percent of the chart picture.
		public virtual void Paint(Chart chart, ChartGraphics graphics) { }
	}

	public partial class RectangleAnnotation
	{
		public override void Paint(Chart chart, ChartGraphics graphics)
		{
			RectangleF r = graphics.GetAbsoluteRectangle(new RectangleF(X, Y, Width, Height));
			if (BackColor != Color.Empty) using (Brush b = new SolidBrush(BackColor)) graphics.FillRectangle(b, r);
			using (Pen p = new Pen(Color.Black)) graphics.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
			if (!string.IsNullOrEmpty(Text)) graphics.DrawString(Text, TextFont, Brushes.Black, r, new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
		}
	}
}
