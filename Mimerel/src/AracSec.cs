using System;
using System.IO;
using System.Windows.Forms;

namespace Mimerel
{
	/// <summary>
	/// Select vehicle: the Vehicles folder beside the executable as brands, models and .ecu
	/// files; picking a file loads it into the main form and closes the dialog. A missing
	/// Vehicles folder throws from DirectoryTree.Load, to the UException dialog.
	/// </summary>
	public class AracSec : Form
	{
		private readonly Form1 owner;
		private readonly DirectoryTree tree = new DirectoryTree();

		public AracSec(Form1 owner)
		{
			this.owner = owner;
			Text = Shared.SR.GetString("Scar");
			StartPosition = FormStartPosition.CenterParent;
			tree.Dock = DockStyle.Fill;
			tree.AfterSelect += new TreeViewEventHandler(tree_AfterSelect);
			Controls.Add(tree);
			tree.Load();
		}

		private void tree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			ECUFile file = e.Node as ECUFile;
			if (file == null)
				return;
			owner.LoadConfigurationFromBinaryReader(new BinaryReader(File.OpenRead(file.ECUFilePath)));
			Close();
		}
	}
}
