/*
 * Gives a property grid a drop-down list of brand names taken from folder names and bitmap file
 * names beside the executable. Clicking an entry closes the list, and closing it without a pick
 * keeps the old value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Mimerel.Editors
{
	/// <summary>
	/// Drop-down list of the brands the program has: the brand folders under Vehicles and the
	/// logos/*.bmp names beside the executable. The grid's text box still takes a new brand.
	/// </summary>
	public class VehicleBrandSelectionEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			if (service == null)
				return value;
			ListBox list = new ListBox();
			list.Items.AddRange(Brands().ToArray());
			list.SelectedItem = value;
			list.Click += delegate { service.CloseDropDown(); };
			service.DropDownControl(list);
			// SelectedItem is null when nothing was picked, or when the incoming value is not in
			// the list, so the old value comes back unchanged.
			return list.SelectedItem ?? value;
		}

		internal static List<string> Brands()
		{
			// The set compares ordinal and ignores case, so a brand that is both a folder and a
			// logo appears once, sorted, in the folder's spelling, which is added first.
			SortedSet<string> brands = new SortedSet<string>(StringComparer.OrdinalIgnoreCase);
			string vehicles = Path.Combine(Application.StartupPath, "Vehicles");
			if (Directory.Exists(vehicles))
				foreach (string dir in Directory.GetDirectories(vehicles))
					brands.Add(Path.GetFileName(dir));
			string logos = Path.Combine(Application.StartupPath, "logos");
			if (Directory.Exists(logos))
				foreach (string file in Directory.GetFiles(logos, "*.bmp"))
					brands.Add(Path.GetFileNameWithoutExtension(file));
			return new List<string>(brands);
		}
	}
}
