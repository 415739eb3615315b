/*
 * Drives Form1 through its private WndProc with messages 4368, 4369 and 4370 and checks the
 * fields, grids, gauges and texts each one changes. Post hands a built Message to the handler by
 * reflection, and Send wraps Post for 4370, which carries a target number and a value.
 * ManagerWindow receives what the screen sends once target 27 points the screen at it. The last
 * test runs Manager.exe under mono and closes the screen window it opens.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;
using Microsoft.Win32;
using Mimerel;
using SourceGrid2;
using Xunit;

namespace Tests
{
	/// <summary>The screen's half of the window-message protocol, and both programs run together.</summary>
	public class LinkTests : IDisposable
	{
		readonly Form1 form;

		public LinkTests()
		{
			// With no language value the form starts in Turkish, and these tests compare English
			// texts, so the value must exist before Form1 is built.
			Registry.CurrentUser.CreateSubKey(@"Software\Mimerel\Lang").SetValue("Cur", "");
			form = new Form1();
			form.Show();
			Ui.Pump();
		}

		public void Dispose()
		{
			if (!form.IsDisposed) Send(27, -1);
			form.Dispose();
		}

		T F<T>(string name) { return Ui.Get<T>(form, name); }
		double Gauge(string name) { return F<GaugeContainer>(name).Values["Default"].Value; }

		int Post(int msg, int wParam, int lParam)
		{
			// Message is a struct taken by ref; Invoke copies the handler's changed copy back into
			// args, so Result is read from args[0], not from m.
			Message m = Message.Create(form.Handle, msg, (IntPtr)wParam, (IntPtr)lParam);
			object[] args = { m };
			Ui.Call(form, "WndProc", args);
			return ((Message)args[0]).Result.ToInt32();
		}

		/// <summary>
		/// wParam carries the target number and lParam the value; a return of 4370 is the screen's
		/// answer.
		/// </summary>
		int Send(int target, int value) { return Post(4370, target, value); }

		[Fact]
		public void CellsFromTheManagerReachSetInfoAndBothMapGrids()
		{
			// Set cells are numbered row * 8 + column, so 11 is SetInfo[1, 3], the cylinder count;
			// six cylinders show injector column 6 but not column 7.
			Assert.Equal(4370, Post(4368, 11, (int)Form1.setParameters.cylinderCount.Cyl6));
			Assert.Equal(Form1.setParameters.cylinderCount.Cyl6, F<Form1.setParameters>("SetParameters").CylinderCount);
			Assert.True(F<Control>("hdrGasTim6").Visible);
			Assert.False(F<Control>("hdrGasTim7").Visible);

			// Map cells are numbered row * 10 + column and sit one row and one column in from the
			// headers. 21 is row 2, column 1, so it lands in mapGrid[3, 2], and grid2 mirrors the
			// map's first data column, so it shows 77 too. Cell 22 is column 2, which grid2 does
			// not hold.
			Assert.Equal(4370, Post(4369, 21, 77));
			Assert.Equal("77", F<Grid>("mapGrid")[3, 2].Value);
			Assert.Equal("77", F<Grid>("grid2")[1, 3].Value);
			Post(4369, 22, 66);
			Assert.Equal("66", F<Grid>("mapGrid")[3, 3].Value);
			Assert.NotEqual("66", F<Grid>("grid2")[1, 3].Value);
		}

		[Fact]
		public void LiveValuesReachGaugesGrid1AndTheUsedMapCell()
		{
			// A raw injector time counts 0.256 ms, so target 6 at 10 gives 2.56 ms and target 14
			// at 12 gives 3.072 ms; 900 rpm with manifold 35 selects grid1[2, 4].
			Send(0, 35);
			Send(3, 900);
			Send(5, 70);
			Send(6, 10);
			Send(14, 12);
			Assert.Equal(35, Gauge("gaugeManifold"));
			Assert.Equal(900, Gauge("gaugeRPM"));
			Assert.Equal(70, Gauge("gaugeLPGLevel"));
			Assert.Equal(2.56, Gauge("GasTim1"), 3);
			Assert.Equal(2.56, Gauge("GasTimFirst"), 3);
			Assert.Equal(3.072, Gauge("LPGTimFirst"), 3);
			Assert.Equal(2.56f, (float)F<Grid>("grid1")[2, 4].Value, 3);

			// Full tables of both fuels, (4p + 3) * 0.256 ms at pressure bucket p: the last two
			// points, 11.008 and 12.032 ms, bracket step 12 of the chart's map, which gets its own
			// value, not the 108 of step 11 carried on to the end.
			foreach (int fuel in new[] { 0, 22 })
			{
				Send(26, fuel);
				Send(3, fuel == 0 ? 2600 : 3100);
				for (int p = 0; p < 12; p++) { Send(0, p * 10); Send(6, 4 * p + 3); }
			}
			byte[] map = F<Mimerel.AutoCalibration.AutoCalibrationControl>("autoCalibrationControl1").AutoCalibrationMap;
			// map[16] equals map[12], so the value found at step 12 is carried on past the last
			// point.
			Assert.Equal(new byte[] { 108, 107, 107 }, new[] { map[11], map[12], map[16] });
			// Over 17 ms the colour stays at full blue.
			Send(3, 5600);
			// Raw 70 is 17.92 ms. Rows span 500 rpm each (row 18 is 8500-9000), so 5600 rpm falls
			// in grid1 row 12, and column 12 comes from the manifold 110 the loop sent last.
			Send(6, 70);
			Assert.Equal(Color.FromArgb(0, 0, 255), F<Grid>("grid1")[12, 12].Color);

			// Target 24 picks the yellow grid2 column as its value plus one: 3 marks column 4,
			// then 5 moves the mark to column 6.
			Send(30, 14);
			Send(24, 3);
			Send(25, 4);
			Assert.Equal(Color.Yellow, F<Grid>("grid2")[1, 4].Color);
			Send(24, 5);
			Assert.Equal(Color.White, F<Grid>("grid2")[1, 4].Color);
			Assert.Equal(Color.Yellow, F<Grid>("grid2")[1, 6].Color);
		}

		[Fact]
		public void StateFuelDateAndFlagsFollowTheManager()
		{
			Send(30, 14);
			Assert.Equal(4370, Send(22, 2));
			Assert.Equal("Working", F<Infragistics.Win.UltraWinStatusBar.UltraStatusBar>("ultraStatusBar1").Panels[3].Text);
			Assert.EndsWith("ECU ver=14", form.Text);
			Send(26, 22);
			Assert.Equal("Running on LPG", F<Control>("lblFuelMode").Text);
			// Targets 31, 32 and 33 give year, month and day; month 5 is sent before day 31
			// because June has no 31st.
			Send(31, 2008); Send(32, 6); Send(33, 15);
			Assert.Contains("2008", F<Form1.setParameters>("SetParameters").ProductionDate);
			Send(32, 5); Send(33, 31);
			Assert.StartsWith("31 ", F<Form1.setParameters>("SetParameters").ProductionDate);
			// Target 35 is a flag word: bit 6 gives sequential injection, and bit 7 gives full
			// period shift.
			Send(35, 1 << 6);
			Assert.Equal(Form1.setParameters.InjectionSystem.Sequential, F<Form1.setParameters>("SetParameters").SEQUENTALINJECTON);
			Send(22, 0);
			Assert.Equal("Looking for CAN device...", F<Infragistics.Win.UltraWinStatusBar.UltraStatusBar>("ultraStatusBar1").Panels[3].Text);
		}

		[Fact]
		public void TheEndOfASaveHidesTheLoadingSignAndAFailureIsTold()
		{
			F<Control>("img_Loading").Visible = true;
			// Target 28 ends a save: 1 hides the loading sign, and 0 opens a failure dialog that
			// Answering closes.
			Send(28, 1);
			Assert.False(F<Control>("img_Loading").Visible);
			Assert.Contains("failed", string.Join("\n", Ui.Answering(DialogResult.OK, () => Send(28, 0))));
		}

		[Fact]
		public void NewVehicleLoadsTheLiveSetsAndMapWhileConnected()
		{
			Send(22, 2);
			// In state 2 the dialog copies the live values. Set cell 0 is Set1, and map cell 45
			// (row 4, column 5) is mapGrid[5, 6].
			Post(4368, 0, 33);
			Post(4369, 45, 88);
			using (NewVehicle dialog = new NewVehicle())
			{
				dialog.Show();
				Ui.Call(dialog, "btnLoadFromECU_Click", null, EventArgs.Empty);
				Assert.Equal(33, Ui.Get<VehicleInfo>(dialog, "vInfo").Set1);
				Assert.Equal("88", Ui.Get<Grid>(dialog, "mapGrid")[5, 6].Value);
			}
		}

		/// <summary>Stands for the Manager: records what the screen sends.</summary>
		class ManagerWindow : Form
		{
			public readonly List<int[]> Received = new List<int[]>();
			protected override void WndProc(ref Message m)
			{
				if (m.Msg >= 4368 && m.Msg <= 4370)
					Received.Add(new[] { m.Msg, m.WParam.ToInt32(), m.LParam.ToInt32() });
				base.WndProc(ref m);
			}
		}

		[Fact]
		public void SaveSendsEveryCellAndFlagsAskTheManager()
		{
			using (ManagerWindow manager = new ManagerWindow())
			{
				manager.Show();
				Send(27, manager.Handle.ToInt32());
				Form1.SetInfo[2, 7] = 9;
				F<Grid>("mapGrid")[17, 10].Value = "201";
				Ui.Call(form, "SaveRequests");
				// A save sends the 24 set cells with 4368, then the 170 map cells with 4369. Entry
				// 23 is SetInfo[2, 7], index 2 * 8 + 7, and entry 193 is mapGrid[17, 10], index 16
				// * 10 + 9.
				Assert.True(Ui.Until(() => manager.Received.Count == 24 + 170, 20));
				Assert.Equal(new[] { 4368, 23, 9 }, manager.Received[23]);
				Assert.Equal(new[] { 4369, 169, 201 }, manager.Received[193]);

				PropertyGrid grid = F<PropertyGrid>("propertyGrid2");
				GridItem root = grid.SelectedGridItem;
				while (root.Parent != null) root = root.Parent;
				root.GridItems["ECU State"].GridItems["Full period shift"].Select();
				F<Form1.setParameters>("SetParameters").FULLPERIODSHIFT = true;
				// Changing a flag adds a single 4370 message: target 9, with 1 for true.
				Assert.True(Ui.Until(() => manager.Received.Count == 195, 10));
				Assert.Equal(new[] { 4370, 9, 1 }, manager.Received[194]);

				// The ECU's answer shows on the row being edited without a click.
				Send(35, 1 << 7);
				Ui.Pump();
				Assert.Equal("Full period shift", grid.SelectedGridItem.Label);
				Func<Control, TextBox> shown = null;
				// Searches the control tree depth first for a TextBox; shown is declared before it
				// is assigned so that the lambda can call itself.
				shown = c => c as TextBox ?? c.Controls.Cast<Control>().Select(shown).FirstOrDefault(t => t != null);
				Assert.Equal("True", shown(grid).Text);

				// A map cell that holds no number ends the save as a failed one.
				F<Control>("img_Loading").Visible = true;
				F<Grid>("mapGrid")[9, 1].Value = "1O";
				Assert.Contains("failed", string.Join("\n", Ui.Answering(DialogResult.OK, () => Ui.Call(form, "SaveRequests"))));
				Assert.False(F<Control>("img_Loading").Visible);
			}
		}

		[DllImport("user32")]
		static extern IntPtr FindWindow(string className, string windowName);
		[DllImport("user32", EntryPoint = "SendMessageA")]
		static extern int SendMessage(int hwnd, int msg, int wParam, int lParam);

		[Fact]
		public void TheManagerStartsTheScreenConnectsItAndEndsWithIt()
		{
			form.Dispose();
			string dir = Path.GetDirectoryName(typeof(Form1).Assembly.Location);
			string ecu = Path.GetTempFileName(), engine = Path.GetTempFileName();
			// GetTempFileName creates the file; deleting it leaves the ECU path naming no file.
			File.Delete(ecu);
			File.WriteAllText(engine, "rpm=850\nvacuum=35\ngasoline_ms=3.0\n");
			// On a Turkish machine whose language key holds no language yet.
			using (RegistryKey lang = Registry.CurrentUser.OpenSubKey(@"Software\Mimerel\Lang", true))
				lang.DeleteValue("Cur");
			ProcessStartInfo start = new ProcessStartInfo("mono", "Manager.exe") { WorkingDirectory = dir, UseShellExecute = false };
			start.EnvironmentVariables["ZCAN4USB_ECU"] = ecu;
			start.EnvironmentVariables["ZCAN4USB_ENGINE"] = engine;
			start.EnvironmentVariables["LANG"] = "tr_TR.UTF-8";
			Process manager = Process.Start(start);
			try
			{
				int screen = 0;
				Assert.True(Ui.Until(() => (screen = FindWindow(null, "Mimerel V-SGI ECU ver=14").ToInt32()) != 0, 60));
				// 0x10 is the Windows close message. The screen answers it with 4370, and the
				// Manager must then exit within 30 seconds.
				Assert.Equal(4370, SendMessage(screen, 0x10, 0, 0));
				Assert.True(manager.WaitForExit(30000));
			}
			finally
			{
				if (!manager.HasExited) manager.Kill();
				File.Delete(ecu);
				File.Delete(engine);
			}
		}
	}
}
