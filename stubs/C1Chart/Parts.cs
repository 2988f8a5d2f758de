// Stand-in for C1.Win.C1Chart (ComponentOne C1Chart): the groups, series, axes, titles, legend,
// style and interaction objects the views reach through the chart (C1Chart.cs draws them), and the
// enums they use. Enums hold only the members called, plus a default where the chart needs one.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Chart
{
	public enum Chart2DTypeEnum { XYPlot, Bar, Gantt }
	public enum BorderStyleEnum { None, NoBorder, Plain, Solid, Inset, Raised }
	public enum AxisLabelsSourceEnum { DataValues, YValues }
	public enum TickMarksEnum { Outside, None }
	public enum TickLabelsEnum { NextToAxis, None }
	public enum AnnotationMethodEnum { Values, ValueLabels }
	public enum CompassEnum { East, North, Center }
	public enum LegendOrientationEnum { Auto, North }
	public enum SymbolShapeEnum { Box, None }

	// Every part belongs to one chart and repaints it when a drawn value changes.
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public abstract class ChartPart
	{
		internal readonly C1Chart chart;

		internal ChartPart(C1Chart chart)
		{
			this.chart = chart;
		}

		protected T Set<T>(T value)
		{
			chart.Changed();
			return value;
		}
	}

	public class ChartGroups : ChartPart
	{
		internal ChartGroups(C1Chart chart) : base(chart)
		{
			ChartGroupsCollection = new ChartGroup[] { new ChartGroup(chart), new ChartGroup(chart) };
		}

		public ChartGroup[] ChartGroupsCollection { get; }
		public ChartGroup this[int index] => ChartGroupsCollection[index];
		public ChartGroup Group0 => ChartGroupsCollection[0];
	}

	public class ChartGroup : ChartPart
	{
		private Chart2DTypeEnum chartType;
		private bool stacked;

		internal ChartGroup(C1Chart chart) : base(chart)
		{
			ChartData = new ChartData(chart);
			Gantt = new GanttStyle(chart);
		}

		public ChartData ChartData { get; }
		public GanttStyle Gantt { get; }
		public Chart2DTypeEnum ChartType { get => chartType; set => chartType = Set(value); }
		public bool Stacked { get => stacked; set => stacked = Set(value); }
		// Kept only: the chart draws flat.
		public bool Use3D { get; set; }

		// The pixel (control coordinates) where the chart draws data point (x, y).
		public bool DataCoordToCoord(double x, double y, ref int px, ref int py)
		{
			C1Chart.Frame f = chart.PlotFrame();
			if (f.Plot.Width <= 0 || f.Plot.Height <= 0)
				return false;
			Point p = f.Map(x, y);
			px = p.X;
			py = p.Y;
			return true;
		}
	}

	public class GanttStyle : ChartPart
	{
		internal GanttStyle(C1Chart chart) : base(chart) { }
		// Kept only.
		public AxisLabelsSourceEnum AxisLabelsSource { get; set; }
	}

	public class ChartData : ChartPart
	{
		internal ChartData(C1Chart chart) : base(chart)
		{
			SeriesList = new ChartDataSeriesCollection(chart);
		}

		public ChartDataSeriesCollection SeriesList { get; }
		public ChartDataSeries this[int index] => SeriesList[index];
	}

	public class ChartDataSeriesCollection : ChartPart
	{
		private static readonly Color[] palette = { Color.SteelBlue, Color.Orange, Color.SeaGreen, Color.Crimson, Color.MediumPurple, Color.Goldenrod, Color.Teal, Color.SaddleBrown };
		internal readonly List<ChartDataSeries> list = new List<ChartDataSeries>();

		internal ChartDataSeriesCollection(C1Chart chart) : base(chart) { }

		public int Count => list.Count;
		public ChartDataSeries this[int index] => list[index];

		public ChartDataSeries AddNewSeries()
		{
			ChartDataSeries s = new ChartDataSeries(chart, palette[list.Count % palette.Length]);
			list.Add(s);
			chart.Changed();
			return s;
		}

		public void Clear()
		{
			list.Clear();
			chart.Changed();
		}
	}

	public class ChartDataSeries : ChartPart
	{
		private string label;

		internal ChartDataSeries(C1Chart chart, Color color) : base(chart)
		{
			X = new ChartDataArray(chart, true);
			Y = new ChartDataArray(chart, false);
			Y1 = new ChartDataArray(chart, false);
			PointData = new PointData(this);
			FillStyle = new FillStyle(chart) { Color1 = color, Color2 = color };
			LineStyle = new LineStyle(chart) { Color = color };
			SymbolStyle = new SymbolStyle(chart);
		}

		public ChartDataArray X { get; }
		public ChartDataArray Y { get; }
		public ChartDataArray Y1 { get; }
		public PointData PointData { get; }
		public FillStyle FillStyle { get; }
		public LineStyle LineStyle { get; }
		public SymbolStyle SymbolStyle { get; }
		// The legend text.
		public string Label { get => label; set => label = Set(value); }
		// Kept only: X values that are not numbers count as 0, 1, 2... anyway.
		public bool AutoEnumerate { get; set; }

		internal int Count => Math.Max(X.values.Length, Y.values.Length);

		// Point i's X: its number, or i where X holds text or nothing.
		internal double XAt(int i)
		{
			double x = X.Value(i);
			return double.IsNaN(x) ? i : x;
		}
	}

	public class PointData
	{
		private readonly ChartDataSeries series;

		internal PointData(ChartDataSeries series)
		{
			this.series = series;
		}

		public int Length
		{
			get => series.Count;
			set
			{
				Array.Resize(ref series.X.values, value);
				Array.Resize(ref series.Y.values, value);
				Array.Resize(ref series.Y1.values, value);
				series.chart.Changed();
			}
		}
	}

	// One coordinate (X, Y or Y1) of a series.
	public class ChartDataArray : ChartPart
	{
		internal object[] values = new object[0];
		private readonly bool isX;
		private string dataField;

		internal ChartDataArray(C1Chart chart, bool isX) : base(chart)
		{
			this.isX = isX;
		}

		public object this[int index]
		{
			get => values[index];
			set => values[index] = Set(value);
		}

		// The column of the chart's DataSource this coordinate is read from.
		public string DataField
		{
			get => dataField;
			set
			{
				dataField = value;
				Bind();
			}
		}

		public void CopyDataIn(object data)
		{
			Array a = (Array)data;
			object[] v = new object[a.Length];
			a.CopyTo(v, 0);
			Load(v, a.GetType().GetElementType() == typeof(string));
		}

		internal void Bind()
		{
			DataView dv = chart.DataSource as DataView;
			if (dv == null || string.IsNullOrEmpty(dataField))
				return;
			object[] v = new object[dv.Count];
			for (int i = 0; i < v.Length; i++)
				v[i] = dv[i][dataField];
			Load(v, dv.Table.Columns[dataField].DataType == typeof(string));
		}

		// X given as text becomes the X axis's value labels, one per point at its index.
		private void Load(object[] v, bool text)
		{
			values = v;
			if (isX && text)
			{
				Axis axis = chart.ChartArea.AxisX;
				axis.ValueLabels.Clear();
				for (int i = 0; i < v.Length; i++)
					axis.ValueLabels.Add(i, Convert.ToString(v[i]));
				axis.AnnoMethod = AnnotationMethodEnum.ValueLabels;
			}
			chart.Changed();
		}

		// Point i as a number; NaN where it is missing or not a number.
		internal double Value(int i)
		{
			object o = i < values.Length ? values[i] : null;
			return o == null || o is DBNull || o is string ? double.NaN : Convert.ToDouble(o);
		}
	}

	public class FillStyle : ChartPart
	{
		private Color color1;

		internal FillStyle(C1Chart chart) : base(chart) { }
		public Color Color1 { get => color1; set => color1 = Set(value); }
		// Kept only: bars are filled with Color1.
		public Color Color2 { get; set; }
	}

	public class LineStyle : ChartPart
	{
		private Color color;

		internal LineStyle(C1Chart chart) : base(chart) { }
		public Color Color { get => color; set => color = Set(value); }
	}

	public class SymbolStyle : ChartPart
	{
		private SymbolShapeEnum shape;

		internal SymbolStyle(C1Chart chart) : base(chart) { }
		public SymbolShapeEnum Shape { get => shape; set => shape = Set(value); }
	}

	public class ChartArea : ChartPart
	{
		private bool inverted;

		internal ChartArea(C1Chart chart) : base(chart)
		{
			AxisX = new Axis(chart, true);
			AxisY = new Axis(chart, false);
			Axes = new AxesCollection(AxisX, AxisY);
			Margins = new ChartMargins(chart);
			PlotArea = new PlotArea(chart);
		}

		public Axis AxisX { get; }
		public Axis AxisY { get; }
		public AxesCollection Axes { get; }
		public ChartMargins Margins { get; }
		public PlotArea PlotArea { get; }
		// Inverted, X runs up the left side and Y along the bottom.
		public bool Inverted { get => inverted; set => inverted = Set(value); }
	}

	public class AxesCollection
	{
		private readonly Axis x, y;

		internal AxesCollection(Axis x, Axis y)
		{
			this.x = x;
			this.y = y;
		}

		// "X" or "Y".
		public Axis this[string name] => name == "X" ? x : name == "Y" ? y : throw new ArgumentException(name);
	}

	// Pixels kept free on each side of the plot; the axis labels and titles take more where they need it.
	public class ChartMargins : ChartPart
	{
		private int left, right, top, bottom;

		internal ChartMargins(C1Chart chart) : base(chart) { }
		public int Left { get => left; set => left = Set(value); }
		public int Right { get => right; set => right = Set(value); }
		public int Top { get => top; set => top = Set(value); }
		public int Bottom { get => bottom; set => bottom = Set(value); }
	}

	public class PlotArea : ChartPart
	{
		private Color backColor = Color.White;
		private bool boxed;

		internal PlotArea(C1Chart chart) : base(chart)
		{
			View3D = new View3D();
		}

		public Color BackColor { get => backColor; set => backColor = Set(value); }
		public bool Boxed { get => boxed; set => boxed = Set(value); }
		public View3D View3D { get; }
	}

	// Kept only: the chart draws flat.
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class View3D
	{
		public int Rotation { get; set; }
		public int Elevation { get; set; }
		public int Depth { get; set; }
	}

	public class Axis : ChartPart
	{
		internal readonly bool isX;
		private double min, max;
		private bool autoMin = true, autoMax = true, visible = true;
		private AnnotationMethodEnum annoMethod;
		private Font font;
		private Color foreColor = Color.Black;
		private string text;
		private int thickness = 1;
		private TickMarksEnum tickMajor;
		private TickLabelsEnum tickLabels;

		internal Axis(C1Chart chart, bool isX) : base(chart)
		{
			this.isX = isX;
			ValueLabels = new ValueLabelsCollection(chart);
			GridMajor = new GridStyle(chart);
		}

		// While AutoMin/AutoMax are on, Min and Max follow the data; setting them turns that off.
		public double Min
		{
			get { if (!autoMin) return min; chart.AutoRange(isX, out double lo, out double hi); return lo; }
			set { min = value; autoMin = Set(false); }
		}
		public double Max
		{
			get { if (!autoMax) return max; chart.AutoRange(isX, out double lo, out double hi); return hi; }
			set { max = value; autoMax = Set(false); }
		}
		public bool AutoMin { get => autoMin; set => autoMin = Set(value); }
		public bool AutoMax { get => autoMax; set => autoMax = Set(value); }
		public ValueLabelsCollection ValueLabels { get; }
		// ValueLabels: the axis is annotated with ValueLabels; Values: with numbers.
		public AnnotationMethodEnum AnnoMethod { get => annoMethod; set => annoMethod = Set(value); }
		public Font Font { get => font ?? chart.Font; set => font = Set(value); }
		public Color ForeColor { get => foreColor; set => foreColor = Set(value); }
		// The axis title.
		public string Text { get => text; set => text = Set(value); }
		public int Thickness { get => thickness; set => thickness = Set(value); }
		public TickMarksEnum TickMajor { get => tickMajor; set => tickMajor = Set(value); }
		// Kept only: no minor ticks are drawn.
		public TickMarksEnum TickMinor { get; set; }
		public TickLabelsEnum TickLabels { get => tickLabels; set => tickLabels = Set(value); }
		// Kept only.
		public bool OnTop { get; set; }
		// A hidden axis draws no line, ticks, labels or title; its grid lines still show.
		public bool Visible { get => visible; set => visible = Set(value); }
		public GridStyle GridMajor { get; }

		// The rectangle the axis spans: the plot area, in control coordinates.
		public Rectangle GetAxisRect()
		{
			return chart.PlotFrame().Plot;
		}
	}

	public class GridStyle : ChartPart
	{
		private bool visible;

		internal GridStyle(C1Chart chart) : base(chart) { }
		public bool Visible { get => visible; set => visible = Set(value); }
	}

	public class ValueLabelsCollection : ChartPart
	{
		internal readonly List<ValueLabel> list = new List<ValueLabel>();

		internal ValueLabelsCollection(C1Chart chart) : base(chart) { }

		public int Count => list.Count;
		public ValueLabel this[int index] => list[index];

		public ValueLabel Add(double value, string text)
		{
			ValueLabel label = new ValueLabel(chart, value, text, Color.Black);
			list.Add(label);
			chart.Changed();
			return label;
		}

		public void Clear()
		{
			list.Clear();
			chart.Changed();
		}
	}

	public class ValueLabel : ChartPart
	{
		private string text;
		private Color color;

		internal ValueLabel(C1Chart chart, double value, string text, Color color) : base(chart)
		{
			NumericValue = value;
			this.text = text;
			this.color = color;
		}

		public double NumericValue { get; }
		public string Text { get => text; set => text = Set(value); }
		// Transparent hides the label.
		public Color Color { get => color; set => color = Set(value); }
	}

	// The header or the footer.
	public class Title : ChartPart
	{
		private string text;
		private bool visible;

		internal Title(C1Chart chart) : base(chart)
		{
			Style = new Style(chart);
		}

		public string Text { get => text; set => text = Set(value); }
		public bool Visible { get => visible; set => visible = Set(value); }
		public Style Style { get; }

		// The title is sized to its text on every paint, so there is nothing to reset.
		public void ResetSizeDefault()
		{
		}
	}

	public class Style : ChartPart
	{
		private Font font;

		internal Style(C1Chart chart) : base(chart)
		{
			Border = new Border(chart);
		}

		public Font Font { get => font ?? chart.Font; set => font = Set(value); }
		public Border Border { get; private set; }

		public void ResetBorder()
		{
			Border = new Border(chart);
			chart.Changed();
		}
	}

	public class Border : ChartPart
	{
		private BorderStyleEnum borderStyle;
		private Color color = Color.Black;

		internal Border(C1Chart chart) : base(chart) { }
		public BorderStyleEnum BorderStyle { get => borderStyle; set => borderStyle = Set(value); }
		public Color Color { get => color; set => color = Set(value); }
	}

	public class Legend : ChartPart
	{
		private CompassEnum compass;
		private bool visible;

		internal Legend(C1Chart chart) : base(chart) { }
		// East: a column on the right; otherwise rows above the plot.
		public CompassEnum Compass { get => compass; set => compass = Set(value); }
		// Kept only.
		public LegendOrientationEnum Orientation { get; set; }
		// Lists each series that has a Label.
		public bool Visible { get => visible; set => visible = Set(value); }
	}

	// Kept only: the chart takes no mouse actions.
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Interaction
	{
		public bool Enabled { get; set; }
		public string RotateData { get; set; }
		public string ScaleData { get; set; }
		public string TranslationData { get; set; }
		public string ZoomData { get; set; }
		public ActionCollection Actions { get; } = new ActionCollection();
	}

	public class ActionCollection
	{
		private readonly Dictionary<string, ChartAction> actions = new Dictionary<string, ChartAction>
		{
			{ "Rotate", new ChartAction() }, { "Scale", new ChartAction() }, { "Translate", new ChartAction() }, { "Zoom", new ChartAction() }
		};

		public ChartAction this[string name] => actions[name];
	}

	public class ChartAction
	{
		public MouseButtons MouseButton { get; set; }
		public Keys Modifier { get; set; }
	}
}
