// Stand-in for the commercial WinForms gauge library the screen's designer code uses: the input
// value of a container, numeric indicators that show it as digits, and text labels.
using System;
using System.Drawing;
using System.Globalization;

namespace Dundas.Gauges.WinControl
{
	/// <summary>
	/// A value fed to a container. Setting it moves the container's pointers and sets every numeric
	/// indicator of the container to it.
	/// </summary>
	public class InputValue : NamedElement
	{
		double value;

		public double Value
		{
			get { return value; }
			set
			{
				this.value = value;
				if (Container == null)
					return;
				foreach (NumericIndicator indicator in Container.NumericIndicators)
					indicator.Value = value;
				Container.Invalidate();
			}
		}
	}

	/// <summary>A digital read-out: the value with Decimals decimals, right-aligned in Digits places.</summary>
	public class NumericIndicator : NamedElement
	{
		double value;

		public Color BackColor { get; set; } = Color.DimGray;
		public Color BackGradientEndColor { get; set; } = Color.White;
		public GradientType BackGradientType { get; set; }
		public Color BorderColor { get; set; } = Color.Black;
		public int BorderWidth { get; set; } = 1;
		/// <summary>Colour of the digits after the decimal point.</summary>
		public Color DecimalColor { get; set; } = Color.Red;
		public int Decimals { get; set; } = 2;
		/// <summary>Colour of the sign and the digits before the decimal point.</summary>
		public Color DigitColor { get; set; } = Color.Lime;
		/// <summary>Number of digit places; shorter numbers are padded on the left.</summary>
		public int Digits { get; set; } = 6;
		/// <summary>Colour of the unlit "8" behind each place; empty or transparent draws none.</summary>
		public Color LedDimColor { get; set; } = Color.Empty;
		public GaugeLocation Location { get; private set; } = new GaugeLocation();
		/// <summary>The gauge whose area Location and Size are in; empty means the container.</summary>
		public string Parent { get; set; } = "";
		public float SeparatorWidth { get; set; }
		/// <summary>Offset in pixels of a dark shadow behind the digits; 0 draws none.</summary>
		public float ShadowOffset { get; set; }
		public bool ShowDecimalPoint { get; set; } = true;
		public ShowSign ShowSign { get; set; }
		public GaugeSize Size { get; private set; } = new GaugeSize();

		public double Value
		{
			get { return value; }
			set
			{
				this.value = value;
				if (Container != null)
					Container.Invalidate();
			}
		}

		/// <summary>The read-out as drawn: sign, whole part and decimals, padded to Digits places.</summary>
		internal string Text(out int wholeLength)
		{
			string number = Math.Abs(value).ToString("F" + Math.Max(0, Decimals), CultureInfo.InvariantCulture);
			if (!ShowDecimalPoint)
				number = number.Replace(".", "");
			int point = number.IndexOf('.');
			int digitCount = number.Length - (point >= 0 ? 1 : 0);
			string sign = ShowSign == ShowSign.NegativeOnly && value < 0 ? "-" : "";
			string text = (sign + number).PadLeft(number.Length + sign.Length + Math.Max(0, Digits - digitCount));
			wholeLength = point >= 0 ? text.Length - (number.Length - point) : text.Length;
			return text;
		}

		internal void Draw(Graphics g, RectangleF parent)
		{
			RectangleF r = Place(parent, Location, Size);
			if (r.Width < 2 || r.Height < 2)
				return;
			if (BackColor.A > 0)
				using (Brush back = new SolidBrush(BackColor))
					g.FillRectangle(back, r);
			if (BorderWidth > 0)
				using (Pen border = new Pen(BorderColor, BorderWidth))
					g.DrawRectangle(border, r.X, r.Y, r.Width, r.Height);
			int whole;
			string text = Text(out whole);
			// A monospaced font sized so the whole read-out fits the area.
			float em = Math.Min(r.Height * 0.8f, r.Width * 0.9f / (Math.Max(1, text.Length) * 0.62f));
			if (em < 3f)
				return;
			using (Font font = new Font(FontFamily.GenericMonospace, em, FontStyle.Bold, GraphicsUnit.Pixel))
			using (StringFormat format = new StringFormat(StringFormat.GenericTypographic) { LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap })
			{
				float charWidth = g.MeasureString("8888888888", font, PointF.Empty, format).Width / 10f;
				float x = r.Right - r.Width * 0.05f - charWidth * text.Length, y = r.Y + r.Height / 2;
				if (!LedDimColor.IsEmpty && LedDimColor.A > 0)
				{
					string unlit = "";
					foreach (char c in text)
						unlit += c == '.' ? '.' : '8';
					using (Brush dim = new SolidBrush(LedDimColor))
						g.DrawString(unlit, font, dim, new PointF(x, y), format);
				}
				if (ShadowOffset > 0)
					using (Brush shadow = new SolidBrush(Color.FromArgb(90, Color.Black)))
						g.DrawString(text, font, shadow, new PointF(x + ShadowOffset, y + ShadowOffset), format);
				using (Brush digits = new SolidBrush(DigitColor))
					g.DrawString(text.Substring(0, whole), font, digits, new PointF(x, y), format);
				using (Brush decimals = new SolidBrush(DecimalColor))
					g.DrawString(text.Substring(whole), font, decimals, new PointF(x + charWidth * whole, y), format);
			}
		}
	}

	/// <summary>A text drawn in its area with the given alignment.</summary>
	public class GaugeLabel : NamedElement
	{
		public Color BackColor { get; set; } = Color.Empty;
		public Color BackGradientEndColor { get; set; } = Color.Empty;
		public GaugeLocation Location { get; private set; } = new GaugeLocation();
		/// <summary>The gauge whose area Location and Size are in; empty means the container.</summary>
		public string Parent { get; set; } = "";
		public GaugeSize Size { get; private set; } = new GaugeSize();
		public string Text { get; set; } = "";
		public ContentAlignment TextAlignment { get; set; } = ContentAlignment.TopLeft;

		internal void Draw(Graphics g, RectangleF parent)
		{
			RectangleF r = Place(parent, Location, Size);
			if (r.Height < 2)
				return;
			if (!BackColor.IsEmpty && BackColor.A > 0)
				using (Brush back = new SolidBrush(BackColor))
					g.FillRectangle(back, r);
			string a = TextAlignment.ToString();
			using (Font font = new Font(FontFamily.GenericSansSerif, r.Height * 0.75f, FontStyle.Bold, GraphicsUnit.Pixel))
			using (Brush fore = new SolidBrush(Color.Black))
			using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip))
			{
				format.LineAlignment = a.StartsWith("Top") ? StringAlignment.Near : a.StartsWith("Bottom") ? StringAlignment.Far : StringAlignment.Center;
				format.Alignment = a.EndsWith("Left") ? StringAlignment.Near : a.EndsWith("Right") ? StringAlignment.Far : StringAlignment.Center;
				g.DrawString(Text, font, fore, r, format);
			}
		}
	}
}
