/*
 * Builds a three-level tree from the Vehicles folder beside the executable: its subfolders become
 * top nodes, their subfolders second-level nodes, and the .ecu files in those become leaves. Node
 * constructors read their own children from disk, so Load fills the whole tree in one pass.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

namespace Mimerel
{
	public class DirectoryTree : System.Windows.Forms.TreeView
	{
		private	System.ComponentModel.Container components = null;

		public DirectoryTree()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.Name = "";
		}
		#endregion

		public bool IsDesignMode()
		{
			// Site is null outside a designer, so this returns false at run time.
			return (Site != null) && Site.DesignMode;
		}

		private void DirectoryTree_Load(object sender, System.EventArgs e)
		{

		}

		public void Load()
		{
			string path = Application.StartupPath + Path.DirectorySeparatorChar + "Vehicles";
			// This throws DirectoryNotFoundException when the Vehicles folder is absent.
			string[] dirs = Directory.GetDirectories(path);
			foreach (string dir in dirs) 
				Nodes.Insert(0,new DirectoryNode(dir));
		}
	}

 public class ECUFile : TreeNode
 {
	 string _path;
	 public ECUFile(string path)
	 {
		 _path = path;
		 Text = System.IO.Path.GetFileName(path);
		 ImageIndex = 1;
		 SelectedImageIndex = 1;
	 }
	 public string ECUFilePath
	 {
		 // Holds the full path, while Text shows only the file name.
		 get{return _path;}
	 }
 }

 public class FileNode : TreeNode
 {
	 string _path;

	 public FileNode(string path)
	 {
		 _path = path;
		 string[] files = Directory.GetFiles(path,"*.ecu");
		 foreach (string file in files) 
		 {
			 Nodes.Insert(0, new ECUFile( file ));
		 }
		 Text = ToString();
	 }

	 public override string ToString() {
		 // For example, "C:\App\Vehicles\Car" gives "Car"; with no separator, LastIndexOf returns
		 // -1 and the whole path is kept.
		 return _path.Substring(_path.LastIndexOf(Path.DirectorySeparatorChar) + 1);
	 }
 }

 public class DirectoryNode : TreeNode {
	 string _path;

	 public DirectoryNode(string path) {
		 _path = path;
		 string[] dirs = Directory.GetDirectories(path);
		 foreach (string dir in dirs) {
			 Nodes.Insert(0,new FileNode(dir));
		 }

		 Text = ToString();
		 ImageIndex = 0;
	 }

	 public override string ToString() {
		 return _path.Substring(_path.LastIndexOf(Path.DirectorySeparatorChar) + 1);
	 }
 }

}
