/*
 * Builds a real Form1 on English texts with no Vehicles folder and checks the screen's own work:
 * grid layout, cylinder columns, a single running instance, language switching, saving and loading
 * vehicle files, the grid edit buttons and the exception dialog. Controls and private handlers are
 * reached by name through Ui, and Ui.Answering closes any dialog the code opens. The Vehicles
 * folder is removed before and after each test, so every vehicle file a test reads is one it saved
 * itself.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Mimerel;
using SourceGrid2;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Tests
{
	/// <summary>The screen's own jobs through the real Form1 and its dialogs.</summary>
	public class ScreenTests : IDisposable
	{
		readonly string vehicles = Path.Combine(Application.StartupPath, "Vehicles");
		readonly Form1 form;

		public ScreenTests()
		{
			// The save test asserts that the folder is absent after a refused save, so none may be
			// left from an earlier run.
			if (Directory.Exists(vehicles)) Directory.Delete(vehicles, true);
			Registry.CurrentUser.CreateSubKey(@"Software\Mimerel\Lang").SetValue("Cur", "");
			form = new Form1();
			form.Show();
			Ui.Pump();
		}

		public void Dispose()
		{
			form.Dispose();
			// Resets the thread's UI culture so a language chosen during a test does not carry
			// into the next test's form.
			Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
			if (Directory.Exists(vehicles)) Directory.Delete(vehicles, true);
		}

		T F<T>(string name) { return Ui.Get<T>(form, name); }
		Form1.setParameters Parameters { get { return F<Form1.setParameters>("SetParameters"); } }
		Grid Map { get { return F<Grid>("mapGrid"); } }
		Grid Grid2 { get { return F<Grid>("grid2"); } }

		void Tool(string key)
		{
			UltraToolbarsManager manager = F<UltraToolbarsManager>("ultraToolbarsManager1");
			// Calls the toolbar's private click handler as if the tool with this key were clicked.
			Ui.Call(form, "ultraToolbarsManager1_ToolClick", manager, new ToolClickEventArgs(manager.Tools[key]));
		}

		[Fact]
		public void StartShowsTheGridsFourCylindersAndLooksForCan()
		{
			Assert.Equal("Looking for CAN device...", F<Infragistics.Win.UltraWinStatusBar.UltraStatusBar>("ultraStatusBar1").Panels[3].Text);
			// Map and grid1 keep a header row and a header column. The map's 18 x 11 holds 17 rows
			// of 10 cells, labelled 16-17 at the bottom and 90-100 at the right. grid1's 18 rows
			// span 500 rpm each, up to 8500-9000, and grid2's 17 columns mirror one map column.
			Assert.Equal(18, Map.RowsCount);
			Assert.Equal(11, Map.ColumnsCount);
			Assert.Equal("90-100", Map[0, 10].Value);
			Assert.Equal("16-17", Map[17, 0].Value);
			Assert.Equal(2, Grid2.RowsCount);
			Assert.Equal(18, Grid2.ColumnsCount);
			Grid grid1 = F<Grid>("grid1");
			Assert.Equal(19, grid1.RowsCount);
			Assert.Equal("8500-9000", grid1[18, 0].Value);
			Assert.Equal(13, grid1.ColumnsCount);
			// The default is four cylinders, so injector columns 5 and up stay hidden.
			Assert.True(F<Control>("hdrGasTim4").Visible);
			Assert.False(F<Control>("hdrGasTim5").Visible);
			Assert.False(F<Control>("hdrLPGTim5").Visible);
			Assert.Same(Parameters, F<PropertyGrid>("propertyGrid2").SelectedObject);
		}

		[Fact]
		public void EightCylindersShowEightInjectorColumnsAsWideAsTheFirst()
		{
			Parameters.CylinderCount = Form1.setParameters.cylinderCount.Cyl8;
			Ui.Pump();
			for (int i = 5; i <= 8; i++)
				foreach (string column in new[] { "GasTim", "LPGTim" })
				{
					Control header = F<Control>("hdr" + column + i);
					Assert.True(header.Visible);
					Assert.Equal(F<Control>("hdr" + column + 1).Width, header.Width);
					Assert.Equal(F<Control>(column + 1).Width, F<Control>(column + i).Width);
				}
		}

		[Fact]
		public void ASecondStartOpensNoSecondWindow()
		{
			string exe = Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), "MimerelVSGI.exe");
			Process first = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false });
			try
			{
				// The wait gives the first instance time to start; the second must then end on its
				// own within 20 seconds while the first keeps running.
				Thread.Sleep(4000);
				Assert.False(first.HasExited);
				Process second = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false });
				Assert.True(second.WaitForExit(20000));
				Assert.False(first.HasExited);
			}
			finally
			{
				first.Kill();
				first.WaitForExit();
			}
		}

		[Fact]
		public void LanguageSwitchesTextsAndPropertyNamesAndIsKeptForTheNextStart()
		{
			// The Turkish tool changes control texts and property categories and stores tr-TR
			// under the language key, which a newly built Form1 reads. The English tool stores an
			// empty value and brings back the English display names.
			Tool("Türkçe");
			Assert.Equal("Yeni Araç Kaydet", F<Control>("btn_NewVehicle").Text);
			Assert.Equal("Set Parametreleri", System.ComponentModel.TypeDescriptor.GetProperties(Parameters)["Set1"].Category);
			Assert.Equal("tr-TR", Registry.CurrentUser.OpenSubKey(@"Software\Mimerel\Lang").GetValue("Cur"));
			using (Form1 next = new Form1())
				Assert.Equal("Yeni Araç Kaydet", Ui.Get<Control>(next, "btn_NewVehicle").Text);

			Tool("English");
			Assert.Equal("Save New Vehicle", F<Control>("btn_NewVehicle").Text);
			Assert.Equal("Set1 (min. LPG temperature)", System.ComponentModel.TypeDescriptor.GetProperties(Parameters)["Set1"].DisplayName);
			Assert.Equal("", Registry.CurrentUser.OpenSubKey(@"Software\Mimerel\Lang").GetValue("Cur"));

			// A key with no language in it starts in Turkish and keeps that.
			Registry.CurrentUser.OpenSubKey(@"Software\Mimerel\Lang", true).DeleteValue("Cur");
			using (Form1 next = new Form1())
				Assert.Equal("Yeni Araç Kaydet", Ui.Get<Control>(next, "btn_NewVehicle").Text);
			Assert.Equal("tr-TR", Registry.CurrentUser.OpenSubKey(@"Software\Mimerel\Lang").GetValue("Cur"));
		}

		NewVehicle NewVehicleWith(string model, string type)
		{
			// Fills the dialog's VehicleInfo and map with known values; cell [r, c] gets r * 10 +
			// c, so [17, 3] holds 173. The caller disposes the returned dialog, which stays shown.
			NewVehicle dialog = new NewVehicle();
			dialog.Show();
			VehicleInfo info = Ui.Get<VehicleInfo>(dialog, "vInfo");
			info.Brand = "TESTCAR";
			info.Model = model;
			info.Type = type;
			info.Set1 = 40;
			info.Set4 = Form1.setParameters.RepSensorType.Model4250_DPF_Siegmann;
			info.Lev = Form1.setParameters.LPGLevelSensorType.Huery_200_ltr;
			info.MapCompensationConst = 120;
			info.CylinderCount = Form1.setParameters.cylinderCount.Cyl6;
			info.SEQUENTALINJECTON = Form1.setParameters.InjectionSystem.Sequential;
			Grid map = Ui.Get<Grid>(dialog, "mapGrid");
			for (int r = 1; r < 18; r++)
				for (int c = 1; c < 11; c++)
					map[r, c].Value = r * 10 + c;
			return dialog;
		}

		[Fact]
		public void NewVehicleIsSavedAndSelectVehicleLoadsItBack()
		{
			using (NewVehicle dialog = NewVehicleWith("M1", "T1"))
				Assert.Contains("vehicle was saved", string.Join("\n", Ui.Answering(DialogResult.OK, () => Ui.Call(dialog, "btn_Kaydet_Click", null, EventArgs.Empty))));
			Assert.True(File.Exists(Path.Combine(vehicles, "TESTCAR", "M1", "T1.ecu")));

			using (AracSec select = new AracSec(form))
			{
				select.Show();
				TreeView tree = Ui.Get<TreeView>(select, "tree");
				// The tree mirrors the folders, brand then model then file, so the first leaf is
				// the one saved vehicle.
				TreeNode file = tree.Nodes[0].Nodes[0].Nodes[0];
				Assert.IsType<ECUFile>(file);
				// Selecting the node loads the file and opens a dialog, which Answering closes
				// with OK.
				Ui.Answering(DialogResult.OK, () => tree.SelectedNode = file);
			}
			VehicleInfo loaded = Assert.IsType<VehicleInfo>(F<PropertyGrid>("propertyGrid2").SelectedObject);
			Assert.Equal("M1", loaded.Model);
			// Set1 lands in SetInfo[0, 0] and the map compensation constant in SetInfo[0, 4]; map
			// cells come back as strings, hence "173".
			Assert.Equal(40, Form1.SetInfo[0, 0]);
			Assert.Equal(Form1.setParameters.RepSensorType.Model4250_DPF_Siegmann, loaded.Set4);
			Assert.Equal(Form1.setParameters.LPGLevelSensorType.Huery_200_ltr, loaded.Lev);
			Assert.Equal(120, Form1.SetInfo[0, 4]);
			Assert.Equal(Form1.setParameters.cylinderCount.Cyl6, Parameters.CylinderCount);
			Assert.Equal("173", Map[17, 3].Value);
			// Grid2's row 1 mirrors the map grid's column 2, so grid2 cell c equals Map[c, 2] for
			// each of the 17 columns.
			for (int c = 1; c < 18; c++)
				Assert.Equal(Map[c, 2].Value, Grid2[1, c].Value);
		}

		/// <summary>
		/// One object is both service provider and editor service and returns itself for every
		/// type. DropDownControl picks FIAT in the list the editor shows, so FIAT comes back only
		/// while a FIAT folder makes it an item; otherwise the value passed in, OPEL, is returned.
		/// </summary>
		class EditorService : System.Windows.Forms.Design.IWindowsFormsEditorService, IServiceProvider
		{
			public object GetService(Type type) { return this; }
			public void CloseDropDown() { }
			public void DropDownControl(Control control) { ((ListBox)control).SelectedItem = "FIAT"; }
			public DialogResult ShowDialog(Form dialog) { return DialogResult.None; }
		}

		[Fact]
		public void BrandEditorOffersTheVehicleFoldersAndLogos()
		{
			Directory.CreateDirectory(Path.Combine(vehicles, "FIAT"));
			Mimerel.Editors.VehicleBrandSelectionEditor editor = new Mimerel.Editors.VehicleBrandSelectionEditor();
			Assert.Equal("FIAT", editor.EditValue(null, new EditorService(), "OPEL"));
			Directory.Delete(Path.Combine(vehicles, "FIAT"));
			Assert.Equal("OPEL", editor.EditValue(null, new EditorService(), "OPEL"));
		}

		[Fact]
		public void SaveNeedsModelAndTypeAndAsksBeforeReplacing()
		{
			// An empty model stops the save with a message before any folder is made.
			using (NewVehicle dialog = NewVehicleWith("", "T1"))
				Assert.Contains("Model and Type", string.Join("\n", Ui.Answering(DialogResult.OK, () => Ui.Call(dialog, "btn_Kaydet_Click", null, EventArgs.Empty))));
			Assert.False(Directory.Exists(vehicles));

			string path = Path.Combine(vehicles, "TESTCAR", "M1", "T1.ecu");
			using (NewVehicle dialog = NewVehicleWith("M1", "T1"))
			{
				Ui.Answering(DialogResult.OK, () => Ui.Call(dialog, "btn_Kaydet_Click", null, EventArgs.Empty));
				byte[] saved = File.ReadAllBytes(path);
				Ui.Get<Grid>(dialog, "mapGrid")[1, 1].Value = 99;
				// Answering No keeps the file byte for byte; answering Yes writes the changed
				// cell.
				Assert.Contains("Replace it?", string.Join("\n", Ui.Answering(DialogResult.No, () => Ui.Call(dialog, "btn_Kaydet_Click", null, EventArgs.Empty))));
				Assert.Equal(saved, File.ReadAllBytes(path));
				Ui.Answering(DialogResult.Yes, () => Ui.Call(dialog, "btn_Kaydet_Click", null, EventArgs.Empty));
				Assert.NotEqual(saved, File.ReadAllBytes(path));

				// A cell that holds no number stops the save and leaves the file as it was.
				saved = File.ReadAllBytes(path);
				Ui.Get<Grid>(dialog, "mapGrid")[2, 2].Value = "1O";
				// The FormatException from parsing "1O" passes out of Ui.Call, which rethrows the
				// inner exception, and the file stays as it was.
				Ui.Answering(DialogResult.Yes, () => Assert.Throws<FormatException>(() => Ui.Call(dialog, "btn_Kaydet_Click", null, EventArgs.Empty)));
				Assert.Equal(saved, File.ReadAllBytes(path));
			}
		}

		[Fact]
		public void VersionOneFileReadsTheRegulatorPressureAndUnknownSensorCodesFallBack()
		{
			MemoryStream file = new MemoryStream();
			BinaryWriter w = new BinaryWriter(file);
			// Lays out a version 1 file: the version, seven strings, an int, six strings, a uint,
			// then 170 ints for the map row by row, so value 169 lands in the last cell, Map[17,
			// 10].
			w.Write(1);
			foreach (string s in new[] { "B", "M", "T", "2008", "1600", "100", "3" }) w.Write(s);
			w.Write(0);
			foreach (string s in new[] { "30", "4", "1", "7", "9", "100" }) w.Write(s);
			w.Write(0u);
			for (int i = 0; i < 170; i++) w.Write(i);
			file.Position = 0;
			// Preset so that the test can check the level sensor ends up as the value already held
			// in SetInfo[0, 5].
			Form1.SetInfo[0, 5] = (byte)Form1.setParameters.LPGLevelSensorType.Huery_100_ltr;

			Ui.Call(form, "LoadConfigurationFromBinaryReader", new BinaryReader(file));

			VehicleInfo loaded = Assert.IsType<VehicleInfo>(F<PropertyGrid>("propertyGrid2").SelectedObject);
			Assert.Equal(3u, loaded.RegulatorPress);
			Assert.Equal(Form1.setParameters.RepSensorType.Model4250_Standart, loaded.Set4);
			Assert.Equal(Form1.setParameters.LPGLevelSensorType.Huery_100_ltr, loaded.Lev);
			Assert.Equal("169", Map[17, 10].Value);
		}

		void Select(Grid grid, params int[] rowColumn)
		{
			// Each pair of arguments is a row and a column. Position has no public constructor, so
			// it is built by reflection and then toggled into the selection.
			for (int i = 0; i < rowColumn.Length; i += 2)
				Ui.Call(grid.Selection, "Toggle", Activator.CreateInstance(typeof(Position), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new object[] { rowColumn[i], rowColumn[i + 1] }, null));
		}

		void Press(string edit, string key, int amount)
		{
			UltraMaskedEdit box = F<UltraMaskedEdit>(edit);
			box.Text = amount.ToString();
			Ui.Call(form, edit + "_EditorButtonClick", box, new EditorButtonEventArgs(new EditorButton(key)));
		}

		[Fact]
		public void EditButtonsChangeOnlyTheSelectedCellsWithinAByte()
		{
			Map[1, 1].Value = "250"; Map[2, 3].Value = "37"; Map[3, 3].Value = "8";
			Select(Map, 1, 1, 2, 3, 3, 3);
			// Only selected cells change; the unselected Map[1, 2] keeps its int 0. Results stay
			// in 0-255, and percent steps drop the fraction: DecPer 10 turns 255 into 255 − 25 =
			// 230 and 47 into 43, IncPer 50 takes 43 to 64 and 230 to 255, and DecLin 30 takes 25
			// to 0.
			Press("ultraMaskedEdit1", "IncLin", 10);
			Assert.Equal(new object[] { "255", "47", "18" }, new[] { Map[1, 1].Value, Map[2, 3].Value, Map[3, 3].Value });
			Press("ultraMaskedEdit1", "DecPer", 10);
			Assert.Equal(new object[] { "230", "43", "17" }, new[] { Map[1, 1].Value, Map[2, 3].Value, Map[3, 3].Value });
			Press("ultraMaskedEdit1", "IncPer", 50);
			Assert.Equal(new object[] { "255", "64", "25" }, new[] { Map[1, 1].Value, Map[2, 3].Value, Map[3, 3].Value });
			Press("ultraMaskedEdit1", "DecLin", 30);
			Assert.Equal(new object[] { "225", "34", "0" }, new[] { Map[1, 1].Value, Map[2, 3].Value, Map[3, 3].Value });
			Assert.Equal(0, Map[1, 2].Value);

			Grid2[1, 4].Value = "100";
			Select(Grid2, 1, 4);
			Press("ultraMaskedEdit2", "IncPer", 20);
			Assert.Equal("120", Grid2[1, 4].Value);
			// A grid2 edit reaches the map too: grid2 column 4 is Map[4, 2].
			Assert.Equal("120", Map[4, 2].Value);
		}

		[Fact]
		public void ResetEcuMapSetsGrid2RowOneTo255()
		{
			Tool("ResetECUMap");
			for (int c = 1; c < 18; c++)
			{
				Assert.Equal(255, Grid2[1, c].Value);
				Assert.Equal(255, Map[c, 2].Value);
			}
		}

		[Fact]
		public void SelectVehicleWithoutVehiclesFolderEndsInTheExceptionDialog()
		{
			// With the Vehicles folder gone, building AracSec throws. Ui.Call, given a Type, calls
			// the form's static thread exception handler, which shows a dialog whose type name
			// contains UException.
			Exception error = Assert.Throws<DirectoryNotFoundException>(() => new AracSec(form));
			Assert.Contains("UException", string.Join("\n", Ui.Answering(DialogResult.OK,
				() => Ui.Call(typeof(Form1), "Application_ThreadException", null, new ThreadExceptionEventArgs(error)))));
		}
	}
}
