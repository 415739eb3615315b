// Stand-in for the commercial WinForms grid library the screen uses (namespace SourceGrid2): the
// grid control (drawing, scrolling, mouse and keyboard selection, editing), its rows and columns,
// positions, selection, events and option enums.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Virtual;

namespace SourceGrid2
{
	public enum ContextMenuStyle { None }

	/// <summary>Keys the grid handles itself: arrows move the focused cell (Shift extends the selection).</summary>
	[Flags]
	public enum GridSpecialKeys { None = 0, Arrows = 1, Default = Arrows }

	/// <summary>A cell position.</summary>
	public struct Position
	{
		internal Position(int row, int column)
		{
			Row = row;
			Column = column;
		}

		public int Row { get; private set; }
		public int Column { get; private set; }
	}

	public class PositionCollection : Collection<Position>
	{
	}

	public class PositionEventArgs : EventArgs
	{
		internal PositionEventArgs(Position position, ICell cell)
		{
			Position = position;
			Cell = cell;
		}

		public Position Position { get; private set; }
		public ICell Cell { get; private set; }
	}

	public delegate void PositionEventHandler(object sender, PositionEventArgs e);

	/// <summary>Raised after a cell's value was set, by the user or by code; e names the cell.</summary>
	public delegate void CellValueChanged(object sender, PositionEventArgs e);

	public class RowInfo
	{
		readonly GridVirtual grid;
		int height;

		internal RowInfo(GridVirtual grid, int height)
		{
			this.grid = grid;
			this.height = height;
		}

		public int Height
		{
			get { return height; }
			set
			{
				height = Math.Max(0, value);
				grid.LayoutCells();
			}
		}

		/// <summary>Distance of the row from the top of the first row.</summary>
		internal int Top
		{
			get
			{
				int top = 0;
				foreach (RowInfo row in grid.Rows)
				{
					if (row == this)
						break;
					top += row.height;
				}
				return top;
			}
		}
	}

	public class ColumnInfo
	{
		readonly GridVirtual grid;
		int width;

		internal ColumnInfo(GridVirtual grid, int width)
		{
			this.grid = grid;
			this.width = width;
		}

		public int Width
		{
			get { return width; }
			set
			{
				width = Math.Max(0, value);
				grid.LayoutCells();
			}
		}

		/// <summary>Distance of the column from the left of the first column.</summary>
		internal int Left
		{
			get
			{
				int left = 0;
				foreach (ColumnInfo column in grid.Columns)
				{
					if (column == this)
						break;
					left += column.width;
				}
				return left;
			}
		}

		public int Right
		{
			get { return Left + width; }
		}
	}

	/// <summary>The selected cells.</summary>
	public class Selection
	{
		readonly GridVirtual grid;
		readonly HashSet<Position> cells = new HashSet<Position>();

		internal Selection(GridVirtual grid)
		{
			this.grid = grid;
		}

		/// <summary>The selected positions, row by row.</summary>
		public PositionCollection GetCellsPositions()
		{
			List<Position> sorted = new List<Position>(cells);
			sorted.Sort((a, b) => a.Row != b.Row ? a.Row.CompareTo(b.Row) : a.Column.CompareTo(b.Column));
			PositionCollection result = new PositionCollection();
			foreach (Position p in sorted)
				result.Add(p);
			return result;
		}

		internal bool Contains(Position p)
		{
			return cells.Contains(p);
		}

		internal void Clear()
		{
			cells.Clear();
			grid.Invalidate();
		}

		internal void Toggle(Position p)
		{
			if (!cells.Remove(p))
				cells.Add(p);
			grid.Invalidate();
		}

		/// <summary>Adds the rectangle of cells with corners a and b.</summary>
		internal void AddRange(Position a, Position b)
		{
			for (int r = Math.Min(a.Row, b.Row); r <= Math.Max(a.Row, b.Row); r++)
				for (int c = Math.Min(a.Column, b.Column); c <= Math.Max(a.Column, b.Column); c++)
					cells.Add(new Position(r, c));
			grid.Invalidate();
		}

		/// <summary>Drops positions past the grid's size.</summary>
		internal void Trim(int rows, int columns)
		{
			cells.RemoveWhere(p => p.Row >= rows || p.Column >= columns);
		}
	}

	/// <summary>
	/// The grid control without cell storage: it lays out, draws and scrolls the cells a derived grid
	/// gives, lets the user select them with the mouse (Shift extends, Ctrl adds or removes, dragging
	/// selects a block) and the arrow keys, and edits a cell on double-click, F2, Enter or typing.
	/// </summary>
	public abstract class GridVirtual : ScrollableControl
	{
		readonly List<RowInfo> rows = new List<RowInfo>();
		readonly List<ColumnInfo> columns = new List<ColumnInfo>();
		Position focus = new Position(-1, -1), anchor = new Position(-1, -1);
		bool dragging;
		Action endEdit;

