// Stand-in for C1.Win.C1FlexGrid (ComponentOne FlexGrid): the columns, rows, styles, enums and
// event types the views use with the grid in C1FlexGrid.cs. Enums hold only the members called.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
	public class Column
	{
		private C1FlexGrid grid;

		internal Column(C1FlexGrid grid)
		{
			this.grid = grid;
			Name = "";
			width = 85;
			visible = true;
			ImageAndText = true;
		}

		private int width;
		private bool visible;

		// Bound, the column shows the field its Name names.
		public string Name { get; set; }
		// The header text (row 0).
		public string Caption { get; set; }
		public int Width
		{
			get { return width; }
			set { width = value; grid.ColsChanged(); }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; grid.ColsChanged(); }
		}
		public TextAlignEnum TextAlign { get; set; }
		// A .NET format string applied by GetDataDisplay and on screen.
		public string Format { get; set; }
		// Cell value -> Image shown in the cell.
		public IDictionary ImageMap { get; set; }
		public bool ImageAndText { get; set; }
		public ImageAlignEnum ImageAlign { get; set; }

		// Takes the column out and puts it back at index; the columns between shift by one.
		public void Move(int index)
		{
			grid.Cols.List.Remove(this);
			grid.Cols.List.Insert(index, this);
			grid.ColsChanged();
		}
	}

	public class ColumnCollection : IEnumerable
	{
		private C1FlexGrid grid;
		internal List<Column> List = new List<Column>();

		internal ColumnCollection(C1FlexGrid grid)
		{
			this.grid = grid;
		}

		public int Count
		{
			get { return List.Count; }
			set
			{
				while (List.Count < value) List.Add(new Column(grid));
				if (List.Count > value) List.RemoveRange(value, List.Count - value);
				grid.ColsChanged();
			}
		}

		public Column this[int index]
		{
			get { return List[index]; }
		}

		// Null for an unknown name.
		public Column this[string name]
		{
			get { return List.Find(c => c.Name == name); }
		}

		public bool Contains(string name)
		{
			return this[name] != null;
		}

		public IEnumerator GetEnumerator()
		{
			return List.GetEnumerator();
		}
	}

	public class Row
	{
		internal Dictionary<Column, object> Data = new Dictionary<Column, object>();
		internal Dictionary<Column, CellStyle> CellStyles = new Dictionary<Column, CellStyle>();

		public CellStyle Style { get; set; }
	}

	public class RowCollection
	{
		private C1FlexGrid grid;
		internal List<Row> List = new List<Row>();

		internal RowCollection(C1FlexGrid grid)
		{
			this.grid = grid;
			List.Add(new Row());
			DefaultSize = 17;
		}

		// Counts the header row.
		public int Count
		{
			get { return List.Count; }
			set
			{
				while (List.Count < value) List.Add(new Row());
				if (List.Count > value) List.RemoveRange(value, List.Count - value);
				grid.RowsChanged();
			}
		}

		public int DefaultSize { get; set; }
		public int MinSize { get; set; }

		public Row this[int index]
		{
			get { return List[index]; }
		}

		public Row Add()
		{
			Row row = new Row();
			List.Add(row);
			grid.RowsChanged();
			return row;
		}

		public void RemoveRange(int index, int count)
		{
			List.RemoveRange(index, count);
			grid.RowsChanged();
		}
	}

	public class CellStyle
	{
		private C1FlexGrid grid;
		private Color backColor;

		internal CellStyle(C1FlexGrid grid, string name)
		{
			this.grid = grid;
			Name = name;
		}

		public string Name { get; private set; }

		// Color.Empty paints the grid's own BackColor.
		public Color BackColor
		{
			get { return backColor; }
			set { backColor = value; grid.Invalidate(); }
		}
	}

	public class CellStyleCollection
	{
		private C1FlexGrid grid;
		private List<CellStyle> list = new List<CellStyle>();

		internal CellStyleCollection(C1FlexGrid grid)
		{
			this.grid = grid;
			list.Add(new CellStyle(grid, "Normal"));
		}

		// Adding a name again returns the style already kept under it.
		public CellStyle Add(string name)
		{
			CellStyle style = this[name];
			if (style == null)
			{
				style = new CellStyle(grid, name);
				list.Add(style);
			}
			return style;
		}

		public CellStyle this[string name]
		{
			get { return list.Find(s => s.Name == name); }
		}

		// Styles[0] is the Normal style.
		public CellStyle this[int index]
		{
			get { return list[index]; }
		}
	}

	public class RangeEventArgs : EventArgs
	{
	}

	public delegate void RangeEventHandler(object sender, RangeEventArgs e);

	public enum TextAlignEnum { LeftCenter, CenterCenter, RightCenter }
	public enum ImageAlignEnum { CenterCenter }
	public enum FileFormatEnum { TextTab, TextComma, Excel }
	[Flags] public enum FileFlags { None = 0, IncludeFixedCells = 1 }
	public enum ClearFlags { All }
	public enum SortFlags { Ascending }
	public enum HighLightEnum { Always, Never }
	public enum FocusRectEnum { None }
	public enum SelectionModeEnum { Row, RowRange, High }
	public enum AllowDraggingEnum { None }
	public enum AllowResizingEnum { None }
}

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
	public enum BorderStyleEnum { Bump, Fixed3D, FixedSingle, Light3D }
}
