// Stand-in for the commercial WinForms gauge library the screen's designer code uses: the enums the
// designer sets (only the values it names, plus the default each property starts with).
namespace Dundas.Gauges.WinControl
{
	/// <summary>Gradient of a filled area; the designer only asks for none.</summary>
	public enum GradientType { None }

	/// <summary>Outline of a back frame.</summary>
	public enum BackFrameShape { Rectangular, Square, Circle, Circular }

	/// <summary>How a back frame is drawn: not at all, flat with a border, or with a shaded edge ring.</summary>
	public enum BackFrameStyle { Edged, Simple, None }

	/// <summary>Direction of a linear gauge's scale.</summary>
	public enum GaugeOrientation { Horizontal }

	/// <summary>A linear pointer is a marker at the value or a thermometer bar up to it.</summary>
	public enum LinearPointerType { Marker, Thermometer }

	/// <summary>Shape of a scale's tick marks.</summary>
	public enum MarkerStyle { Rectangle, Circle, Triangle }

	/// <summary>Shape of a circular pointer's needle.</summary>
	public enum NeedleStyle { Style1, Tapered, Style4 }

	/// <summary>Where a pointer lies against its scale.</summary>
	public enum Placement { Cross, Outside }

	/// <summary>When a numeric indicator shows a minus sign.</summary>
	public enum ShowSign { NegativeOnly, None }
}