		protected GridVirtual()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			TabStop = true;
			AutoScroll = true;
			Rows = new ReadOnlyCollection<RowInfo>(rows);
			Columns = new ReadOnlyCollection<ColumnInfo>(columns);
			Selection = new Selection(this);
		}

		public ReadOnlyCollection<RowInfo> Rows { get; private set; }
		public ReadOnlyCollection<ColumnInfo> Columns { get; private set; }
		public Selection Selection { get; private set; }

		public int RowsCount
		{
			get { return rows.Count; }
		}

		public int ColumnsCount
		{
			get { return columns.Count; }
		}

		public int AutoSizeMinHeight { get; set; }
		public int AutoSizeMinWidth { get; set; }
		public bool AutoStretchColumnsToFitWidth { get; set; }
		public bool AutoStretchRowsToFitHeight { get; set; }
		public ContextMenuStyle ContextMenuStyle { get; set; }
		public bool CustomSort { get; set; }
		public bool GridToolTipActive { get; set; }
		public GridSpecialKeys SpecialKeys { get; set; } = GridSpecialKeys.Default;

		/// <summary>Raised after any cell's value was set.</summary>
		public event CellValueChanged OnCellValueChanged;

		/// <summary>Raised when an edit is about to store its value in a cell.</summary>
		public event PositionEventHandler SettingCell;

		/// <summary>The cell at a position, or null for an empty one.</summary>
		protected abstract CellVirtual GetCell(int row, int column);

		/// <summary>Sets the number of rows and columns, keeping the sizes of those that stay.</summary>
		protected void ResizeRowsColumns(int rowCount, int columnCount)
		{
			EndEdit();
			while (rows.Count > rowCount)
				rows.RemoveAt(rows.Count - 1);
			while (rows.Count < rowCount)
				rows.Add(new RowInfo(this, 20));
			while (columns.Count > columnCount)
				columns.RemoveAt(columns.Count - 1);
			while (columns.Count < columnCount)
				columns.Add(new ColumnInfo(this, 50));
			Selection.Trim(rowCount, columnCount);
			LayoutCells();
		}

		/// <summary>Sets the scrollable area to the cells' total size and redraws.</summary>
		internal void LayoutCells()
		{
			int width = 0, height = 0;
			foreach (ColumnInfo column in columns)
				width += column.Width;
			foreach (RowInfo row in rows)
				height += row.Height;
			AutoScrollMinSize = new Size(width, height);
			Invalidate();
		}

		internal void CellValueChangedAt(Position position, CellVirtual cell)
		{
			Invalidate();
			CellValueChanged handler = OnCellValueChanged;
			if (handler != null)
				handler(this, new PositionEventArgs(position, cell));
		}

		/// <summary>A cell's area in client coordinates, scrolling included.</summary>
		Rectangle CellRectangle(int row, int column)
		{
			return new Rectangle(columns[column].Left + AutoScrollPosition.X, rows[row].Top + AutoScrollPosition.Y,
				columns[column].Width, rows[row].Height);
		}

		/// <summary>The cell position under a client point, or (-1, -1).</summary>
		Position HitTest(Point p)
		{
			int x = p.X - AutoScrollPosition.X, y = p.Y - AutoScrollPosition.Y, row = -1, column = -1;
			for (int r = 0, top = 0; r < rows.Count; top += rows[r].Height, r++)
				if (y >= top && y < top + rows[r].Height)
					row = r;
			for (int c = 0, left = 0; c < columns.Count; left += columns[c].Width, c++)
				if (x >= left && x < left + columns[c].Width)
					column = c;
			return row < 0 || column < 0 ? new Position(-1, -1) : new Position(row, column);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			for (int r = 0; r < rows.Count; r++)
				for (int c = 0; c < columns.Count; c++)
				{
					Rectangle cellArea = CellRectangle(r, c);
					CellVirtual cell = GetCell(r, c);
					if (cell == null || cellArea.Width == 0 || cellArea.Height == 0 || !cellArea.IntersectsWith(e.ClipRectangle))
						continue;
					Position p = new Position(r, c);
					cell.Draw(e.Graphics, cellArea, Selection.Contains(p), Focused && p.Equals(focus));
				}
		}

		protected override void OnScroll(ScrollEventArgs se)
		{
			EndEdit();
			base.OnScroll(se);
			Invalidate();
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			EndEdit();
			base.OnMouseWheel(e);
			Invalidate();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			EndEdit();
			Focus();
			Position p = HitTest(e.Location);
			if (e.Button != MouseButtons.Left || p.Row < 0)
				return;
			Select(p, (ModifierKeys & Keys.Shift) != 0, (ModifierKeys & Keys.Control) != 0);
			dragging = true;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!dragging)
				return;
			Position p = HitTest(e.Location);
			if (p.Row >= 0 && !p.Equals(focus))
			{
				focus = p;
				Selection.Clear();
				Selection.AddRange(anchor, p);
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			dragging = false;
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			dragging = false;
			BeginEdit(null);
		}

