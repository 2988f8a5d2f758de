// Stand-in for C1.Win.C1Chart.C1Chart (ComponentOne C1Chart), written from the views' calls: it
// holds the series the views give it (Parts.cs) and draws header, footer, legend, axes, grid lines,
// bars (side by side or stacked), XY lines with symbols and Gantt bars, then raises PaintPlotArea.
// Interaction, 3D and the designer's PropBag are only kept.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace C1.Win.C1Chart
{
	public class C1Chart : Control, ISupportInitialize
	{
		private static readonly Graphics measure = Graphics.FromImage(new Bitmap(1, 1));
		private object dataSource;
		private bool repaint = true;
		private Frame frame;
		private Rectangle frameBounds;

		public C1Chart()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			Reset();
		}

		public ChartGroups ChartGroups { get; private set; }
		public ChartArea ChartArea { get; private set; }
		public Title Header { get; private set; }
		public Title Footer { get; private set; }
		public Legend Legend { get; private set; }
		public Style Style { get; private set; }
		public Interaction Interaction { get; private set; }
		// The designer's saved layout: kept, not read.
		public string PropBag { get; set; }
		/// <summary>
		/// Setting Repaint to false does not hold back drawing in this stub: the value is stored
		/// but never read, and every set schedules a redraw. In C1Chart, setting Repaint to false
		/// suspends repainting until it is set back to true.
		/// </summary>
		public bool Repaint { get => repaint; set { repaint = value; Changed(); } }

		// A DataView; series coordinates with a DataField are read from it when either is set.
		public object DataSource
		{
			get => dataSource;
			set
			{
				dataSource = value;
				foreach (ChartGroup g in ChartGroups.ChartGroupsCollection)
					foreach (ChartDataSeries s in g.ChartData.SeriesList.list)
					{
						s.X.Bind();
						s.Y.Bind();
						s.Y1.Bind();
					}
				Changed();
			}
		}

		// Raised after the plot area is drawn; the event's ClipRectangle is the plot area.
		public event PaintEventHandler PaintPlotArea;

		// Back to an empty chart with default settings.
		public void Reset()
		{
			ChartGroups = new ChartGroups(this);
			ChartArea = new ChartArea(this);
			Header = new Title(this);
			Footer = new Title(this);
			Legend = new Legend(this);
			Style = new Style(this);
			Interaction = new Interaction();
			dataSource = null;
			Changed();
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		// Puts a picture of the chart on the clipboard (a bitmap, whatever the format asked).
		public void SaveImage(ImageFormat format)
		{
			Bitmap bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
			using (Graphics g = Graphics.FromImage(bmp))
				Draw(g, new Rectangle(Point.Empty, bmp.Size), true);
			Clipboard.SetImage(bmp);
		}

		// Prints the chart on the default printer; with no printer the user gets its message.
		public void PrintChart()
		{
			using (PrintDocument doc = new PrintDocument())
			{
				doc.PrintPage += (s, e) => Draw(e.Graphics, new Rectangle(e.MarginBounds.Location, Size), true);
				try
				{
					doc.Print();
				}
				catch (InvalidPrinterException e)
				{
					MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		public void ShowProperties()
		{
			using (Form f = new Form())
			{
				f.Text = Name;
				f.Size = new Size(400, 500);
				f.StartPosition = FormStartPosition.CenterParent;
				f.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = this });
				f.ShowDialog(FindForm());
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Draw(e.Graphics, ClientRectangle, true);
			base.OnPaint(e);
		}

		// Every change to what the chart shows comes here: the layout is made anew and repainted.
		internal void Changed()
		{
			frame = null;
			Invalidate();
		}

		// The plot area and axis ranges at the control's current size.
		internal Frame PlotFrame()
		{
			if (frame == null || frameBounds != ClientRectangle)
			{
				frameBounds = ClientRectangle;
				frame = Draw(measure, frameBounds, false);
			}
			return frame;
		}

		// The axis range that fits the data: bars and Gantt bars get half a unit either side of
		// their X values, bar values include 0, other ranges are rounded out to a plain step.
		internal void AutoRange(bool isX, out double min, out double max)
		{
			double lo = double.MaxValue, hi = double.MinValue;
			bool category = false;
			void Take(double v)
			{
				if (double.IsNaN(v))
					return;
				lo = Math.Min(lo, v);
				hi = Math.Max(hi, v);
			}
			foreach (ChartGroup g in ChartGroups.ChartGroupsCollection)
			{
				Dictionary<double, double> stack = new Dictionary<double, double>();
				foreach (ChartDataSeries s in g.ChartData.SeriesList.list)
				{
					category |= g.ChartType != Chart2DTypeEnum.XYPlot;
					for (int i = 0; i < s.Count; i++)
					{
						double x = s.XAt(i), y = s.Y.Value(i);
						if (double.IsNaN(y))
							continue;
						if (isX)
						{
							Take(x);
							continue;
						}
						if (g.ChartType == Chart2DTypeEnum.Bar)
						{
							if (g.Stacked)
							{
								stack.TryGetValue(x, out double below);
								stack[x] = y = below + y;
							}
							Take(0);
						}
						if (g.ChartType == Chart2DTypeEnum.Gantt)
							Take(s.Y1.Value(i));
						Take(y);
					}
				}
			}
			if (lo > hi)
			{
				lo = 0;
				hi = 1;
			}
			if (isX && category)
			{
				min = lo - 0.5;
				max = hi + 0.5;
				return;
			}
			if (lo == hi)
			{
				lo -= 1;
				hi += 1;
			}
			double step = Step(hi - lo, 5);
			min = Math.Floor(lo / step) * step;
			max = Math.Ceiling(hi / step) * step;
		}

		// A step of 1, 2 or 5 times a power of ten that cuts range into about n parts.
		private static double Step(double range, int n)
		{
			double raw = range / n, mag = Math.Pow(10, Math.Floor(Math.Log10(raw))), r = raw / mag;
			return (r <= 1 ? 1 : r <= 2 ? 2 : r <= 5 ? 5 : 10) * mag;
		}

		// The plot rectangle with the axis ranges, mapping data to pixels.
		internal class Frame
		{
			public readonly Rectangle Plot;
			private readonly double x0, x1, y0, y1;
			private readonly bool inverted;

			public Frame(C1Chart chart, Rectangle plot)
			{
				Plot = plot;
				ChartArea a = chart.ChartArea;
				x0 = a.AxisX.Min;
				x1 = a.AxisX.Max;
				y0 = a.AxisY.Min;
				y1 = a.AxisY.Max;
				inverted = a.Inverted;
			}

			public Point Map(double x, double y)
			{
				double fx = (x - x0) / (x1 - x0), fy = (y - y0) / (y1 - y0);
				if (inverted)
					return new Point((int)Math.Round(Plot.Left + Plot.Width * fy), (int)Math.Round(Plot.Bottom - Plot.Height * fx));
				return new Point((int)Math.Round(Plot.Left + Plot.Width * fx), (int)Math.Round(Plot.Bottom - Plot.Height * fy));
			}

			public Rectangle Box(double xa, double xb, double ya, double yb)
			{
				Point a = Map(xa, ya), b = Map(xb, yb);
				return Rectangle.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
			}

			// The pixel along its own direction where an axis shows value v.
			public int Pos(Axis axis, double v, bool vertical)
			{
				Point p = axis.isX ? Map(v, y0) : Map(x0, v);
				return vertical ? p.Y : p.X;
			}
		}

		// Lays the chart out in b and, when paint is set, draws it. Returns the plot frame.
		private Frame Draw(Graphics g, Rectangle b, bool paint)
		{
			if (paint)
			{
				using (SolidBrush back = new SolidBrush(BackColor))
					g.FillRectangle(back, b);
				DrawBorder(g, b);
			}
			b.Inflate(-4, -4);
			b = DrawTitle(g, Header, b, true, paint);
			b = DrawTitle(g, Footer, b, false, paint);
			b = DrawLegend(g, b, paint);

			ChartArea area = ChartArea;
			Axis v = area.Inverted ? area.AxisX : area.AxisY, h = area.Inverted ? area.AxisY : area.AxisX;
			SizeF vs = LabelSize(g, v, b.Height), hs = LabelSize(g, h, b.Width);
			int vt = TitleRoom(v), ht = TitleRoom(h);
			int left = Math.Max(area.Margins.Left, (int)Math.Ceiling(vs.Width)) + vt + 4;
			int bottom = Math.Max(area.Margins.Bottom, (int)Math.Ceiling(hs.Height) + 4) + ht;
			int top = Math.Max(area.Margins.Top, (int)(vs.Height / 2) + 4);
			int right = Math.Max(area.Margins.Right, (int)(hs.Width / 2) + 4);
			Frame f = new Frame(this, Rectangle.FromLTRB(b.Left + left, b.Top + top, Math.Max(b.Left + left, b.Right - right), Math.Max(b.Top + top, b.Bottom - bottom)));
			if (!paint)
				return f;

			Rectangle plot = f.Plot;
			using (SolidBrush back = new SolidBrush(area.PlotArea.BackColor))
				g.FillRectangle(back, plot);
			DrawGrid(g, f, h, false);
			DrawGrid(g, f, v, true);
			GraphicsState state = g.Save();
			g.SetClip(plot);
			DrawData(g, f);
			g.Restore(state);
			DrawAxis(g, f, h, false, new Point(plot.Left + plot.Width / 2, b.Bottom - ht / 2));
			DrawAxis(g, f, v, true, new Point(b.Left + vt / 2, plot.Top + plot.Height / 2));
			if (area.PlotArea.Boxed)
				g.DrawRectangle(Pens.Black, plot);
			PaintPlotArea?.Invoke(this, new PaintEventArgs(g, plot));
			return f;
		}

		private void DrawBorder(Graphics g, Rectangle b)
		{
			switch (Style.Border.BorderStyle)
			{
				case BorderStyleEnum.Plain:
				case BorderStyleEnum.Solid:
					ControlPaint.DrawBorder(g, b, Style.Border.Color, ButtonBorderStyle.Solid);
					break;
				case BorderStyleEnum.Inset:
					ControlPaint.DrawBorder3D(g, b, Border3DStyle.Sunken);
					break;
				case BorderStyleEnum.Raised:
					ControlPaint.DrawBorder3D(g, b, Border3DStyle.Raised);
					break;
			}
		}

		private Rectangle DrawTitle(Graphics g, Title t, Rectangle b, bool top, bool paint)
		{
			if (!t.Visible || string.IsNullOrEmpty(t.Text))
				return b;
			int height = (int)Math.Ceiling(g.MeasureString(t.Text, t.Style.Font, b.Width).Height) + 4;
			Rectangle r = new Rectangle(b.Left, top ? b.Top : b.Bottom - height, b.Width, height);
			if (paint)
				using (SolidBrush fore = new SolidBrush(ForeColor))
				using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
					g.DrawString(t.Text, t.Style.Font, fore, r, sf);
			return Rectangle.FromLTRB(b.Left, top ? r.Bottom : b.Top, b.Right, top ? b.Bottom : r.Top);
		}

		// East: one column on the right; otherwise rows across the top, wrapping as needed.
		private Rectangle DrawLegend(Graphics g, Rectangle b, bool paint)
		{
			List<KeyValuePair<string, Color>> items = new List<KeyValuePair<string, Color>>();
			foreach (ChartGroup grp in ChartGroups.ChartGroupsCollection)
				foreach (ChartDataSeries s in grp.ChartData.SeriesList.list)
					if (!string.IsNullOrEmpty(s.Label))
						items.Add(new KeyValuePair<string, Color>(s.Label, grp.ChartType == Chart2DTypeEnum.XYPlot ? s.LineStyle.Color : s.FillStyle.Color1));
			if (!Legend.Visible || items.Count == 0)
				return b;
			int h = Font.Height + 4;
			bool east = Legend.Compass == CompassEnum.East;
			int width = 0;
			foreach (KeyValuePair<string, Color> item in items)
				width = Math.Max(width, 18 + (int)Math.Ceiling(g.MeasureString(item.Key, Font).Width));
			int x = 0, y = east ? Math.Max(0, (b.Height - items.Count * h) / 2) : 0;
			foreach (KeyValuePair<string, Color> item in items)
			{
				int w = east ? width : 18 + (int)Math.Ceiling(g.MeasureString(item.Key, Font).Width);
				if (!east && x > 0 && x + w > b.Width)
				{
					x = 0;
					y += h;
				}
				int left = east ? b.Right - width : b.Left + x;
				if (paint)
				{
					using (SolidBrush swatch = new SolidBrush(item.Value))
						g.FillRectangle(swatch, left + 2, b.Top + y + 3, 12, h - 6);
					using (SolidBrush fore = new SolidBrush(ForeColor))
						g.DrawString(item.Key, Font, fore, left + 18, b.Top + y + 2);
				}
				if (east)
					y += h;
				else
					x += w + 10;
			}
			if (east)
				return new Rectangle(b.Left, b.Top, Math.Max(0, b.Width - width - 4), b.Height);
			return Rectangle.FromLTRB(b.Left, Math.Min(b.Bottom, b.Top + y + h + 4), b.Right, b.Bottom);
		}

		// The tick labels an axis of length pixels shows: its ValueLabels in range, or numbers.
		private List<ValueLabel> Ticks(Axis axis, int length)
		{
			List<ValueLabel> ticks = new List<ValueLabel>();
			double min = axis.Min, max = axis.Max;
			if (axis.AnnoMethod == AnnotationMethodEnum.ValueLabels)
			{
				foreach (ValueLabel l in axis.ValueLabels.list)
					if (l.NumericValue >= min && l.NumericValue <= max)
						ticks.Add(l);
				return ticks;
			}
			double step = Step(max - min, Math.Max(2, length / 60));
			bool category = false;
			foreach (ChartGroup g in ChartGroups.ChartGroupsCollection)
				category |= g.ChartType != Chart2DTypeEnum.XYPlot && g.ChartData.SeriesList.Count > 0;
			if (axis.isX && category)
				step = Math.Max(1, step);
			for (double v = Math.Ceiling(min / step) * step; v <= max + step / 1000; v += step)
				ticks.Add(new ValueLabel(this, v, v.ToString("#,##0.###"), axis.ForeColor));
			return ticks;
		}

		private SizeF LabelSize(Graphics g, Axis axis, int length)
		{
			SizeF size = SizeF.Empty;
			if (!axis.Visible || axis.TickLabels == TickLabelsEnum.None)
				return size;
			foreach (ValueLabel l in Ticks(axis, length))
			{
				SizeF s = g.MeasureString(l.Text, axis.Font);
				size = new SizeF(Math.Max(size.Width, s.Width), Math.Max(size.Height, s.Height));
			}
			return size;
		}

		private int TitleRoom(Axis axis)
		{
			return axis.Visible && !string.IsNullOrEmpty(axis.Text) ? axis.Font.Height + 4 : 0;
		}

		private void DrawGrid(Graphics g, Frame f, Axis axis, bool vertical)
		{
			if (!axis.GridMajor.Visible)
				return;
			Rectangle p = f.Plot;
			foreach (ValueLabel l in Ticks(axis, vertical ? p.Height : p.Width))
			{
				int at = f.Pos(axis, l.NumericValue, vertical);
				if (vertical)
					g.DrawLine(Pens.LightGray, p.Left, at, p.Right, at);
				else
					g.DrawLine(Pens.LightGray, at, p.Top, at, p.Bottom);
			}
		}

		// The axis line along the plot's left or bottom edge, its ticks, labels and title.
		private void DrawAxis(Graphics g, Frame f, Axis axis, bool vertical, Point title)
		{
			if (!axis.Visible)
				return;
			Rectangle p = f.Plot;
			using (Pen pen = new Pen(axis.ForeColor, axis.Thickness))
			using (StringFormat sf = new StringFormat())
			{
				if (vertical)
					g.DrawLine(pen, p.Left, p.Top, p.Left, p.Bottom);
				else
					g.DrawLine(pen, p.Left, p.Bottom, p.Right, p.Bottom);
				sf.Alignment = vertical ? StringAlignment.Far : StringAlignment.Center;
				sf.LineAlignment = vertical ? StringAlignment.Center : StringAlignment.Near;
				foreach (ValueLabel l in Ticks(axis, vertical ? p.Height : p.Width))
				{
					int at = f.Pos(axis, l.NumericValue, vertical);
					if (axis.TickMajor != TickMarksEnum.None)
					{
						if (vertical)
							g.DrawLine(pen, p.Left, at, p.Left + 4, at);
						else
							g.DrawLine(pen, at, p.Bottom, at, p.Bottom - 4);
					}
					if (axis.TickLabels != TickLabelsEnum.None && l.Color.A != 0)
						using (SolidBrush fore = new SolidBrush(l.Color))
							g.DrawString(l.Text, axis.Font, fore, vertical ? new PointF(p.Left, at) : new PointF(at, p.Bottom + 2), sf);
				}
				if (string.IsNullOrEmpty(axis.Text))
					return;
				sf.Alignment = StringAlignment.Center;
				sf.LineAlignment = StringAlignment.Center;
				GraphicsState state = g.Save();
				g.TranslateTransform(title.X, title.Y);
				if (vertical)
					g.RotateTransform(-90);
				using (SolidBrush fore = new SolidBrush(axis.ForeColor))
					g.DrawString(axis.Text, axis.Font, fore, 0, 0, sf);
				g.Restore(state);
			}
		}

		// Bars side by side (or stacked) around each X, Gantt bars from Y to Y1, XY lines with symbols.
		private void DrawData(Graphics g, Frame f)
		{
			foreach (ChartGroup grp in ChartGroups.ChartGroupsCollection)
			{
				List<ChartDataSeries> list = grp.ChartData.SeriesList.list;
				Dictionary<double, double> stack = new Dictionary<double, double>();
				for (int si = 0; si < list.Count; si++)
				{
					ChartDataSeries s = list[si];
					List<Point> points = new List<Point>();
					using (SolidBrush fill = new SolidBrush(s.FillStyle.Color1))
					using (SolidBrush mark = new SolidBrush(s.LineStyle.Color))
					using (Pen line = new Pen(s.LineStyle.Color, 2))
					{
						for (int i = 0; i < s.Count; i++)
						{
							double x = s.XAt(i), y = s.Y.Value(i), y1 = s.Y1.Value(i);
							if (double.IsNaN(y) || (grp.ChartType == Chart2DTypeEnum.Gantt && double.IsNaN(y1)))
								continue;
							if (grp.ChartType == Chart2DTypeEnum.XYPlot)
							{
								points.Add(f.Map(x, y));
								continue;
							}
							Rectangle r;
							if (grp.ChartType == Chart2DTypeEnum.Gantt)
								r = f.Box(x - 0.3, x + 0.3, y, y1);
							else if (grp.Stacked)
							{
								stack.TryGetValue(x, out double below);
								stack[x] = below + y;
								r = f.Box(x - 0.4, x + 0.4, below, below + y);
							}
							else
							{
								double w = 0.8 / list.Count, left = x - 0.4 + si * w;
								r = f.Box(left, left + w, 0, y);
							}
							g.FillRectangle(fill, r);
							g.DrawRectangle(Pens.DimGray, r);
						}
						if (points.Count > 1)
							g.DrawLines(line, points.ToArray());
						if (s.SymbolStyle.Shape != SymbolShapeEnum.None)
							foreach (Point p in points)
								g.FillRectangle(mark, p.X - 3, p.Y - 3, 7, 7);
					}
				}
			}
		}
	}
}
