/*
 * Builds and fills the fuel-map grids for the form and handles the controls around them.
 * Form1_Load first lays out grid1 (injection-time averages by RPM and pressure), mapGrid (the
 * editable map) and grid2, then sets a 4-cylinder default. SetMapData keeps running sums and
 * counts in AutoMapGasoline and shows each bin's mean in grid1. The masked-edit buttons scale the
 * selected mapGrid cells. SaveRequests then sends SetInfo and the mapGrid values to serverHandle
 * on a worker thread. Other members keep the UI language in the registry, format the production
 * date and show or hide controls for cylinders 5 to 8.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;
using Microsoft.Win32;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using SourceGrid2;
using SourceGrid2.Cells.Real;
using SourceGrid2.DataModels;
using SourceGrid2.VisualModels;
using Infragistics.Win.UltraWinEditors;
using System.Threading;
using System.Text;
using ColumnHeader = SourceGrid2.Cells.Real.ColumnHeader;

namespace Mimerel
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		private void InitMapGridMatrix()
		{
			Common normalModel = new Common();
			normalModel.BackColor = Color.Snow;
			EditorTextBox emlSearch = new EditorTextBox(typeof(String));
			// mapGrid has 17 data rows and 10 data columns under one header row and one header
			// column, which SaveRequests depends on; grid2 has one header row and one data row of
			// 17 cells.
			mapGrid.Redim(18, 11);
			grid2.Redim(2, 18);

			foreach (ColumnInfo col in mapGrid.Columns)
				col.Width = 50;
			foreach (RowInfo row in mapGrid.Rows)
				row.Height = 23;

			// Integer division splits grid2's width evenly, so any remainder is left unused; for
			// example, 900 / 18 gives 50-pixel columns.
			int colWidth = grid2.Width / grid2.Columns.Count;
			foreach (ColumnInfo col in grid2.Columns)
				col.Width = colWidth;
			foreach (RowInfo row in grid2.Rows)
				row.Height = 22;

			// Every data cell starts at 0, and all cells share one editor and one visual model
			// instance.
			for (int r = 1; r < mapGrid.RowsCount; r++)
				for (int c = 1; c < mapGrid.ColumnsCount; c++)
					mapGrid[r, c] = new Cell(0, emlSearch, normalModel);

			for (int r = 1; r < grid2.RowsCount; r++)
				for (int c = 1; c < grid2.ColumnsCount; c++)
				{
					grid2[r, c] = new SourceGrid2.Cells.Real.Cell(0, emlSearch, normalModel);
					if (r == 2)
					{
						grid2[r, c].AllowEdit = false;
						grid2[r, c].Color = Color.LightCoral;
					}
						
				}

			for (int c = 0; c < mapGrid.ColumnsCount; c++)
			{
				// Column 0 gets an empty header; column c covers (c-1)*10 to c*10, so c = 3 reads
				// "20-30".
				ColumnHeader hd = new ColumnHeader(c > 0 ? String.Format("{0}-{1}", ((c - 1) * 10).ToString(), (c * 10).ToString()) : "");
				hd.VisualModel = new FlatHeader();
				hd.EnableSort = false;
				mapGrid[0, c] = hd;
			}
			for (int r = 1; r < mapGrid.RowsCount; r++)
			{
				RowHeader rh = new RowHeader(String.Format("{0}-{1}", (r - 1).ToString(), (r).ToString()));
				rh.VisualModel = new FlatHeader();
				mapGrid[r, 0] = rh;
			}
			for (int c = 1; c < grid2.ColumnsCount; c++)
			{
				ColumnHeader hd = new ColumnHeader((c - 1).ToString());
				hd.VisualModel = new FlatHeader();
				hd.EnableSort = false;
				grid2[0, c] = hd;
			}

			RowHeader rh2 = new RowHeader("K");
			rh2.VisualModel = new FlatHeader();
			grid2[1, 0] = rh2;

			mapGrid.Columns[0].Width = 50;
		}
		private void InitMapMatrix()
		{
			try
			{
				Common normalModel = new Common();
				normalModel.BackColor = Color.Snow;
				EditorTextBox emlSearch = new EditorTextBox(typeof(String));
				// grid1 has 18 RPM rows and 12 pressure columns, and SetMapData computes its row
				// and column indices to match.
				grid1.Redim(19, 13);

				foreach (ColumnInfo col in grid1.Columns)
					col.Width = 50;
				foreach (RowInfo row in grid1.Rows)
					row.Height = 23;

				for (int r = 1; r < grid1.RowsCount; r++)
					for (int c = 1; c < grid1.ColumnsCount; c++)
						grid1[r, c] = new Cell(0, emlSearch, normalModel);

				for (int c = 1; c < grid1.ColumnsCount; c++)
				{
					ColumnHeader hd = new ColumnHeader(String.Format("{0}-{1}", ((c - 1) * 10).ToString(), (c * 10).ToString()));
					hd.EnableSort = false;
					grid1[0, c] = hd;
				}
				for (int r = 1; r < grid1.RowsCount; r++)
					grid1[r, 0] = new RowHeader(String.Format("{0}-{1}", ((r - 1) * 500).ToString(), (r * 500).ToString()));

				grid1.Columns[0].Width = 100;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		private string ProductName
		{
			get
			{
				return Shared.SR.GetString("ProgName");
			}
		}
		private void SetMapData(float RPM, float ManifoldPressure, float InjectionTime, int mode)
		{
			if (InjectionTime > 0)
			{
				// Readings are binned to the grid1 headers. RPM 1234.7 floors to 1234, and
				// 1234/500 + 1 = 3 gives row "1000-1500". Pressure 45.2 gives 45/10 + 1 = 5, which
				// is column "40-50".
				int irpm = ((int)Math.Floor(RPM)) / 500 + 1;
				int impre = ((int)Math.Floor(ManifoldPressure)) / 10 + 1;
				// Slot 0 holds the running sum of injection times and slot 1 holds the sample
				// count. The array is updated even when the bin falls outside grid1; the check
				// below only skips the display.
				AutoMapGasoline[irpm, impre, 0] += InjectionTime;
				AutoMapGasoline[irpm, impre, 1]++;
				if (irpm < grid1.Rows.Count && impre < grid1.Columns.Count)
				{
					grid1[irpm, impre].Value = AutoMapGasoline[irpm, impre, 0] / AutoMapGasoline[irpm, impre, 1];
					// Color runs from green at 0 to blue at 17: green = (1 - v/17)*255, blue =
					// v/17*255; e.g. v = 8.5 gives (0, 127, 127). Values above 17 show as 17.
					grid1[irpm, impre].Color = Color.FromArgb(0, (int)((1 - (Math.Min((float)grid1[irpm, impre].Value, 17f) / 17)) * 255), (int)((Math.Min((float)grid1[irpm, impre].Value, 17f) / 17) * 255));
					// impre - 1 turns the grid column into a zero-based pressure bin for the
					// calibration control.
					autoCalibrationControl1.SetValues((float)grid1[irpm, impre].Value, impre - 1, mode);
				}
			}
		}

		/// <summary>
		/// The getter also writes to the registry. It creates the key if it is missing and stores
		/// "tr-TR" when no "Cur" value exists, so later reads return that value.
		/// </summary>
		public string CurrentLanguage
		{
			set
			{
				RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\Mimerel\\Lang", true);
				if (rk == null)
				{
					rk = Registry.CurrentUser.CreateSubKey("Software\\Mimerel\\Lang");
				}
				rk.SetValue("Cur", value);
				rk.Close();
			}
			get
			{
				string CurLang = "";
				RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\Mimerel\\Lang", true);
				if (rk == null)
				{
					rk = Registry.CurrentUser.CreateSubKey("Software\\Mimerel\\Lang");
				}

				if (rk.GetValue("Cur") != null)
				{
					CurLang = rk.GetValue("Cur").ToString();
				}
				else
				{
					rk.SetValue("Cur", "tr-TR");
					CurLang = "tr-TR";
				}
				rk.Close();

				return CurLang;
			}
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			// The grids must be built before anything writes to their cells.
			InitMapMatrix();
			InitMapGridMatrix();
			this.Text = ProductName;
			SetParameters.CylinderCount = setParameters.cylinderCount.Cyl4;
			mainForm.CylCountChanged();
		}

		private void Form1_Closed(object sender, System.EventArgs e)
		{
		}

		private void ultraTabControl20_Resize(object sender, System.EventArgs e)
		{ 
			// The three buttons share the tab width with 10-pixel gaps. For a width of 640, each
			// button is 200 wide, at Left 10, 220 and 430.
			btn_NewVehicle.Width = (ultraTabControl20.Width - 40) / 3;
			btn_NewVehicle.Left = 10;
			btn_SaveToECU.Width = btn_NewVehicle.Width;
			btn_SaveToECU.Left = btn_NewVehicle.Right + 10;
			btn_SelectVehicle.Width = btn_NewVehicle.Width;
			btn_SelectVehicle.Left = btn_SaveToECU.Right + 10;
		}

		private void ultraTabPageControl24_Resize(object sender, System.EventArgs e)
		{
			
		}

		private void ultraTabControl20_ActiveTabChanged(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventArgs e)
		{
			switch (ultraTabControl20.ActiveTab.Key)
			{
					
				case "SetPars":
					
					break;
				
			}
		}

		private void ultraMaskedEdit1_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			PositionCollection Coll = this.mapGrid.Selection.GetCellsPositions();
			foreach (Position pos in Coll)
			{
				// Header cells are skipped so that only map values change.
				if (pos.Row == 0 || pos.Column == 0)
					continue;

				object objExist = mapGrid[pos.Row, pos.Column].Value;
				object objFactor = ultraMaskedEdit1.Value;

				if (objExist != null && objFactor != null && !(objFactor is System.DBNull))
				{
					int Exist = System.Convert.ToInt32(objExist.ToString());
					int Factor = System.Convert.ToInt32(objFactor);

					// Percentage steps use integer arithmetic. IncPer 15 on 200 adds 3000/100 =
					// 30, giving 230. DecPer 5 on 10 subtracts 50/100 = 0, so small values can
					// stay the same. Any other key only clamps the value.
					switch (e.Button.Key)
					{
						case "DecLin":
							Exist -= Factor;
							break;
						case "DecPer":
							Exist -= (Exist * Factor) / 100;
							break;
						case "IncLin":
							Exist += Factor;
							break;
						case "IncPer":
							Exist += (Exist * Factor) / 100;
							break;
					}

					// Results are clamped to 0..255; IncLin 10 on 250 stores 255. The value is
					// written back as a string.
					if (Exist < 0)
						Exist = 0;
					else if (Exist > 255)
						Exist = 255;
					mapGrid[pos.Row, pos.Column].Value = Exist.ToString();
				}
			}
		}

		private void SaveRequests()
		{
			// Settings go first as 3 x 8 values with index i*8+j (0..23), then map cells with
			// index l*10+j (0..169). The first failed send stops the whole transfer, and a map
			// cell that holds no number ends it as a failed save.
			for (int i = 0; i < 3; i++)
				for (int j = 0; j < 8; j++)
					if (false == Microsoft.Win32.Apis.SendMessage(serverHandle, 4368, i * 8 + j, SetInfo[i, j])) return;

			try
			{
				// Index l*10+j is read from mapGrid row l+1, column j+1, so the header row and
				// column are skipped; index 37 comes from row 4, column 8.
				for (int l = 0; l < 17; l++)
					for (int j = 0; j < 10; j++)
						if (!Microsoft.Win32.Apis.SendMessage(serverHandle, 4369, l * 10 + j, System.Convert.ToInt32(this.mapGrid[l + 1, j + 1].ToString())))
							return;
			}
			catch (FormatException)
			{
				// SaveRequests runs on SaveThread, so the UI notification is marshalled to the
				// form's thread through Invoke.
				Invoke(new MethodInvoker(delegate { OnManagerValue(28, 0); }));
			}

		}

		private void btn_SaveToECU_Click(object sender, System.EventArgs e)
		{
			// The loading image and text are shown before the thread starts, so they are visible
			// while the sends block the worker rather than the UI.
			Thread SaveThread = new Thread(new ThreadStart(SaveRequests));
			img_Loading.Visible = true;
			txt_Loading.Visible = true;
			SaveThread.Start();
		}

		protected string ProdDateString
		{ get {
			// Out-of-range day, month or year gives an empty string instead of a date.
			if (prodMonth > 12)
				return "";

			if (prodDay > 31)
				return "";

			if (prodYear < 2000)
				return "";

			string MonthName = Thread.CurrentThread.CurrentUICulture.DateTimeFormat.MonthNames[prodMonth - 1];
			// The weekday comes from the calendar of the current UI culture applied to ProdDate.
			// Month and day names are also taken from that culture.
			string DayName = Thread.CurrentThread.CurrentUICulture.DateTimeFormat.DayNames[(int)Thread.CurrentThread.CurrentUICulture.Calendar.GetDayOfWeek(ProdDate)];

			string DateFormat = "dd MMMM yyyy dddd";
			// Upper-casing turns "dd" and "dddd" into "DD" and "DDDD", which are the tokens the
			// loop compares against.
			DateFormat = DateFormat.ToUpper();

			string[] FormatParts = DateFormat.Split(new char[] { ' ' });
			string Result = "";

			foreach (string FormatPart in FormatParts)
			{
				if (FormatPart == "DD")
				{
					// Each part is followed by a space, so the result always ends with one. The
					// day has no leading zero.
					Result += prodDay.ToString() + " ";
				}
				else if (FormatPart == "MMMM")
				{
					Result += MonthName + " ";
				}
				else if (FormatPart == "YYYY")
				{
					Result += prodYear.ToString() + " ";
				}
				if (FormatPart == "DDDD")
				{
					Result += DayName + " ";
				}
			}

			return Result;
		} }

		private void controllerKernel_OnFuelModeChanged()
		{
			switch (FuelMode)
			{
				case Fuel_Mode.LpgEmpty:
					lblFuelMode.ForeColor = System.Drawing.Color.Red;
					// Unlike the other modes, this text is fixed and not loaded from resources.
					lblFuelMode.Text = "Depo Boş...";
					break;
				case Fuel_Mode.ChangingToLpg:
					lblFuelMode.ForeColor = System.Drawing.Color.DarkBlue;
					lblFuelMode.Text = Shared.SR.GetString("GasLPG");
					break;
				case Fuel_Mode.Gasoline:
					lblFuelMode.ForeColor = System.Drawing.Color.Red;
					lblFuelMode.Text = Shared.SR.GetString("RunGas");
					break;
				case Fuel_Mode.Lpg:
					lblFuelMode.ForeColor = System.Drawing.Color.Green;
					lblFuelMode.Text = Shared.SR.GetString("RunLPG");
					break;
				// Lpg2 shows the same color and text as Lpg.
				case Fuel_Mode.Lpg2:
					lblFuelMode.ForeColor = System.Drawing.Color.Green;
					lblFuelMode.Text = Shared.SR.GetString("RunLPG");
					break;
			}
		}

		private void controllerKernel_OnConnectionStateChanged()
		{
			
		}

		private void controllerKernel_OnCylCountChanged()
		{
			CylCountChanged();
		}

		internal void CylCountChanged()
		{
			// The cases add controls for cylinders 5 to 8 step by step: Cyl4 hides all of them,
			// Cyl5 shows cylinder 5, Cyl6 shows 5 and 6, and Cyl8 shows all of them. Any other
			// value leaves visibility as it was.
			switch(SetParameters.CylinderCount)
			{
				case(setParameters.cylinderCount.Cyl4):
					hdrGasTim5.Visible = false;
					hdrGasTim6.Visible = false;
					hdrGasTim7.Visible = false;
					hdrGasTim8.Visible = false;
					hdrLPGTim5.Visible = false;
					hdrLPGTim6.Visible = false;
					hdrLPGTim7.Visible = false;
					hdrLPGTim8.Visible = false;
					btnStop5.Visible = false;
					btnStop6.Visible = false;
					btnStop7.Visible = false;
					btnStop8.Visible = false;
					btnStop5.Visible = false;
					btnStop6.Visible = false;
					btnStop7.Visible = false;
					btnStop8.Visible = false;
					break;
				case(setParameters.cylinderCount.Cyl5):
					hdrGasTim5.Visible = true;
					hdrGasTim6.Visible = false;
					hdrGasTim7.Visible = false;
					hdrGasTim8.Visible = false;
					hdrLPGTim5.Visible = true;
					hdrLPGTim6.Visible = false;
					hdrLPGTim7.Visible = false;
					hdrLPGTim8.Visible = false;
					btnStop5.Visible = true;
					btnStop6.Visible = false;
					btnStop7.Visible = false;
					btnStop8.Visible = false;
					break;
				case(setParameters.cylinderCount.Cyl6):
					hdrGasTim5.Visible = true;
					hdrGasTim6.Visible = true;
					hdrGasTim7.Visible = false;
					hdrGasTim8.Visible = false;
					hdrLPGTim5.Visible = true;
					hdrLPGTim6.Visible = true;
					hdrLPGTim7.Visible = false;
					hdrLPGTim8.Visible = false;
					btnStop5.Visible = true;
					btnStop6.Visible = true;
					btnStop7.Visible = false;
					btnStop8.Visible = false;
					break;
				case(setParameters.cylinderCount.Cyl8):
					hdrGasTim5.Visible = true;
					hdrGasTim6.Visible = true;
					hdrGasTim7.Visible = true;
					hdrGasTim8.Visible = true;
					hdrLPGTim5.Visible = true;
					hdrLPGTim6.Visible = true;
					hdrLPGTim7.Visible = true;
					hdrLPGTim8.Visible = true;
					btnStop5.Visible = true;
					btnStop6.Visible = true;
					btnStop7.Visible = true;
					btnStop8.Visible = true;
					break;
			}
			// The layout is run again so it reflects the new visibility; the null arguments mean
			// the handler does not depend on sender or e.
			ultraTabPageControl27_Resize(null, null);
		}
	}
}