		/// <summary>Moves the focus to p: alone, extending from the anchor (shift) or toggled (control).</summary>
		void Select(Position p, bool shift, bool control)
		{
			focus = p;
			if (shift && anchor.Row >= 0)
			{
				if (!control)
					Selection.Clear();
				Selection.AddRange(anchor, p);
				return;
			}
			anchor = p;
			if (control)
				Selection.Toggle(p);
			else
			{
				Selection.Clear();
				Selection.AddRange(p, p);
			}
			ScrollToCell(p);
		}

		/// <summary>The client area left for cells: under Mono the scroll bars lie inside ClientSize.</summary>
		Size VisibleSize
		{
			get
			{
				Size s = ClientSize;
				if (Type.GetType("Mono.Runtime") != null)
				{
					if (VerticalScroll.Visible)
						s.Width -= SystemInformation.VerticalScrollBarWidth;
					if (HorizontalScroll.Visible)
						s.Height -= SystemInformation.HorizontalScrollBarHeight;
				}
				return s;
			}
		}

		void ScrollToCell(Position p)
		{
			Rectangle r = CellRectangle(p.Row, p.Column);
			Size visible = VisibleSize;
			int x = -AutoScrollPosition.X, y = -AutoScrollPosition.Y;
			if (r.Right > visible.Width)
				x += r.Right - visible.Width;
			if (r.Left < 0)
				x += r.Left;
			if (r.Bottom > visible.Height)
				y += r.Bottom - visible.Height;
			if (r.Top < 0)
				y += r.Top;
			AutoScrollPosition = new Point(x, y);
			Invalidate();
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
					return (SpecialKeys & GridSpecialKeys.Arrows) != 0;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (focus.Row < 0)
				return;
			int row = focus.Row, column = focus.Column;
			switch (e.KeyCode)
			{
				case Keys.F2:
				case Keys.Enter:
					BeginEdit(null);
					e.Handled = true;
					return;
				case Keys.Up: row--; break;
				case Keys.Down: row++; break;
				case Keys.Left: column--; break;
				case Keys.Right: column++; break;
				default: return;
			}
			if ((SpecialKeys & GridSpecialKeys.Arrows) == 0)
				return;
			e.Handled = true;
			if (row >= 0 && row < rows.Count && column >= 0 && column < columns.Count)
				Select(new Position(row, column), e.Shift, false);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (!char.IsControl(e.KeyChar))
			{
				e.Handled = true;
				BeginEdit(e.KeyChar.ToString());
			}
		}

		/// <summary>Opens the focused cell's editor with its text, or with the typed text replacing it.</summary>
		void BeginEdit(string typed)
		{
			if (focus.Row < 0 || endEdit != null)
				return;
			CellVirtual cell = GetCell(focus.Row, focus.Column);
			if (cell == null || !cell.CanEdit)
				return;
			ScrollToCell(focus);
			cell.DataModel.StartEdit(this, focus, CellRectangle(focus.Row, focus.Column), typed ?? cell.ToString(), typed == null);
		}

		internal void EditStarted(Action end)
		{
			endEdit = end;
		}

		internal void EditEnded()
		{
			endEdit = null;
		}

		/// <summary>Ends an open edit, keeping its text.</summary>
		void EndEdit()
		{
			if (endEdit != null)
				endEdit();
		}

		internal void SetValueFromEditor(Position position, object value)
		{
			if (position.Row >= rows.Count || position.Column >= columns.Count)
				return;
			CellVirtual cell = GetCell(position.Row, position.Column);
			if (cell == null)
				return;
			PositionEventHandler handler = SettingCell;
			if (handler != null)
				handler(this, new PositionEventArgs(position, cell));
			cell.Value = value;
		}
	}

	/// <summary>A grid that keeps a cell object at each position.</summary>
	public class Grid : GridVirtual
	{
		ICell[,] cells = new ICell[0, 0];

		/// <summary>Sets the number of rows and columns; cells inside both sizes stay.</summary>
		public void Redim(int rowCount, int columnCount)
		{
			ICell[,] resized = new ICell[rowCount, columnCount];
			for (int r = 0; r < Math.Min(rowCount, cells.GetLength(0)); r++)
				for (int c = 0; c < Math.Min(columnCount, cells.GetLength(1)); c++)
					resized[r, c] = cells[r, c];
			cells = resized;
			ResizeRowsColumns(rowCount, columnCount);
		}

		/// <summary>The cell at a position (null when empty); setting places a cell there.</summary>
		public ICell this[int row, int column]
		{
			get { return cells[row, column]; }
			set
			{
				cells[row, column] = value;
				CellVirtual cell = value as CellVirtual;
				if (cell != null)
				{
					cell.Grid = this;
					cell.Position = new Position(row, column);
				}
				Invalidate();
			}
		}

		protected override CellVirtual GetCell(int row, int column)
		{
			return cells[row, column] as CellVirtual;
		}
	}
}
