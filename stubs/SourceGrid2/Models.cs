// Stand-in for the commercial WinForms grid library the screen uses (namespaces
// SourceGrid2.DataModels and SourceGrid2.VisualModels): the text-box cell editor and the cell looks.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace SourceGrid2.DataModels
{
	/// <summary>
	/// Edits a cell in a text box laid over it: Enter or leaving the box keeps the text, Escape drops
	/// it. The text becomes the cell's value converted to ValueType; text that does not convert is
	/// dropped and the cell keeps its value.
	/// </summary>
	public class EditorTextBox
	{
		readonly Type valueType;

		public EditorTextBox(Type valueType)
		{
			this.valueType = valueType;
		}

		internal bool TryParse(string text, out object value)
		{
			try
			{
				value = Convert.ChangeType(text, valueType, CultureInfo.CurrentCulture);
				return true;
			}
			catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
			{
				value = null;
				return false;
			}
		}

		/// <summary>Shows the box over r in the grid; the grid is told the new value when the edit ends.</summary>
		internal void StartEdit(GridVirtual grid, Position position, Rectangle r, string text, bool selectAll)
		{
			TextBox box = new TextBox();
			box.BorderStyle = BorderStyle.FixedSingle;
			box.Bounds = r;
			box.Text = text;
			bool ended = false;
			Action<bool, bool> end = (keep, refocus) =>
			{
				if (ended)
					return;
				ended = true;
				object value;
				string typed = box.Text;
				grid.EditEnded();
				grid.Controls.Remove(box);
				box.Dispose();
				if (refocus)
					grid.Focus();
				if (keep && TryParse(typed, out value))
					grid.SetValueFromEditor(position, value);
			};
			box.KeyDown += (s, e) =>
			{
				if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
				{
					e.Handled = true;
					e.SuppressKeyPress = true;
					end(e.KeyCode == Keys.Enter, true);
				}
			};
			box.Leave += (s, e) => end(true, false);
			grid.Controls.Add(box);
			grid.EditStarted(() => end(true, true));
			box.Focus();
			if (selectAll)
				box.SelectAll();
			else
				box.Select(box.TextLength, 0);
		}
	}
}

namespace SourceGrid2.VisualModels
{
	/// <summary>The look of an ordinary cell: its background, a grid line and the text.</summary>
	public class Common
	{
		public Color BackColor { get; set; } = Color.White;

		internal virtual void Draw(Graphics g, Rectangle r, string text, Color back)
		{
			using (Brush fill = new SolidBrush(back))
				g.FillRectangle(fill, r);
			using (Pen line = new Pen(Color.Silver))
				g.DrawRectangle(line, r.X, r.Y, r.Width - 1, r.Height - 1);
			TextRenderer.DrawText(g, text, Control.DefaultFont, r, Color.Black,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
		}
	}

	/// <summary>The look of a header: control-coloured, flat, with a darker border.</summary>
	public class FlatHeader : Common
	{
		public FlatHeader()
		{
			BackColor = SystemColors.Control;
		}

		internal override void Draw(Graphics g, Rectangle r, string text, Color back)
		{
			using (Brush fill = new SolidBrush(back))
				g.FillRectangle(fill, r);
			using (Pen line = new Pen(SystemColors.ControlDark))
				g.DrawRectangle(line, r.X, r.Y, r.Width - 1, r.Height - 1);
			using (Font bold = new Font(Control.DefaultFont, FontStyle.Bold))
				TextRenderer.DrawText(g, text, bold, r, SystemColors.ControlText,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
		}
	}
}
