using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mimerel.AutoCalibration;
using Mimerel.Statics;
using SolleNix;
using Xunit;
using Kernel = MelsaNex.USBComm.MimerelKernel;

namespace Tests
{
	/// <summary>
	/// The Manager's calibration maths, and its idling calibration dialog run for real: a Manager
	/// window connected to the ZCAN4USB stand-in refreshes the kernel's live values from an engine
	/// file, and a window standing for the screen receives what the Manager relays.
	/// </summary>
	public class CalibrationTests : StandInFiles
	{
		public CalibrationTests()
		{
			File.Delete(ecuFile);
		}

		[Fact]
		public void OnePointMapScalesTheMapToTheMeasuredDifference()
		{
			// Version 10 and centre pressure 100: both dead times are 0. Set2 25 makes cell c
			// 25 * c * 2.56 = 64c µs, so cells 5, 10 .. 85 are 0.32, 0.64 .. 5.44 ms.
			Kernel.version = 10;
			Kernel.SetParameters.centerDiffPress = 100;
			byte[] map = Enumerable.Range(1, 17).Select(k => (byte)(5 * k)).ToArray();
			byte set2 = 25, newSet2 = 0;
			byte[] newMap = new byte[17];
			// 3.4 ms picks cell 3 (1.28 ms), which becomes 4.36 - 3.4 = 0.96 ms: every cell * 0.75,
			// so cell k-1 is 240k µs (pressure 0, constant 100: factor 1). Set2 = ceil(4080 / 2.54 /
			// 256) = 7 and cell k-1 = 240k / 7 / 256 * 100 = 13.39k, truncated.
			AutoCalibrationUtils.GenerateExpectedMap(3.4f, 4.36f, ref map, ref set2, 0, 100, ref newMap, ref newSet2);
			Assert.Equal(7, newSet2);
			Assert.Equal(new byte[] { 13, 26, 40, 53, 66, 80, 93, 107, 120, 133, 147, 160, 174, 187, 200, 214, 227 }, newMap);
		}

		[Fact]
		public void KernelTimeClampsTheCellCompensatesPressureAndAddsTheVersionsDeadTime()
		{
			byte[] maps = new byte[17];
			maps[16] = 100;
			byte set2 = 10;
			// 20 ms reads cell 16: 10 * 100 * 2.56 = 2560 µs, * (200 + 50) * 100 / 20000 = 3200.
			Kernel.version = 10;
			Assert.Equal(3200, AutoCalibrationUtils.CalcStateParameter(20000, 100, 50, 100, false, true, true, ref maps, ref set2));
			Assert.Equal(1364, AutoCalibrationUtils.CalcStateParameter(20000, 0, 50, 100, false, true, true, ref maps, ref set2));
			Kernel.version = 14;
			Assert.Equal(4430, AutoCalibrationUtils.CalcStateParameter(20000, 100, 50, 100, false, true, true, ref maps, ref set2));
			Assert.Equal(2560, AutoCalibrationUtils.CalcStateParameter(20000, 100, 50, 100, false, false, false, ref maps, ref set2));
		}

		[Fact]
		public void StatisticsOfKnownReadings()
		{
			Assert.Equal(2f, System.Statistics.Variance(new Queue(new object[] { 2f, 4f }), 3f, true));
			Assert.Equal(1f, System.Statistics.Variance(new Queue(new object[] { 2f, 4f }), 3f, false));
			Assert.Equal(2f, System.Statistics.StandartDeviation(new float[] { 2, 4, 4, 4, 5, 5, 7, 9 }, false));
			System.Statistics.AverageResult ar = System.Statistics.Average(new Queue(new object[] { 3f, 1f, 2f }));
			Assert.Equal(new[] { 2f, 3f, 1f }, new[] { ar.Value, ar.Max, ar.Min });
			Assert.True(float.IsNaN(System.Statistics.Average(new Queue()).Value));
			Assert.True(float.IsNaN(System.Statistics.Variance(new float[] { 5 }, true)));
		}

		[Fact]
		public void BelievableNumberIsReadyOnlyWhileItsFullWindowIsSteady()
		{
			var n = new BelievableNumber(3, 2f);
			n.Add(50);
			n.Add(50);
			Assert.False(n.IsNumberReady);
			n.Add(50);
			Assert.True(n.IsNumberReady);
			Assert.Equal(50f, n.Value);
			// 50, 50, 53: mean 51, corrected deviation sqrt(6 / 2) = 1.73, 3.4 % of the mean.
			n.Add(53);
			Assert.False(n.IsNumberReady);
			Assert.Equal(51.5f, n.NormalizedValue);
			n.Add(53);
			n.Add(53);
			Assert.True(n.IsNumberReady);
			Assert.Equal(53f, n.Value);
			Assert.Equal(3, n.NumbersCount);
		}

