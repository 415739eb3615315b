// Stand-in for the commercial suite's UltraButton: a WinForms Button whose Appearance gives its
// image (an index into ImageList or an Image), shown before the text.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	public class UltraButton : Button
	{
		Appearance appearance;

		public Appearance Appearance
		{
			get { return appearance; }
			set
			{
				appearance = value;
				if (value != null && value.Image is int)
					ImageIndex = (int)value.Image;
				else if (value != null && value.Image is Image)
					Image = (Image)value.Image;
				if (value != null && value.Image != null)
					TextImageRelation = TextImageRelation.ImageBeforeText;
			}
		}

		// The image list's own TransparentColor already keys the images out.
		public Color ImageTransparentColor { get; set; }
	}
}
