// Stand-in for the commercial WinForms grid library the screen uses (namespaces SourceGrid2.Cells*):
// the cells a grid holds, value cells and row/column headers.
using System;
using System.Drawing;
using System.Globalization;
using SourceGrid2.DataModels;
using SourceGrid2.VisualModels;

namespace SourceGrid2.Cells
{
	/// <summary>What a grid position holds, as the grid's indexer gives it.</summary>
	public interface ICell
	{
		object Value { get; set; }

		/// <summary>Background colour; setting it overrides the visual model's for this cell.</summary>
		Color Color { get; set; }

		bool AllowEdit { get; set; }
	}
}

namespace SourceGrid2.Cells.Virtual
{
	/// <summary>
	/// A cell's look and editing: it is drawn by its visual model and, when editable and given a data
	/// model, edited by it. Where the value is kept is up to the derived cell.
	/// </summary>
	public abstract class CellVirtual : ICell
	{
		Color color = Color.Empty;

		protected CellVirtual(EditorTextBox dataModel, Common visualModel, bool allowEdit)
		{
			DataModel = dataModel;
			VisualModel = visualModel ?? new Common();
			AllowEdit = allowEdit;
		}

		/// <summary>The editor used when the user edits the cell; null means not editable.</summary>
		internal EditorTextBox DataModel;

		/// <summary>The grid and position the cell was placed at.</summary>
		internal GridVirtual Grid;
		internal Position Position;

		public Common VisualModel { get; set; }

		public bool AllowEdit { get; set; }

		public Color Color
		{
			get { return color.IsEmpty ? VisualModel.BackColor : color; }
			set
			{
				color = value;
				if (Grid != null)
					Grid.Invalidate();
			}
		}

		public abstract object Value { get; set; }

		/// <summary>The cell's text: its value in the current culture, empty for none.</summary>
		public override string ToString()
		{
			return Convert.ToString(Value, CultureInfo.CurrentCulture) ?? "";
		}

		internal bool CanEdit
		{
			get { return AllowEdit && DataModel != null; }
		}

		/// <summary>Called by a derived cell after its value changed: redraws it and tells the grid.</summary>
		protected void OnValueChanged()
		{
			if (Grid != null)
				Grid.CellValueChangedAt(Position, this);
		}

		internal void Draw(Graphics g, Rectangle r, bool selected, bool focused)
		{
			VisualModel.Draw(g, r, ToString(), Color);
			if (selected)
				using (Brush mark = new SolidBrush(Color.FromArgb(90, SystemColors.Highlight)))
					g.FillRectangle(mark, r);
			if (focused)
				using (Pen pen = new Pen(Color.Black, 2))
					g.DrawRectangle(pen, r.X + 1, r.Y + 1, r.Width - 2, r.Height - 2);
		}
	}
}

namespace SourceGrid2.Cells.Real
{
	using SourceGrid2.Cells.Virtual;

	/// <summary>A cell that keeps its own value.</summary>
	public class Cell : CellVirtual
	{
		object value;

		public Cell(object value, EditorTextBox dataModel, Common visualModel)
			: base(dataModel, visualModel, true)
		{
			this.value = value;
		}

		public override object Value
		{
			get { return value; }
			set
			{
				this.value = value;
				OnValueChanged();
			}
		}
	}

	/// <summary>A column caption; its value is the caption text. Not editable.</summary>
	public class ColumnHeader : Cell
	{
		public ColumnHeader(string caption)
			: base(caption, null, new FlatHeader())
		{
			AllowEdit = false;
		}

		/// <summary>Whether clicking the header may sort the column; the grid does not sort.</summary>
		public bool EnableSort { get; set; } = true;
	}

	/// <summary>A row caption; its value is the caption text. Not editable.</summary>
	public class RowHeader : Cell
	{
		public RowHeader(string caption)
			: base(caption, null, new FlatHeader())
		{
			AllowEdit = false;
		}
	}
}