		[Fact]
		public void IdlingCalibrationMeasuresBothFuelsAndSavesTheNewMapToTheEcu()
		{
			// ECU defaults: version 14, Set2 4, map compensation 100, centre pressure 100, map 229,
			// vacuum 60. Each old cell is 4 * 229 * 2.56 + 1230 = 3574 µs; 12 and 20 steps of 0.256 ms
			// give 3.072 ms on gasoline and 5.12 ms on LPG, so every cell becomes 2.048 ms:
			// (2048 - 1230) * 20000 / 100 / 260 = 629.2 µs, Set2 = ceil(629.2 / 2.54 / 256) = 1,
			// cell = 629.2 / 1 / 256 * 100 = 245.
			File.WriteAllText(engineFile, "rpm=800\nvacuum=60\ngasoline_ms=3.072\ngasoline_on_lpg_ms=5.12\n");
			using (var run = new Run())
			{
				Assert.Equal(strings.calfinish, run.Texts[0]);
				Assert.True(Ui.Until(() => run.Screen.Saved == 1, 30));
				Assert.True(Ui.Until(() => run.Screen.MapRow0Column1 == 245, 10));
				byte[,] sets = new byte[3, 8], maps = new byte[17, 10];
				Assert.True(Kernel.ReadSetParameters(ref sets));
				Assert.True(Kernel.ReadMapParameters(ref maps));
				Assert.Equal(1, sets[0, 1]);
				for (int i = 0; i < 17; i++)
					Assert.Equal(245, maps[i, 1]);
				Assert.Equal(MelsaNex.USBComm.Fuel_Mode.Lpg, Kernel.FuelMode);
			}
		}

		// An LPG time under the gasoline time; and one 0.512 ms over it, which leaves every new cell
		// at (512 - 1230) * 20000 / 100 / 260 < 0 µs, under the dead time: Set2 0.
		[Theory]
		[InlineData("2.56")]
		[InlineData("3.584")]
		public void IdlingCalibrationStopsWhenTheTimesAreOutOfRange(string lpgMs)
		{
			File.WriteAllText(engineFile, "gasoline_ms=3.072\ngasoline_on_lpg_ms=" + lpgMs + "\n");
			using (var run = new Run())
			{
				Assert.Equal(new[] { strings.collData4LPG, strings.errDiffPress }, run.Texts);
				Assert.Equal(0, run.Screen.Saved);
				Assert.Equal(229, Kernel.MapInfo[3, 1]);
			}
		}

		/// <summary>Stands for the screen: answers nothing, keeps the ParametersSaved value.</summary>
		class ScreenWindow : Form
		{
			public int Saved, MapRow0Column1 = -1;
			protected override void WndProc(ref Message m)
			{
				if (m.Msg == 4369 && m.WParam.ToInt32() == 1)
					MapRow0Column1 = m.LParam.ToInt32();
				if (m.Msg == 4370 && m.WParam.ToInt32() == (int)Manager.Form1.MessageTargets.ParametersSaved)
					Saved = m.LParam.ToInt32() == 1 ? 1 : -1;
				base.WndProc(ref m);
			}
		}

		/// <summary>
		/// A connected Manager window (its screen already found) and the dialog, started and run
		/// until it stops; Texts are its two step lines then.
		/// </summary>
		class Run : IDisposable
		{
			static readonly FieldInfo screenField = typeof(Manager.Form1).GetField("vSGIProcess", BindingFlags.NonPublic | BindingFlags.Static);
			public readonly ScreenWindow Screen = new ScreenWindow();
			readonly Manager.Form1 manager;
			readonly IddlingCalibrationStart dialog = new IddlingCalibrationStart();
			public string[] Texts;

			public Run()
			{
				screenField.SetValue(null, new Manager.Form1.ProcessItem(Screen.Handle.ToInt32(), "MimerelVSGI"));
				Manager.Form1.connectionState = Manager.Form1.connectionstate.noCanDevice;
				var culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
				manager = new Manager.Form1();
				System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
				manager.Show();
				Assert.True(Ui.Until(() => Manager.Form1.connectionState == Manager.Form1.connectionstate.Connected, 20));
				dialog.Show();
				Button start = dialog.Controls.OfType<Button>().Single(b => b.Text == strings.start);
				start.PerformClick();
				Assert.True(Ui.Until(() => start.Enabled, 60));
				Texts = dialog.Controls.OfType<Label>().Where(l => l.Text != strings.per && l.Text != "").Select(l => l.Text).ToArray();
			}

			public void Dispose()
			{
				dialog.Dispose();
				manager.Dispose();
				Screen.Dispose();
				screenField.SetValue(null, null);
				Manager.Form1.connectionState = Manager.Form1.connectionstate.noCanDevice;
			}
		}
	}
}
