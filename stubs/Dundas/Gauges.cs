// Stand-in for the commercial WinForms gauge library the screen's designer code uses: circular and
// linear gauges with their scales, ranges and pointers, drawn for the container's current value.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace Dundas.Gauges.WinControl
{
	/// <summary>A tick mark of a scale; Width is in percent of the gauge's smaller side.</summary>
	public class TickMark
	{
		internal TickMark(float width, float length)
		{
			Width = width;
			Length = length;
		}

		public int BorderWidth { get; set; } = 1;
		public Color FillColor { get; set; } = Color.Black;
		public MarkerStyle Shape { get; set; }
		public float Width { get; set; }
		/// <summary>Length along the radius (or across a linear scale), in percent of the smaller side.</summary>
		internal float Length;

		/// <summary>Draws the mark centred at c, its length along the unit direction (dx, dy).</summary>
		internal void Draw(Graphics g, PointF c, float dx, float dy, float unit)
		{
			float w = unit * Width / 100f, l = unit * Length / 100f;
			using (Brush fill = new SolidBrush(FillColor))
			using (Pen border = new Pen(Color.Black, BorderWidth))
			{
				PointF[] shape;
				switch (Shape)
				{
					case MarkerStyle.Circle:
						g.FillEllipse(fill, c.X - w / 2, c.Y - w / 2, w, w);
						if (BorderWidth > 0)
							g.DrawEllipse(border, c.X - w / 2, c.Y - w / 2, w, w);
						return;
					case MarkerStyle.Triangle:
						// The apex points back along (dx, dy), towards the scale line.
						shape = new PointF[] {
							new PointF(c.X - dx * l / 2, c.Y - dy * l / 2),
							new PointF(c.X + dx * l / 2 - dy * w / 2, c.Y + dy * l / 2 + dx * w / 2),
							new PointF(c.X + dx * l / 2 + dy * w / 2, c.Y + dy * l / 2 - dx * w / 2) };
						break;
					default:
						shape = new PointF[] {
							new PointF(c.X - dx * l / 2 - dy * w / 2, c.Y - dy * l / 2 + dx * w / 2),
							new PointF(c.X - dx * l / 2 + dy * w / 2, c.Y - dy * l / 2 - dx * w / 2),
							new PointF(c.X + dx * l / 2 + dy * w / 2, c.Y + dy * l / 2 - dx * w / 2),
							new PointF(c.X + dx * l / 2 - dy * w / 2, c.Y + dy * l / 2 + dx * w / 2) };
						break;
				}
				g.FillPolygon(fill, shape);
				if (BorderWidth > 0)
					g.DrawPolygon(border, shape);
			}
		}
	}

	/// <summary>What circular and linear scales share: the range, the tick marks and the labels.</summary>
	public abstract class GaugeScale : NamedElement
	{
		public double Minimum { get; set; }
		public double Maximum { get; set; } = 100;
		/// <summary>Step between major ticks and labels; 0 picks a round step for about six labels.</summary>
		public double Interval { get; set; }
		public Color FillColor { get; set; } = Color.Black;
		public Color BorderColor { get; set; } = Color.Black;
		public int BorderWidth { get; set; } = 1;
		/// <summary>Thickness of the scale bar in percent of the gauge's smaller side.</summary>
		public float Width { get; set; } = 5f;
		public TickMark MajorTickMark { get; private set; } = new TickMark(4f, 8f);
		public TickMark MinorTickMark { get; private set; } = new TickMark(2f, 4f);

		internal double Step
		{
			get
			{
				if (Interval > 0)
					return Interval;
				double raw = (Maximum - Minimum) / 6, pow = Math.Pow(10, Math.Floor(Math.Log10(raw)));
				double f = raw / pow;
				return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * pow;
			}
		}

		/// <summary>Position of a value along the scale, 0 at Minimum and 1 at Maximum, clamped.</summary>
		internal float Fraction(double value)
		{
			if (Maximum <= Minimum)
				return 0;
			return (float)Math.Max(0, Math.Min(1, (value - Minimum) / (Maximum - Minimum)));
		}

		/// <summary>Calls mark(value, major) for every tick from Minimum to Maximum.</summary>
		internal void EachTick(Action<double, bool> mark)
		{
			double step = Step;
			if (step <= 0 || Maximum <= Minimum)
				return;
			double minor = step / 5;
			int count = (int)Math.Floor((Maximum - Minimum) / minor + 1e-6);
			for (int i = 0; i <= count; i++)
				mark(Minimum + i * minor, i % 5 == 0);
		}

		internal static string Text(double value)
		{
			return value.ToString("0.##", CultureInfo.CurrentCulture);
		}
	}

	/// <summary>A round dial; it keeps a square area inside its place.</summary>
	public class CircularGauge : NamedElement
	{
		public BackFrame BackFrame { get; private set; } = new BackFrame();
		public GaugeLocation Location { get; private set; } = new GaugeLocation();
		public GaugeSize Size { get; private set; } = new GaugeSize();
		/// <summary>Centre of the needles in percent of the gauge's area.</summary>
		public GaugeLocation PivotPoint { get; private set; } = new GaugeLocation(50f, 50f);
		public NamedCollection<CircularPointer> Pointers { get; private set; } = new NamedCollection<CircularPointer>(null);
		public NamedCollection<CircularRange> Ranges { get; private set; } = new NamedCollection<CircularRange>(null);
		public NamedCollection<CircularScale> Scales { get; private set; } = new NamedCollection<CircularScale>(null);

		internal RectangleF Bounds(RectangleF all)
		{
			RectangleF r = Place(all, Location, Size);
			float s = Math.Min(r.Width, r.Height);
			return new RectangleF(r.X + (r.Width - s) / 2, r.Y + (r.Height - s) / 2, s, s);
		}

		internal void Draw(Graphics g, RectangleF all, double value)
		{
			RectangleF r = Bounds(all);
			float s = r.Width;
			BackFrame.Draw(g, r, s);
			PointF pivot = new PointF(r.X + s * PivotPoint.X / 100f, r.Y + s * PivotPoint.Y / 100f);
			if (Scales.Count == 0)
				return;
			// Ranges and pointers belong to the first scale.
			CircularScale scale = Scales[0];
			foreach (CircularRange range in Ranges)
				range.Draw(g, scale, pivot, s);
			foreach (CircularScale each in Scales)
				each.Draw(g, pivot, s);
			foreach (CircularPointer pointer in Pointers)
				pointer.Draw(g, scale, pivot, s, value);
		}
	}

	/// <summary>
	/// An arc scale. Angles are in degrees clockwise from the bottom of the dial; Radius and Width are
	/// in percent of the gauge's side.
	/// </summary>
	public class CircularScale : GaugeScale
	{
		public float Radius { get; set; } = 37f;
		public float StartAngle { get; set; } = 20f;
		public float SweepAngle { get; set; } = 320f;

		/// <summary>Screen angle in degrees (clockwise from the right) of a value.</summary>
		internal float Angle(double value)
		{
			return 90f + StartAngle + SweepAngle * Fraction(value);
		}

		internal static PointF At(PointF pivot, float angle, float radius)
		{
			double a = angle * Math.PI / 180;
			return new PointF(pivot.X + (float)Math.Cos(a) * radius, pivot.Y + (float)Math.Sin(a) * radius);
		}

		internal void Draw(Graphics g, PointF pivot, float s)
		{
			float radius = s * Radius / 100f, w = Math.Max(1f, s * Width / 100f);
			RectangleF arc = new RectangleF(pivot.X - radius, pivot.Y - radius, 2 * radius, 2 * radius);
			using (Pen bar = new Pen(FillColor, w))
				g.DrawArc(bar, arc, 90f + StartAngle, SweepAngle);
			if (BorderWidth > 0)
				using (Pen border = new Pen(BorderColor, BorderWidth))
				{
					g.DrawArc(border, RectangleF.Inflate(arc, w / 2, w / 2), 90f + StartAngle, SweepAngle);
					g.DrawArc(border, RectangleF.Inflate(arc, -w / 2, -w / 2), 90f + StartAngle, SweepAngle);
				}
			// Labels go round the outside of the bar.
			float em = Math.Max(5f, s * 0.045f), labelRadius = radius + w / 2 + em * 0.9f;
			using (Font font = new Font(FontFamily.GenericSansSerif, em, FontStyle.Bold, GraphicsUnit.Pixel))
			using (Brush text = new SolidBrush(FillColor))
			using (StringFormat centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
				EachTick((v, isMajor) =>
				{
					TickMark mark = isMajor ? MajorTickMark : MinorTickMark;
					float angle = Angle(v), l = s * mark.Length / 100f;
					double a = angle * Math.PI / 180;
					// Marks hang inside the bar, pointing at the centre.
					mark.Draw(g, At(pivot, angle, radius - w / 2 - l / 2), -(float)Math.Cos(a), -(float)Math.Sin(a), s);
					if (isMajor)
						g.DrawString(Text(v), font, text, At(pivot, angle, labelRadius), centre);
				});
		}
	}

	/// <summary>A coloured band along a circular scale, its width growing from StartWidth to EndWidth.</summary>
	public class CircularRange : NamedElement
	{
		public double StartValue { get; set; } = 70;
		public double EndValue { get; set; } = 100;
		public float StartWidth { get; set; } = 10f;
		public float EndWidth { get; set; } = 10f;
		public Color FillColor { get; set; } = Color.Lime;

		internal void Draw(Graphics g, CircularScale scale, PointF pivot, float s)
		{
			const int steps = 40;
			float outer = s * (scale.Radius - scale.Width / 2) / 100f;
			PointF[] band = new PointF[2 * (steps + 1)];
			for (int i = 0; i <= steps; i++)
			{
				double v = StartValue + (EndValue - StartValue) * i / steps;
				float angle = scale.Angle(v), width = s * (StartWidth + (EndWidth - StartWidth) * i / steps) / 100f;
				band[i] = CircularScale.At(pivot, angle, outer);
				band[band.Length - 1 - i] = CircularScale.At(pivot, angle, Math.Max(0, outer - width));
			}
			using (Brush fill = new SolidBrush(FillColor))
				g.FillPolygon(fill, band);
		}
	}

	/// <summary>A needle from the pivot to the value on the first scale, with a round cap.</summary>
	public class CircularPointer : NamedElement
	{
		/// <summary>Diameter of the cap in percent of the scale radius.</summary>
		public float CapWidth { get; set; } = 25f;
		public GradientType FillGradientType { get; set; }
		public NeedleStyle NeedleStyle { get; set; }

		internal void Draw(Graphics g, CircularScale scale, PointF pivot, float s, double value)
		{
			float radius = s * scale.Radius / 100f, angle = scale.Angle(value);
			double a = angle * Math.PI / 180;
			float dx = (float)Math.Cos(a), dy = (float)Math.Sin(a), half = s * 0.025f;
			PointF tip = CircularScale.At(pivot, angle, radius);
			PointF tail = CircularScale.At(pivot, angle, -radius * 0.15f);
			PointF[] needle;
			if (NeedleStyle == NeedleStyle.Tapered)
				needle = new PointF[] { tip,
					new PointF(tail.X - dy * half, tail.Y + dx * half),
					new PointF(tail.X + dy * half, tail.Y - dx * half) };
			else
			{
				// A slim bar with a pointed tip.
				float narrow = half / 2;
				PointF neck = CircularScale.At(pivot, angle, radius * 0.85f);
				needle = new PointF[] { tip,
					new PointF(neck.X - dy * narrow, neck.Y + dx * narrow),
					new PointF(tail.X - dy * narrow, tail.Y + dx * narrow),
					new PointF(tail.X + dy * narrow, tail.Y - dx * narrow),
					new PointF(neck.X + dy * narrow, neck.Y - dx * narrow) };
			}
			using (Brush fill = new SolidBrush(Color.OrangeRed))
			using (Pen edge = new Pen(Color.DarkRed))
			{
				g.FillPolygon(fill, needle);
				g.DrawPolygon(edge, needle);
			}
			float cap = Math.Max(4f, radius * CapWidth / 100f);
			using (Brush fill = new SolidBrush(Color.DimGray))
				g.FillEllipse(fill, pivot.X - cap / 2, pivot.Y - cap / 2, cap, cap);
		}
	}

	/// <summary>A straight gauge; its scale runs left to right across the middle of its area.</summary>
	public class LinearGauge : NamedElement
	{
		public BackFrame BackFrame { get; private set; } = new BackFrame();
		public GaugeLocation Location { get; private set; } = new GaugeLocation();
		public GaugeSize Size { get; private set; } = new GaugeSize();
		public GaugeOrientation Orientation { get; set; }
		public NamedCollection<LinearPointer> Pointers { get; private set; } = new NamedCollection<LinearPointer>(null);
		public NamedCollection<LinearScale> Scales { get; private set; } = new NamedCollection<LinearScale>(null);

		internal RectangleF Bounds(RectangleF all)
		{
			return Place(all, Location, Size);
		}

		internal void Draw(Graphics g, RectangleF all, double value)
		{
			RectangleF r = Bounds(all);
			float unit = Math.Min(r.Width, r.Height);
			BackFrame.Draw(g, r, unit);
			if (Scales.Count == 0)
				return;
			// Pointers belong to the first scale.
			LinearScale scale = Scales[0];
			foreach (LinearScale each in Scales)
				each.Draw(g, r, unit);
			foreach (LinearPointer pointer in Pointers)
				pointer.Draw(g, scale, r, unit, value);
		}
	}

	/// <summary>A straight scale through the middle of its gauge, 10 % in from each end.</summary>
	public class LinearScale : GaugeScale
	{
		public Color FillGradientEndColor { get; set; } = Color.Black;
		/// <summary>Ticks and labels above the bar rather than below it.</summary>
		public bool TickMarksOnTop { get; set; }

		internal float X(RectangleF r, double value)
		{
			return r.X + r.Width * (0.1f + 0.8f * Fraction(value));
		}

		internal float Y(RectangleF r)
		{
			return r.Y + r.Height / 2;
		}

		/// <summary>+1 when ticks hang below the bar, -1 when above.</summary>
		internal float Side
		{
			get { return TickMarksOnTop ? -1f : 1f; }
		}

		internal void Draw(Graphics g, RectangleF r, float unit)
		{
			float w = Math.Max(1f, unit * Width / 100f), y = Y(r), x0 = X(r, Minimum), x1 = X(r, Maximum);
			RectangleF bar = new RectangleF(x0, y - w / 2, x1 - x0, w);
			using (Brush fill = new SolidBrush(FillColor))
				g.FillRectangle(fill, bar);
			if (BorderWidth > 0)
				using (Pen border = new Pen(BorderColor, BorderWidth))
					g.DrawRectangle(border, bar.X, bar.Y, bar.Width, bar.Height);
			float major = unit * MajorTickMark.Length / 100f, lastRight = float.MinValue;
			using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(5f, unit * 0.11f), FontStyle.Bold, GraphicsUnit.Pixel))
			using (Brush text = new SolidBrush(FillColor))
			using (StringFormat centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
				EachTick((v, isMajor) =>
				{
					TickMark mark = isMajor ? MajorTickMark : MinorTickMark;
					float l = unit * mark.Length / 100f, x = X(r, v);
					mark.Draw(g, new PointF(x, y + Side * (w / 2 + l / 2)), 0, Side, unit);
					if (!isMajor)
						return;
					// A label that would overlap the one before it is left out.
					string label = Text(v);
					float half = g.MeasureString(label, font).Width / 2;
					if (x - half < lastRight)
						return;
					lastRight = x + half;
					g.DrawString(label, font, text, new PointF(x, y + Side * (w / 2 + major + font.Size * 0.8f)), centre);
				});
		}
	}

	/// <summary>A marker at the value, or a thermometer filled from the scale's minimum to the value.</summary>
	public class LinearPointer : NamedElement
	{
		public GradientType FillGradientType { get; set; }
		public Placement Placement { get; set; }
		public Color ThermometerBackColor { get; set; } = Color.White;
		public Color ThermometerBackGradientEndColor { get; set; } = Color.White;
		public LinearPointerType Type { get; set; }

		internal void Draw(Graphics g, LinearScale scale, RectangleF r, float unit, double value)
		{
			float x = scale.X(r, value), y = scale.Y(r), w = Math.Max(1f, unit * scale.Width / 100f);
			using (Brush fill = new SolidBrush(Color.OrangeRed))
			using (Pen edge = new Pen(Color.DarkRed))
			{
				if (Type == LinearPointerType.Marker)
				{
					// A triangle on the side away from the ticks, its tip on the bar.
					float size = unit * 0.12f, side = -scale.Side;
					PointF[] marker = { new PointF(x, y + side * w / 2),
						new PointF(x - size / 2, y + side * (w / 2 + size)), new PointF(x + size / 2, y + side * (w / 2 + size)) };
					g.FillPolygon(fill, marker);
					g.DrawPolygon(edge, marker);
					return;
				}
				// Outside puts the tube on the side away from the ticks; otherwise it lies over the bar.
				float tube = unit * 0.12f, x0 = scale.X(r, scale.Minimum), x1 = scale.X(r, scale.Maximum);
				float centre = Placement == Placement.Outside ? y - scale.Side * (w / 2 + tube) : y;
				Color back = ThermometerBackColor.IsEmpty ? Color.White : ThermometerBackColor;
				RectangleF body = new RectangleF(x0, centre - tube / 2, x1 - x0, tube);
				using (Brush backBrush = new SolidBrush(back))
					g.FillRectangle(backBrush, body);
				g.FillRectangle(fill, x0, body.Y, x - x0, tube);
				g.DrawRectangle(edge, body.X, body.Y, body.Width, body.Height);
				float bulb = tube * 1.6f;
				g.FillEllipse(fill, x0 - bulb * 0.6f, centre - bulb / 2, bulb, bulb);
				g.DrawEllipse(edge, x0 - bulb * 0.6f, centre - bulb / 2, bulb, bulb);
			}
		}
	}
}
