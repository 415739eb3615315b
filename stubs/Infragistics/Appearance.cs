// Stand-in for the commercial WinForms control suite's base namespace: the Appearance object the
// designer hands to controls and the shared enums it sets. Controls read these values when they
// apply or paint them.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public enum DefaultableBoolean { Default, True, False }

	public enum HAlign { Default, Center }

	public enum EmbeddableElementDisplayStyle { Default, Flat, Office2000, OfficeXP }

	public enum UIElementButtonStyle { Default, Button }

	public class FontData
	{
		public DefaultableBoolean Bold { get; set; }
	}

	public class Appearance
	{
		readonly FontData fontData = new FontData();

		public Color BackColor { get; set; }
		// Gradient end colour; the stand-ins paint solid colours only.
		public Color BackColor2 { get; set; }
		public Color ForeColor { get; set; }
		// An index into the owner's image list, or an Image.
		public object Image { get; set; }
		public HAlign TextHAlign { get; set; }
		public FontData FontData { get { return fontData; } }

		// A colour the appearance really sets: Empty and Transparent leave the owner's own.
		internal static bool IsSet(Color c)
		{
			return !c.IsEmpty && c != Color.Transparent;
		}

		internal static Font FontFor(Appearance a, Font font)
		{
			if (a != null && a.FontData.Bold == DefaultableBoolean.True && !font.Bold)
				return new Font(font, font.Style | FontStyle.Bold);
			return font;
		}

		// The image the appearance names, from the owner's image list when it is an index.
		internal static Image ImageFor(Appearance a, ImageList list)
		{
			if (a == null || a.Image == null)
				return null;
			if (a.Image is Image)
				return (Image)a.Image;
			int i = (int)a.Image;
			return list != null && i >= 0 && i < list.Images.Count ? list.Images[i] : null;
		}
	}
}
