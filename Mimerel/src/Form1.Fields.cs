/*
 * Holds the main form's controls and shared state, and turns window messages from the Manager
 * process into grid cells, gauge readings and status. WndProc decodes three message numbers.
 * Set-parameter bytes go into the static 3×8 setInfo table, and map cells go into mapGrid, with
 * map column 2 also mirrored into grid2. Tagged values go to OnManagerValue, which scales
 * injection times, feeds the gauges and keeps the connection state, fuel mode, the Manager's
 * handle and the ECU date. The nested setParameters shows table bytes and ecuState4 bits in the
 * property grid. In its shared form, flag edits go back to the Manager as 4370 messages instead of
 * changing local state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Mimerel
{
	/// <summary>
	/// Form1's designer fields, construction and statics, the set parameters it edits and the
	/// receiving half of the window-message protocol with the Manager.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel Form1_Fill_Panel;
		private Dundas.Gauges.WinControl.GaugeContainer GasTim1;
		private Dundas.Gauges.WinControl.GaugeContainer GasTim2;
		private Dundas.Gauges.WinControl.GaugeContainer GasTim3;
		private Dundas.Gauges.WinControl.GaugeContainer GasTim4;
		private Dundas.Gauges.WinControl.GaugeContainer GasTim5;
		private Dundas.Gauges.WinControl.GaugeContainer GasTim6;
		private Dundas.Gauges.WinControl.GaugeContainer GasTim7;
		private Dundas.Gauges.WinControl.GaugeContainer GasTim8;
		private Dundas.Gauges.WinControl.GaugeContainer GasTimFirst;
		private Dundas.Gauges.WinControl.GaugeContainer LPGTim1;
		private Dundas.Gauges.WinControl.GaugeContainer LPGTim2;
		private Dundas.Gauges.WinControl.GaugeContainer LPGTim3;
		private Dundas.Gauges.WinControl.GaugeContainer LPGTim4;
		private Dundas.Gauges.WinControl.GaugeContainer LPGTim5;
		private Dundas.Gauges.WinControl.GaugeContainer LPGTim6;
		private Dundas.Gauges.WinControl.GaugeContainer LPGTim7;
		private Dundas.Gauges.WinControl.GaugeContainer LPGTim8;
		private Dundas.Gauges.WinControl.GaugeContainer LPGTimFirst;
		private Infragistics.Win.Misc.UltraButton SaveAutoC;
		private Dundas.Gauges.WinControl.GaugeContainer Temperature;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Top;
		private Mimerel.AutoCalibration.AutoCalibrationControl autoCalibrationControl1;
		private Infragistics.Win.Misc.UltraButton btnRunAll;
		private Infragistics.Win.Misc.UltraButton btnStop1;
		private Infragistics.Win.Misc.UltraButton btnStop2;
		private Infragistics.Win.Misc.UltraButton btnStop3;
		private Infragistics.Win.Misc.UltraButton btnStop4;
		private Infragistics.Win.Misc.UltraButton btnStop5;
		private Infragistics.Win.Misc.UltraButton btnStop6;
		private Infragistics.Win.Misc.UltraButton btnStop7;
		private Infragistics.Win.Misc.UltraButton btnStop8;
		private Infragistics.Win.Misc.UltraButton btn_NewVehicle;
		private Infragistics.Win.Misc.UltraButton btn_SaveToECU;
		private Infragistics.Win.Misc.UltraButton btn_SelectVehicle;
		private System.Windows.Forms.OpenFileDialog cap_openFileDialog;
		private System.Windows.Forms.SaveFileDialog cap_saveFileDialog;
		private Dundas.Gauges.WinControl.GaugeContainer gaugeDiffPress;
		private Dundas.Gauges.WinControl.GaugeContainer gaugeLPGLevel;
		private Dundas.Gauges.WinControl.GaugeContainer gaugeManifold;
		private Dundas.Gauges.WinControl.GaugeContainer gaugeRPM;
		private Dundas.Gauges.WinControl.GaugeContainer gaugeRegulator;
		private SourceGrid2.Grid grid1;
		private SourceGrid2.Grid grid2;
		private System.Windows.Forms.GroupBox groupBox1;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl hdrGasTim1;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl hdrGasTim2;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl hdrGasTim3;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl hdrGasTim4;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl hdrGasTim5;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl hdrGasTim6;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl hdrGasTim7;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl hdrGasTim8;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl hdrLPGTim1;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl hdrLPGTim2;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl hdrLPGTim3;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl hdrLPGTim4;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl hdrLPGTim5;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl hdrLPGTim6;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl hdrLPGTim7;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl hdrLPGTim8;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.PictureBox imgLogo;
		private System.Windows.Forms.PictureBox img_Loading;
		private System.Windows.Forms.GroupBox lblDifferantialPressure;
		private System.Windows.Forms.Label lblFuelMode;
		private System.Windows.Forms.GroupBox lblGasolineFirst;
		private System.Windows.Forms.GroupBox lblGasolineInjectors;
		private System.Windows.Forms.GroupBox lblLPGFirst;
		private System.Windows.Forms.GroupBox lblLPGInjectors;
		private System.Windows.Forms.GroupBox lblLPGLevel;
		private System.Windows.Forms.GroupBox lblManifoldPressure;
		private System.Windows.Forms.GroupBox lblMapParameters;
		private System.Windows.Forms.GroupBox lblRPM;
		private System.Windows.Forms.GroupBox lblRegulatorPressure;
		private System.Windows.Forms.GroupBox lblTemperature;
		internal SourceGrid2.Grid mapGrid;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PropertyGrid propertyGrid2;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label txt_Loading;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit ultraMaskedEdit1;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit ultraMaskedEdit2;
		private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar1;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl2;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl20;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl3;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl21;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl23;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl24;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl25;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl26;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl27;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl28;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl29;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl30;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl31;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl32;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl33;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl34;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl35;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl36;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl37;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl38;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl39;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl40;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl41;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl42;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl43;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage20;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage21;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage22;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage23;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage24;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage25;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage26;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage27;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage28;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage29;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage3;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage30;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage31;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage32;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage33;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage34;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage35;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage36;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;

		/// <summary>
		/// Target 22 casts the Manager's number straight to this enum, so 0, 1 and 2 take the names
		/// in declared order and any other number becomes an unnamed value.
		/// </summary>
		internal enum connectionstate { noCanDevice, ECUNotFound, Connected };
		/// <summary>The codes the ECU and MelsaNex.USBComm.Fuel_Mode use.</summary>
		internal enum Fuel_Mode { Gasoline = 0, ChangingToLpg = 11, Lpg = 22, Lpg2 = 23, LpgEmpty = 44 };

		/// <summary>
		/// Set at the start of the constructor; setParameters.CylinderCount reaches the form
		/// through it and skips the call while it is still null.
		/// </summary>
		internal static Form1 mainForm;
		/// <summary>
		/// Three rows of eight bytes, the 24 cells a 4368 message addresses as row*8+column; for
		/// example wParam 19 writes row 2, column 3, the position centerDiffPress reads.
		/// </summary>
		private static byte[,] setInfo = new byte[3, 8];
		private static byte ecustate4;
		/// <summary>
		/// Built from prodYear, prodMonth and prodDay only when target 33 arrives and the three
		/// form a valid date; otherwise it keeps its earlier value, at first default(DateTime).
		/// </summary>
		private static DateTime ProdDate;
		private static int prodYear, prodMonth, prodDay;
		private static int ecuVersion;
		/// <summary>-1 until the Manager sends its window handle (ServerAddress).</summary>
		private static int serverHandle = -1;
		/// <summary>Running sums [rpm/500+1, pressure/10+1, sum|count] for every RPM and pressure byte the Manager sends.</summary>
		private static float[,,] AutoMapGasoline = new float[19, 27, 2];
		private static string provider, conStr;
		private Fuel_Mode fuel_mode = Fuel_Mode.Gasoline;
		private connectionstate connectionState = connectionstate.noCanDevice;
		private Point gridPoint;
		private bool bypassKeyPressed;
		/// <summary>
		/// Built by a field initializer, so it exists before the constructor body runs and before
		/// mainForm is set; true makes it work on the form-wide set table and send flag changes to
		/// the Manager.
		/// </summary>
		private setParameters setParams = new setParameters(true);

		/// <summary>
		/// The one instance the property grid is bound to; WndProc and target 33 re-assign
		/// propertyGrid2.SelectedObject to itself so the grid re-reads it.
		/// </summary>
		internal setParameters SetParameters
		{
			get { return setParams; }
		}

		/// <summary>
		/// The language stored under HKCU Software\Mimerel\Lang\Cur is applied once the form is built.
		/// </summary>
		public Form1()
		{
			// Assigned before InitializeComponent, so anything reached while the controls are
			// built already finds mainForm set.
			mainForm = this;
			InitializeComponent();
			// Bound only after InitializeComponent has created propertyGrid2.
			propertyGrid2.SelectedObject = SetParameters;
			// The UI culture is set on this thread first, so later culture-dependent resource
			// lookups here use the stored language, and then OnLanguageChanged applies it to the
			// built form.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(CurrentLanguage);
			OnLanguageChanged(CurrentLanguage);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private static void SetGauge(Dundas.Gauges.WinControl.GaugeContainer gauge, double value)
		{
			// Every gauge is driven through its value named Default; OnManagerValue also reads
			// gaugeRPM and gaugeManifold back through the same name.
			gauge.Values["Default"].Value = value;
		}

		/// <summary>
		/// Messages from the Manager: 4368 set cell (row*8+col), 4369 map cell (row*10+col) and
		/// 4370 a MessageTargets value with its argument. Each handled message is answered 4370.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			// Both arguments are read as 32-bit integers; for 4368 and 4369 wParam is a cell index
			// and lParam the cell value.
			int wParam = m.WParam.ToInt32(), lParam = m.LParam.ToInt32();
			switch (m.Msg)
			{
				case 4368:
					// An index outside 0 to 23 breaks out of the switch, so the message goes to
					// base.WndProc and gets no 4370 answer.
					if (wParam < 0 || wParam >= 24) break;
					// Row wParam / 8, column wParam % 8; the cast keeps only the low byte, so
					// lParam 300 stores 44.
					setInfo[wParam / 8, wParam % 8] = (byte)lParam;
					// Index 11 is row 1, column 3, the cell CylinderCount reads, so a
					// cylinder-count change from the Manager is passed on at once.
					if (wParam == 11)
						CylCountChanged();
					// Re-assigning the same object makes the property grid rebuild its rows and
					// show the new byte.
					propertyGrid2.SelectedObject = propertyGrid2.SelectedObject;
					m.Result = new IntPtr(4370);
					return;
				case 4369:
					// 170 cells, 17 rows of 10 columns; an index outside them falls through to
					// base.WndProc unanswered.
					if (wParam < 0 || wParam >= 170) break;
					// Grid positions start at 1 here: wParam 51 becomes row 6, column 2, and
					// wParam 0 becomes row 1, column 1; the value is stored as text.
					mapGrid[wParam / 10 + 1, wParam % 10 + 1].Value = lParam.ToString();
					// Map column 2 (wParam % 10 == 1) is also shown in grid2 row 1, in the column
					// equal to the map row, so wParam 51 also writes grid2[1, 6].
					if (wParam % 10 == 1)
						grid2[1, wParam / 10 + 1].Value = lParam.ToString();
					m.Result = new IntPtr(4370);
					return;
				case 4370:
					// Every 4370 is answered, including targets that OnManagerValue does not
					// handle.
					OnManagerValue(wParam, lParam);
					m.Result = new IntPtr(4370);
					return;
			}
			// Messages other than the three numbers, and cells out of range, keep the default form
			// handling.
			base.WndProc(ref m);
		}

		/// <summary>wParam is a Manager.Form1.MessageTargets value; injection times come in steps of 0.256 ms.</summary>
		private void OnManagerValue(int target, int value)
		{
			// Index 0 of each array is injector 1, so target 6 drives GasTim1 and target 14 drives
			// LPGTim1.
			Dundas.Gauges.WinControl.GaugeContainer[] gasoline = { GasTim1, GasTim2, GasTim3, GasTim4, GasTim5, GasTim6, GasTim7, GasTim8 };
			Dundas.Gauges.WinControl.GaugeContainer[] lpg = { LPGTim1, LPGTim2, LPGTim3, LPGTim4, LPGTim5, LPGTim6, LPGTim7, LPGTim8 };
			// Targets 23 and 34, and any number below 0 or above 35, match no case and are
			// ignored.
			switch (target)
			{
				// Targets 0 to 5 are shown as sent, unscaled.
				case 0: SetGauge(gaugeManifold, value); break;
				case 1: SetGauge(gaugeRegulator, value); break;
				case 2: SetGauge(gaugeDiffPress, value); break;
				case 3: SetGauge(gaugeRPM, value); break;
				case 4: SetGauge(Temperature, value); break;
				case 5: SetGauge(gaugeLPGLevel, value); break;
				case 6: case 7: case 8: case 9: case 10: case 11: case 12: case 13:
					// The values are raw counts of 0.256 ms, so a value of 40 shows 10.24 ms.
					SetGauge(gasoline[target - 6], value * 0.256);
					// Injector 1 also drives the First gauge and adds one sample to SetMapData,
					// paired with the current RPM and manifold gauge values that targets 3 and 0
					// set. The last argument is 0 only on Gasoline, so ChangingToLpg, Lpg, Lpg2
					// and LpgEmpty all give 1.
					if (target == 6)
					{
						SetGauge(GasTimFirst, value * 0.256);
						SetMapData((float)gaugeRPM.Values["Default"].Value, (float)gaugeManifold.Values["Default"].Value,
							value * 0.256f, FuelMode == Fuel_Mode.Gasoline ? 0 : 1);
					}
					break;
				case 14: case 15: case 16: case 17: case 18: case 19: case 20: case 21:
					SetGauge(lpg[target - 14], value * 0.256);
					if (target == 14)
						SetGauge(LPGTimFirst, value * 0.256);
					break;
				case 22: ConnectionState = (connectionstate)value; break;
				// Targets 24 and 25 each replace one coordinate of GridPoint and keep the other,
				// so the two can arrive in either order.
				case 24: GridPoint = new Point(GridPoint.X, value); break;
				case 25: GridPoint = new Point(value, GridPoint.Y); break;
				// The number is cast without a check; codes outside 0, 11, 22, 23 and 44 become
				// unnamed Fuel_Mode values.
				case 26: FuelMode = (Fuel_Mode)value; break;
				// Until this arrives serverHandle stays -1, and that is the handle
				// setParameters.SetState4 sends flag changes to.
				case 27: serverHandle = value; break;
				// This is the reply to a save: the loading picture and text are hidden in every
				// case, and any value other than 1 is reported as a failed save.
				case 28:
					img_Loading.Visible = false;
					txt_Loading.Visible = false;
					if (value != 1)
						MessageBox.Show(Shared.SR.GetString("SaveFailed"), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					break;
				// Writes the raw value to the progress bar of the first status-bar panel.
				case 29: ultraStatusBar1.Panels[0].ProgressBarInfo.Value = value; break;
				case 30: ecuVersion = value; break;
				// Year and month are only stored here; nothing is built from them until target 33.
				case 31: prodYear = value; break;
				case 32: prodMonth = value; break;
				case 33:
					// The day comes last of the three.
					prodDay = value;
					// An impossible combination throws here, such as month 13, day 31 of a 30-day
					// month, or a year still 0 because it never arrived. The catch then leaves
					// ProdDate and the shown ProductionDate as they were.
					try { ProdDate = new DateTime(prodYear, prodMonth, prodDay); }
					catch (ArgumentOutOfRangeException) { break; }
					// ProdDateString is read after ProdDate is set, and the grid is refreshed so
					// the read-only field shows it.
					SetParameters.ProductionDate = ProdDateString;
					propertyGrid2.SelectedObject = propertyGrid2.SelectedObject;
					break;
				// In the shared setParameters a flag edit does not change this byte; the grid
				// shows the new flag once target 35 brings the updated byte back.
				case 35: ecuState4 = (byte)value; break;
			}
		}

		/// <summary>
		/// grid2 row 1, column c is mapGrid row c, column 2: the cell LoadConfigurationFromBinaryReader
		/// fills it from and the one SaveRequests sends.
		/// </summary>
		private void grid2_OnCellValueChanged(object sender, SourceGrid2.PositionEventArgs e)
		{
			// Other rows of grid2, and its column 0, are not copied; editing row 1, column 6
			// writes mapGrid row 6, column 2, the cell a 4369 message with wParam 51 fills.
			if (e.Position.Row == 1 && e.Position.Column > 0)
				mapGrid[e.Position.Column, 2].Value = grid2[1, e.Position.Column].Value;
		}

		/// <summary>
		/// The set parameters shown in the property grid. With useStaticFields the cells are
		/// Form1.SetInfo and the flags ecuState4, and a flag change asks the Manager at once;
		/// otherwise (a vehicle file being edited) they are a table of the object's own.
		/// </summary>
		public class setParameters : Shared.GlobalizedObject
		{
			/// <summary>
			/// These enums are stored as the byte index, not as the count or name: byte 2 reads as
			/// Cyl6 and byte 3 as Cyl8, and a byte above 3 gives an unnamed value.
			/// </summary>
			public enum cylinderCount { Cyl4, Cyl5, Cyl6, Cyl8 };
			public enum RepSensorType { Model4250_Standart, Model4250_DPF_Siegmann };
			public enum LPGLevelSensorType { Standart, Huery_20_ltr, Huery_200_ltr, Huery_100_ltr };
			public enum EcuRunModes { RunNormal };
			public enum REPLICANT { Off, On };
			public enum InjectionSystem { Simultaneous, Sequential };

			/// <summary>
			/// Fixed at construction; it decides both where the bytes live and whether flag setters
			/// message the Manager or change state4.
			/// </summary>
			private readonly bool useStaticFields;
			/// <summary>
			/// With static fields this is the array Form1.SetInfo returns, so edits go into that
			/// form-wide table; otherwise it is a new 3×8 array of zeros.
			/// </summary>
			private readonly byte[,] table;
			/// <summary>
			/// Flag byte used only without static fields; it starts at 0, so every flag reads Off,
			/// false or Simultaneous.
			/// </summary>
			private byte state4;
			private string productionDate = "";
			/// <summary>
			/// Kept in the object's own field rather than in the table, and the enum has only this
			/// one value.
			/// </summary>
			private EcuRunModes ecuRunMode = EcuRunModes.RunNormal;

			public setParameters(bool useStaticFields)
			{
				this.useStaticFields = useStaticFields;
				table = useStaticFields ? Form1.SetInfo : new byte[3, 8];
			}

			/// <summary>Bit 1, 5, 6 or 7 of ecuState4; the Manager is asked with ClientRequests 3, 4, 5 or 9.</summary>
			private bool GetState4(int bit)
			{
				// Masks one bit. For example, a flag byte of 66 (bits 1 and 6) reads as
				// UseCompansation On and Sequential injection, with CHGOVERWITHRPM and
				// FULLPERIODSHIFT false.
				return ((useStaticFields ? ecuState4 : state4) & (1 << bit)) != 0;
			}

			private void SetState4(int bit, int request, bool value)
			{
				// The shared form leaves the local bytes alone and sends only the request number
				// with 1 or 0. The other form sets or clears the bit in state4: 0 with bit 6 set
				// becomes 64, and 66 with bit 6 cleared becomes 2.
				if (useStaticFields)
					Apis.SendMessage(serverHandle, 4370, request, value ? 1 : 0);
				else
					state4 = (byte)(value ? state4 | (1 << bit) : state4 & ~(1 << bit));
			}

			/// <summary>
			/// Table positions as 4368 indices (row*8+column): Set1 0, Set2 1, Set3 2, Set4 3,
			/// MapCompensationConst 4, Lev 5, CylinderCount 11, Set5 16, centerDiffPress 19.
			/// </summary>
			[Shared.LocalizedCategory("SetParameters"), Shared.GlobalizedProperty("Set1")]
			public byte Set1 { get { return table[0, 0]; } set { table[0, 0] = value; } }
			[Shared.LocalizedCategory("SetParameters"), Shared.GlobalizedProperty("Set2")]
			public byte Set2 { get { return table[0, 1]; } set { table[0, 1] = value; } }
			[Shared.LocalizedCategory("SetParameters"), Shared.GlobalizedProperty("Set3")]
			public byte Set3 { get { return table[0, 2]; } set { table[0, 2] = value; } }
			[Shared.LocalizedCategory("SetParameters"), Shared.GlobalizedProperty("Set4")]
			public RepSensorType Set4 { get { return (RepSensorType)table[0, 3]; } set { table[0, 3] = (byte)value; } }
			[Shared.LocalizedCategory("SetParameters"), Shared.GlobalizedProperty("Set5")]
			public byte Set5 { get { return table[2, 0]; } set { table[2, 0] = value; } }
			/// <summary>
			/// Exposed as int but stored as a byte, so in the default unchecked context 300 stores
			/// 44 and -1 stores 255.
			/// </summary>
			[Shared.LocalizedCategory("SetParameters"), Shared.GlobalizedProperty("MapCompensationConst")]
			public int MapCompensationConst { get { return table[0, 4]; } set { table[0, 4] = (byte)value; } }
			[Shared.LocalizedCategory("SetParameters"), Shared.GlobalizedProperty("Lev")]
			public LPGLevelSensorType Lev { get { return (LPGLevelSensorType)table[0, 5]; } set { table[0, 5] = (byte)value; } }
			[Shared.LocalizedCategory("SetParameters"), Shared.GlobalizedProperty("centerDiffPress")]
			public byte centerDiffPress { get { return table[2, 3]; } set { table[2, 3] = value; } }
			[Shared.LocalizedCategory("General"), Shared.GlobalizedProperty("CylinderCount")]
			public cylinderCount CylinderCount
			{
				get { return (cylinderCount)table[1, 3]; }
				set
				{
					table[1, 3] = (byte)value;
					// Only the shared instance tells the form about a new count; an instance
					// editing a vehicle file just stores the byte.
					if (useStaticFields && mainForm != null)
						mainForm.CylCountChanged();
				}
			}
			[Shared.LocalizedCategory("General"), Shared.GlobalizedProperty("EcuRunMode")]
			public EcuRunModes EcuRunMode { get { return ecuRunMode; } set { ecuRunMode = value; } }
			/// <summary>
			/// Read-only in the grid; it is filled when target 33 yields a valid date.
			/// </summary>
			[Shared.LocalizedCategory("General"), Shared.GlobalizedProperty("ProductionDate"), ReadOnly(true)]
			public string ProductionDate { get { return productionDate; } set { productionDate = value; } }
			/// <summary>
			/// The enum flags turn a set bit into On or Sequential and a clear bit into Off or
			/// Simultaneous, while the two bool flags read the bit directly.
			/// </summary>
			[Shared.LocalizedCategory("EcuState"), Shared.GlobalizedProperty("UseCompansation")]
			public REPLICANT UseCompansation { get { return GetState4(1) ? REPLICANT.On : REPLICANT.Off; } set { SetState4(1, 3, value == REPLICANT.On); } }
			[Shared.LocalizedCategory("EcuState"), Shared.GlobalizedProperty("CHGOVERWITHRPM")]
			public bool CHGOVERWITHRPM { get { return GetState4(5); } set { SetState4(5, 4, value); } }
			[Shared.LocalizedCategory("EcuState"), Shared.GlobalizedProperty("SEQUENTALINJECTON")]
			public InjectionSystem SEQUENTALINJECTON { get { return GetState4(6) ? InjectionSystem.Sequential : InjectionSystem.Simultaneous; } set { SetState4(6, 5, value == InjectionSystem.Sequential); } }
			[Shared.LocalizedCategory("EcuState"), Shared.GlobalizedProperty("FULLPERIODSHIFT")]
			public bool FULLPERIODSHIFT { get { return GetState4(7); } set { SetState4(7, 9, value); } }
		}
	}
}
