// Stand-in for C1.Win.C1FlexGrid.C1FlexGrid (ComponentOne FlexGrid), written from the views' calls:
// bound to a DataView or DataTable or filled cell by cell, read back, painted with one fixed header
// row (the captions), a row selected by mouse and keys, and saved as tab or comma text or as .xls
// through NPOI. StyleInfo and the cosmetic settings are only kept.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace C1.Win.C1FlexGrid
{
	public class C1FlexGrid : Control, ISupportInitialize
	{
		private DataView view;
		private object dataSource;
		private string columnInfo;
		private int row = -1;
		private bool redraw = true;
		private VScrollBar vScroll = new VScrollBar();
		private HScrollBar hScroll = new HScrollBar();

		// Raised after binding and after each ListChanged of the bound view (RowFilter, Sort...).
		public event ListChangedEventHandler AfterDataRefresh;
		public event EventHandler RowColChange;
		public event RangeEventHandler AfterRowColChange;

		public C1FlexGrid()
		{
			Cols = new ColumnCollection(this);
			Rows = new RowCollection(this);
			Styles = new CellStyleCollection(this);
			BackColor = SystemColors.Window;
			DoubleBuffered = true;
			ResizeRedraw = true;
			SetStyle(ControlStyles.Selectable, true);
			vScroll.Dock = DockStyle.Right;
			hScroll.Dock = DockStyle.Bottom;
			vScroll.Visible = hScroll.Visible = false;
			vScroll.ValueChanged += delegate { Invalidate(); };
			hScroll.ValueChanged += delegate { Invalidate(); };
			Controls.Add(vScroll);
			Controls.Add(hScroll);
		}

		public ColumnCollection Cols { get; private set; }
		public RowCollection Rows { get; private set; }
		public CellStyleCollection Styles { get; private set; }

		public AllowDraggingEnum AllowDragging { get; set; }
		public bool AllowEditing { get; set; }
		public AllowResizingEnum AllowResizing { get; set; }
		public Util.BaseControls.BorderStyleEnum BorderStyle { get; set; }
		public bool ExtendLastCol { get; set; }
		public FocusRectEnum FocusRect { get; set; }
		// Never keeps the row's own colour and only outlines the selected row.
		public HighLightEnum HighLight { get; set; }
		public SelectionModeEnum SelectionMode { get; set; }
		public bool ShowCursor { get; set; }
		public ScrollBars ScrollBars { get; set; }
		public bool AutoResize { get; set; }
		public string StyleInfo { get; set; }

		// Only the first field counts: the number of columns, none of them fixed.
		public string ColumnInfo
		{
			get { return columnInfo; }
			set
			{
				columnInfo = value;
				Cols.Count = int.Parse(value.Split(',')[0]);
			}
		}

		// Off: nothing is painted until it is set back on.
		public bool Redraw
		{
			get { return redraw; }
			set
			{
				redraw = value;
				Invalidate();
			}
		}

		// The selected row; -1 when there is no data row.
		public int Row
		{
			get { return row; }
			set
			{
				if (value == row) return;
				row = value;
				ShowRow();
				Invalidate();
				if (RowColChange != null) RowColChange(this, EventArgs.Empty);
				if (AfterRowColChange != null) AfterRowColChange(this, new RangeEventArgs());
			}
		}

		// A DataView or a DataTable (its DefaultView): one column per field, named after it, and one
		// row per row of the view, in the view's order.
		public object DataSource
		{
			get { return dataSource; }
			set
			{
				if (view != null) view.ListChanged -= view_ListChanged;
				dataSource = value;
				view = value is DataTable ? ((DataTable)value).DefaultView : value as DataView;
				Cols.List.Clear();
				if (view != null)
				{
					foreach (DataColumn dc in view.Table.Columns)
					{
						Column col = new Column(this);
						col.Name = dc.ColumnName;
						col.Caption = dc.Caption;
						Cols.List.Add(col);
					}
					view.ListChanged += view_ListChanged;
				}
				RefreshRows(new ListChangedEventArgs(ListChangedType.Reset, -1));
			}
		}

		private void view_ListChanged(object sender, ListChangedEventArgs e)
		{
			RefreshRows(e);
		}

		// Refreshed rows carry no style of their own.
		private void RefreshRows(ListChangedEventArgs e)
		{
			Rows.List.RemoveRange(1, Rows.List.Count - 1);
			for (int i = 0; view != null && i < view.Count; i++) Rows.List.Add(new Row());
			RowsChanged();
			if (AfterDataRefresh != null) AfterDataRefresh(this, e);
		}

		// Keeps Row on a data row: the first one when it had none.
		internal void RowsChanged()
		{
			ColsChanged();
			if (Rows.Count < 2) Row = -1;
			else if (row < 1 || row >= Rows.Count) Row = row < 1 ? 1 : Rows.Count - 1;
		}

		internal void ColsChanged()
		{
			UpdateScrollBars();
			Invalidate();
		}

		// Row 0 holds the captions. Bound, a column whose Name is a field of the view reads that field
		// as stored (DBNull stays DBNull); other cells read what SetData put there.
		public object GetData(int row, int col)
		{
			return Value(row, Cols[col]);
		}

		public object GetData(int row, string col)
		{
			return Value(row, Cols[col]);
		}

		private object Value(int r, Column col)
		{
			if (r == 0) return col.Caption;
			if (view != null && view.Table.Columns.Contains(col.Name)) return view[r - 1][col.Name];
			object value;
			Rows[r].Data.TryGetValue(col, out value);
			return value;
		}

		// The value as text, through the column's Format (a .NET format string) when it has one.
		public string GetDataDisplay(int row, int col)
		{
			return Display(row, Cols[col]);
		}

		public string GetDataDisplay(int row, string col)
		{
			return Display(row, Cols[col]);
		}

		private string Display(int r, Column col)
		{
			object value = Value(r, col);
			if (r > 0 && !string.IsNullOrEmpty(col.Format) && value is IFormattable) return ((IFormattable)value).ToString(col.Format, null);
			return Convert.ToString(value);
		}

		public void SetData(int row, int col, object value)
		{
			SetData(row, col, value, true);
		}

		public void SetData(int row, int col, object value, bool coerce)
		{
			if (row == 0) Cols[col].Caption = Convert.ToString(value);
			else Rows[row].Data[Cols[col]] = value;
			Invalidate();
		}

		public CellStyle GetCellStyle(int row, int col)
		{
			CellStyle style;
			Rows[row].CellStyles.TryGetValue(Cols[col], out style);
			return style;
		}

		public void SetCellStyle(int row, int col, CellStyle style)
		{
			Rows[row].CellStyles[Cols[col]] = style;
			Invalidate();
		}

		// Clears every cell's content and style, the captions included; rows and columns stay.
		public void Clear(ClearFlags flags)
		{
			foreach (Column col in Cols.List) col.Caption = null;
			foreach (Row r in Rows.List)
			{
				r.Data.Clear();
				r.CellStyles.Clear();
				r.Style = null;
			}
			Invalidate();
		}

		// Sorts the unbound data rows by one column, ascending (the only order called); each row takes
		// its styles along.
		public void Sort(SortFlags flags, int col)
		{
			Column column = Cols[col];
			List<Row> sorted = Rows.List.Skip(1).OrderBy(r => r.Data.ContainsKey(column) ? r.Data[column] : null, Comparer<object>.Default).ToList();
			Rows.List.RemoveRange(1, sorted.Count);
			Rows.List.AddRange(sorted);
			Invalidate();
		}

		// Rows keep one height, which fits the 16-pixel ImageMap images.
		public void AutoSizeRows()
		{
		}

		// Writes the visible columns: the captions first with IncludeFixedCells, then every row as
		// GetDataDisplay shows it.
		public void SaveGrid(string fileName, FileFormatEnum format, FileFlags flags)
		{
			List<Column> cols = Cols.List.Where(c => c.Visible).ToList();
			int first = (flags & FileFlags.IncludeFixedCells) != 0 ? 0 : 1;
			if (format == FileFormatEnum.Excel)
			{
				HSSFWorkbook book = new HSSFWorkbook();
				ISheet sheet = book.CreateSheet("Sheet1");
				for (int r = first; r < Rows.Count; r++)
				{
					IRow line = sheet.CreateRow(r - first);
					for (int c = 0; c < cols.Count; c++) line.CreateCell(c).SetCellValue(Display(r, cols[c]));
				}
				using (FileStream stream = File.Create(fileName)) book.Write(stream);
				return;
			}
			using (StreamWriter writer = new StreamWriter(fileName))
			{
				for (int r = first; r < Rows.Count; r++)
				{
					if (format == FileFormatEnum.TextTab) writer.WriteLine(string.Join("\t", cols.Select(c => Display(r, c))));
					else writer.WriteLine(string.Join(",", cols.Select(c => Quote(Display(r, c)))));
				}
			}
		}

		private static string Quote(string text)
		{
			return text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0 ? text : "\"" + text.Replace("\"", "\"\"") + "\"";
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && view != null) view.ListChanged -= view_ListChanged;
			base.Dispose(disposing);
		}

		#region screen

		private int RowHeight
		{
			get { return Math.Max(Math.Max(Rows.DefaultSize, Rows.MinSize), Font.Height + 2); }
		}

		// vScroll counts data rows (its Value is the first one shown); hScroll counts pixels.
		private void UpdateScrollBars()
		{
			int h = RowHeight;
			int width = Cols.List.Where(c => c.Visible).Sum(c => c.Width);
			bool hNeeded = width > ClientSize.Width;
			int page = Math.Max(1, (ClientSize.Height - h - (hNeeded ? hScroll.Height : 0)) / h);
			vScroll.Visible = Rows.Count - 1 > page;
			vScroll.Maximum = Math.Max(0, Rows.Count - 2);
			vScroll.LargeChange = page;
			if (!vScroll.Visible) vScroll.Value = 0;
			hScroll.Visible = width > ClientSize.Width - (vScroll.Visible ? vScroll.Width : 0);
			hScroll.Maximum = Math.Max(0, width - 1);
			hScroll.LargeChange = Math.Max(1, ClientSize.Width - (vScroll.Visible ? vScroll.Width : 0));
			if (!hScroll.Visible) hScroll.Value = 0;
		}

		private void ScrollTo(int top)
		{
			if (vScroll.Visible) vScroll.Value = Math.Max(0, Math.Min(vScroll.Maximum - vScroll.LargeChange + 1, top));
		}

		private void ShowRow()
		{
			if (row < 1) return;
			if (row - 1 < vScroll.Value) ScrollTo(row - 1);
			else if (row - 1 >= vScroll.Value + vScroll.LargeChange) ScrollTo(row - vScroll.LargeChange);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateScrollBars();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!redraw) return;
			int h = RowHeight;
			for (int r = vScroll.Value + 1, y = h; r < Rows.Count && y < ClientSize.Height; r++, y += h) PaintRow(e.Graphics, r, y, h);
			PaintRow(e.Graphics, 0, 0, h);
		}

		private void PaintRow(Graphics g, int r, int y, int h)
		{
			bool selected = r > 0 && r == row;
			bool fill = selected && HighLight != HighLightEnum.Never;
			int x = -hScroll.Value;
			Column last = ExtendLastCol ? Cols.List.LastOrDefault(c => c.Visible) : null;
			foreach (Column col in Cols.List)
			{
				if (!col.Visible) continue;
				// ExtendLastCol: the last visible column takes the rest of the width.
				int width = col == last ? Math.Max(col.Width, ClientSize.Width - (vScroll.Visible ? vScroll.Width : 0) - x) : col.Width;
				Rectangle cell = new Rectangle(x, y, width, h);
				x += width;
				if (cell.Right < 0 || cell.Left > ClientSize.Width) continue;

				CellStyle style = r == 0 ? null : GetCellStyleOrRow(r, col);
				Color back = r == 0 ? SystemColors.Control : fill ? SystemColors.Highlight : style != null && !style.BackColor.IsEmpty ? style.BackColor : BackColor;
				using (Brush brush = new SolidBrush(back)) g.FillRectangle(brush, cell);
				g.DrawRectangle(SystemPens.ControlDark, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);

				object value = Value(r, col);
				System.Drawing.Image image = r > 0 && col.ImageMap != null && value != null ? col.ImageMap[value] as System.Drawing.Image : null;
				if (image != null)
				{
					g.DrawImage(image, cell.X + (cell.Width - image.Width) / 2, cell.Y + (cell.Height - image.Height) / 2, image.Width, image.Height);
					if (!col.ImageAndText) continue;
				}
				using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
				using (Brush brush = new SolidBrush(fill ? SystemColors.HighlightText : ForeColor))
				{
					format.LineAlignment = StringAlignment.Center;
					format.Alignment = col.TextAlign == TextAlignEnum.RightCenter ? StringAlignment.Far : col.TextAlign == TextAlignEnum.CenterCenter ? StringAlignment.Center : StringAlignment.Near;
					format.Trimming = StringTrimming.EllipsisCharacter;
					g.DrawString(Display(r, col), Font, brush, new RectangleF(cell.X + 2, cell.Y, cell.Width - 4, cell.Height), format);
				}
			}
			if (selected && !fill) g.DrawRectangle(SystemPens.Highlight, 0, y, Math.Min(x, ClientSize.Width) - 1, h - 1);
		}

		// A cell's own style wins over its row's style.
		private CellStyle GetCellStyleOrRow(int r, Column col)
		{
			CellStyle style;
			return Rows[r].CellStyles.TryGetValue(col, out style) ? style : Rows[r].Style;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			int r = e.Y / RowHeight;
			if (r > 0 && r + vScroll.Value < Rows.Count) Row = r + vScroll.Value;
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			ScrollTo(vScroll.Value - e.Delta / 40);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.PageUp:
				case Keys.PageDown:
				case Keys.Home:
				case Keys.End:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (Rows.Count < 2) return;
			int target;
			switch (e.KeyCode)
			{
				case Keys.Up: target = row - 1; break;
				case Keys.Down: target = row + 1; break;
				case Keys.PageUp: target = row - vScroll.LargeChange; break;
				case Keys.PageDown: target = row + vScroll.LargeChange; break;
				case Keys.Home: target = 1; break;
				case Keys.End: target = Rows.Count - 1; break;
				default: return;
			}
			Row = Math.Max(1, Math.Min(Rows.Count - 1, target));
			e.Handled = true;
		}

		#endregion
	}
}
