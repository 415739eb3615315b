// Stand-in for the commercial WinForms gauge library the screen's designer code uses: the gauge
// container control, its named collections, positions in percent and the back frame.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// A control that draws its back frame, circular and linear gauges, numeric indicators and labels;
	/// pointers and indicators follow the container's input value.
	/// </summary>
	public class GaugeContainer : Control, ISupportInitialize
	{
		public GaugeContainer()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
				| ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			BackFrame = new BackFrame();
			CircularGauges = new NamedCollection<CircularGauge>(this);
			LinearGauges = new NamedCollection<LinearGauge>(this);
			NumericIndicators = new NamedCollection<NumericIndicator>(this);
			Labels = new NamedCollection<GaugeLabel>(this);
			Values = new NamedCollection<InputValue>(this);
		}

		public BackFrame BackFrame { get; private set; }
		public NamedCollection<CircularGauge> CircularGauges { get; private set; }
		public NamedCollection<LinearGauge> LinearGauges { get; private set; }
		public NamedCollection<NumericIndicator> NumericIndicators { get; private set; }
		public NamedCollection<GaugeLabel> Labels { get; private set; }
		public NamedCollection<InputValue> Values { get; private set; }

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { Invalidate(); }

		/// <summary>The value pointers show: the input named "Default", else the first input, else 0.</summary>
		internal double CurrentValue
		{
			get
			{
				InputValue v = Values["Default"] ?? (Values.Count > 0 ? Values[0] : null);
				return v == null ? 0 : v.Value;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			RectangleF all = new RectangleF(0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
			if (all.Width <= 2 || all.Height <= 2)
				return;
			BackFrame.Draw(g, all, Math.Min(all.Width, all.Height));
			double value = CurrentValue;
			foreach (CircularGauge gauge in CircularGauges)
				gauge.Draw(g, all, value);
			foreach (LinearGauge gauge in LinearGauges)
				gauge.Draw(g, all, value);
			foreach (NumericIndicator indicator in NumericIndicators)
				indicator.Draw(g, ParentBounds(indicator.Parent, all));
			foreach (GaugeLabel label in Labels)
				label.Draw(g, ParentBounds(label.Parent, all));
		}

		/// <summary>
		/// An indicator's or label's Parent names a gauge ("Default", "CircularGauges.Default",
		/// "LinearGauges.Default") whose area its position is in; empty means the whole container.
		/// </summary>
		RectangleF ParentBounds(string parent, RectangleF all)
		{
			if (string.IsNullOrEmpty(parent))
				return all;
			string name = parent.Substring(parent.IndexOf('.') + 1);
			if (!parent.StartsWith("LinearGauges."))
			{
				CircularGauge circular = CircularGauges[name];
				if (circular != null)
					return circular.Bounds(all);
			}
			LinearGauge linear = LinearGauges[name];
			return linear != null ? linear.Bounds(all) : all;
		}
	}

	/// <summary>Base of every named gauge element.</summary>
	public abstract class NamedElement
	{
		public string Name { get; set; }

		/// <summary>The container whose collection holds this element, if any.</summary>
		internal GaugeContainer Container;

		/// <summary>Position in percent of the parent area.</summary>
		internal static RectangleF Place(RectangleF parent, GaugeLocation location, GaugeSize size)
		{
			return new RectangleF(parent.X + parent.Width * location.X / 100f, parent.Y + parent.Height * location.Y / 100f,
				parent.Width * size.Width / 100f, parent.Height * size.Height / 100f);
		}
	}

	/// <summary>A list of elements that can also be looked up by name (null when none has it).</summary>
	public class NamedCollection<T> : Collection<T> where T : NamedElement
	{
		readonly GaugeContainer container;

		internal NamedCollection(GaugeContainer container)
		{
			this.container = container;
		}

		public T this[string name]
		{
			get
			{
				foreach (T item in this)
					if (item.Name == name)
						return item;
				return null;
			}
		}

		protected override void InsertItem(int index, T item)
		{
			item.Container = container;
			base.InsertItem(index, item);
			if (container != null)
				container.Invalidate();
		}
	}

	/// <summary>A position in percent of the parent area.</summary>
	public class GaugeLocation
	{
		internal GaugeLocation() { }

		internal GaugeLocation(float x, float y)
		{
			X = x;
			Y = y;
		}

		public float X { get; set; }
		public float Y { get; set; }
	}

	/// <summary>A size in percent of the parent area.</summary>
	public class GaugeSize
	{
		public float Width { get; set; } = 100f;
		public float Height { get; set; } = 100f;
	}

	/// <summary>The background of a container or gauge: an edge ring, an inner fill and a border.</summary>
	public class BackFrame
	{
		public Color BackColor { get; set; } = Color.White;
		public Color BackGradientEndColor { get; set; } = Color.Gray;
		public GradientType BackGradientType { get; set; }
		public Color BorderColor { get; set; } = Color.Black;
		public int BorderWidth { get; set; } = 1;
		public Color FrameColor { get; set; } = Color.Gray;
		public Color FrameGradientEndColor { get; set; } = Color.Black;
		/// <summary>Width of the edge ring in percent of the smaller side.</summary>
		public float FrameWidth { get; set; } = 8f;
		public BackFrameShape Shape { get; set; }
		public BackFrameStyle Style { get; set; }

		internal void Draw(Graphics g, RectangleF r, float unit)
		{
			if (Style == BackFrameStyle.None)
				return;
			bool round = Shape == BackFrameShape.Circle || Shape == BackFrameShape.Circular;
			float ring = unit * FrameWidth / 100f;
			if (ring > 0)
			{
				Brush edge = Style == BackFrameStyle.Edged
					? (Brush)new LinearGradientBrush(r, FrameColor, FrameGradientEndColor, 45f)
					: new SolidBrush(FrameColor);
				using (edge)
					Fill(g, edge, r, round);
			}
			RectangleF inner = RectangleF.Inflate(r, -ring, -ring);
			using (Brush back = new SolidBrush(BackColor))
				Fill(g, back, inner, round);
			if (BorderWidth > 0)
				using (Pen border = new Pen(BorderColor, BorderWidth))
				{
					RectangleF b = RectangleF.Inflate(r, -BorderWidth / 2f, -BorderWidth / 2f);
					if (round)
						g.DrawEllipse(border, b);
					else
						g.DrawRectangle(border, b.X, b.Y, b.Width, b.Height);
				}
		}

		static void Fill(Graphics g, Brush brush, RectangleF r, bool round)
		{
			if (round)
				g.FillEllipse(brush, r);
			else
				g.FillRectangle(brush, r);
		}
	}
}
