/*
 * Event handlers and properties of the main form. They lay out the injector timing headers, the
 * grid columns and the map label when their containers resize. They apply editor-button arithmetic
 * to selected cells of grid2, and they load a stored vehicle configuration into a VehicleInfo,
 * mapGrid and grid2. They also send window message 4370 through Apis.SendMessage to serverHandle
 * to stop injectors, save or announce closing. The connection-state and fuel-mode setters react
 * only to real changes. When they do, they switch the enabled state of the save and stop buttons,
 * the title and the status bar, or call controllerKernel_OnFuelModeChanged.
 */
namespace Mimerel
{
	using System;
	using System.IO;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using SourceGrid2;
	using SourceGrid2.Cells.Real;
	using SourceGrid2.Cells;
	using SourceGrid2.Cells.Virtual;
	using Infragistics.Win.Misc;
	using Infragistics.Win.UltraWinStatusBar;
	using Infragistics.Win.UltraWinTabControl;
	using Microsoft.Win32;
    
	public partial class Form1 : System.Windows.Forms.Form
	{

		#region ecuState4 custom property

		/// <summary>
		/// Static, so the setter reaches the grid through the static mainForm field. Assigning the
		/// current value does nothing, so the grid is refreshed only on a real change.
		/// </summary>
		private static byte ecuState4
		{
			get
			{
				return ecustate4;
			}
			set
			{
				if (ecustate4!=value)
				{
					ecustate4 = value;
					// Refresh makes the property grid read its values anew, so a changed ECU state is
					// shown. Under Mono it also selects the default row, so the row that was selected
					// is selected again.
					GridItem row = mainForm.propertyGrid2.SelectedGridItem;
					mainForm.propertyGrid2.Refresh();
					// After Refresh the search climbs from whatever row is now selected to the
					// root. It then looks two levels down, at categories and their items, for
					// items with the old row's label. Deeper rows are not searched, and every item
					// whose label matches gets Select called, so the last match stays selected.
					GridItem root = mainForm.propertyGrid2.SelectedGridItem;
					while (root != null && root.Parent != null)
						root = root.Parent;
					if (row != null && root != null)
						foreach (GridItem category in root.GridItems)
							foreach (GridItem item in category.GridItems)
								if (item.Label == row.Label)
									item.Select();
				}
			}
		}

		#endregion

		#region App Domain Error Handling

		private static void CurrentDomain_UnhandledException(object sender, System.UnhandledExceptionEventArgs e) 
		{
			// Only shows the exception text. The handler neither logs nor stops anything itself.
			System.Windows.Forms.MessageBox.Show ("App Domain Error, Detail=" + e.ExceptionObject.ToString());
		}

		#endregion

		/// <summary>
		/// The two injector labels sit side by side, each taking half of the tab width less a
		/// 16-pixel margin, with a 3-pixel gap between them. For example, a width of 416 gives
		/// (416-16)/2 = 200 for each label, and the LPG label starts 3 pixels right of the gasoline
		/// label's right edge.
		/// </summary>
		private void ultraTabPageControl27_Resize(object sender, System.EventArgs e)
		{
			lblGasolineInjectors.Height = ultraTabPageControl27.Height - 26;
			lblGasolineInjectors.Width = (ultraTabPageControl27.Width - 16)/2;
			
			lblLPGInjectors.Left = lblGasolineInjectors.Right + 3;
			lblLPGInjectors.Height = lblGasolineInjectors.Height;
			lblLPGInjectors.Width = lblGasolineInjectors.Width;

			// Height left below the first header, shared equally by one header per cylinder. For
			// example, 360 with Cyl4 gives 90 per header. Integer division drops any remainder,
			// and hdrGasTim1.Top itself is never moved.
			int sTim1 = lblGasolineInjectors. Height - hdrGasTim1.Top;

			// A cylinder count outside 4, 5, 6 and 8 matches no case. Then the headers keep their
			// previous visibility and positions, and only the widths below are set.
			switch (SetParameters.CylinderCount)
			{
				case setParameters.cylinderCount.Cyl4: 
					sTim1 /= 4;

					// With four cylinders, headers 5 to 8 are hidden but their old Top and Height
					// are kept.
					hdrGasTim5.Visible = false;
					hdrGasTim6.Visible = false;
					hdrGasTim7.Visible = false;
					hdrGasTim8.Visible = false;

					hdrLPGTim5.Visible = false;
					hdrLPGTim6.Visible = false;
					hdrLPGTim7.Visible = false;
					hdrLPGTim8.Visible = false;
				
					// Each gas header is stacked under the one before it, and the LPG header in
					// the same row copies its Top and Height, so both columns stay aligned.
					hdrGasTim1.Height  = sTim1;
					hdrLPGTim1.Height  = sTim1;

					hdrGasTim2.Top = hdrGasTim1.Bottom;
					hdrGasTim2.Height  = sTim1;
					hdrLPGTim2.Top  = hdrGasTim2.Top;
					hdrLPGTim2.Height = hdrGasTim2.Height;

					hdrGasTim3.Top = hdrGasTim2.Bottom;
					hdrGasTim3.Height  = sTim1;
					hdrLPGTim3.Top  = hdrGasTim3.Top;
					hdrLPGTim3.Height = hdrGasTim3.Height;

					hdrGasTim4.Top = hdrGasTim3.Bottom;
					hdrGasTim4.Height  = sTim1;
					hdrLPGTim4.Top  = hdrGasTim4.Top;
					hdrLPGTim4.Height = hdrGasTim4.Height;

					break;
				case setParameters.cylinderCount.Cyl5 : 
					sTim1 /= 5;

					hdrGasTim5.Visible = true;
					hdrGasTim6.Visible = false;
					hdrGasTim7.Visible = false;
					hdrGasTim8.Visible = false;

					hdrLPGTim5.Visible = true;
					hdrLPGTim6.Visible = false;
					hdrLPGTim7.Visible = false;
					hdrLPGTim8.Visible = false;
				
					hdrGasTim1.Height  = sTim1;
					hdrLPGTim1.Height  = sTim1;

					hdrGasTim2.Top = hdrGasTim1.Bottom;
					hdrGasTim2.Height  = sTim1;
					hdrLPGTim2.Top  = hdrGasTim2.Top;
					hdrLPGTim2.Height = hdrGasTim2.Height;

					hdrGasTim3.Top = hdrGasTim2.Bottom;
					hdrGasTim3.Height  = sTim1;
					hdrLPGTim3.Top  = hdrGasTim3.Top;
					hdrLPGTim3.Height = hdrGasTim3.Height;

					hdrGasTim4.Top = hdrGasTim3.Bottom;
					hdrGasTim4.Height  = sTim1;
					hdrLPGTim4.Top  = hdrGasTim4.Top;
					hdrLPGTim4.Height = hdrGasTim4.Height;
				
					hdrGasTim5.Top = hdrGasTim4.Bottom;
					hdrGasTim5.Height  = sTim1;
					hdrLPGTim5.Top  = hdrGasTim5.Top;
					hdrLPGTim5.Height = hdrGasTim5.Height;

					break;
				case setParameters.cylinderCount.Cyl6 : 
					sTim1 /= 6;

					hdrGasTim5.Visible = true;
					hdrGasTim6.Visible = true;
					hdrGasTim7.Visible = false;
					hdrGasTim8.Visible = false;

					hdrLPGTim5.Visible = true;
					hdrLPGTim6.Visible = true;
					hdrLPGTim7.Visible = false;
					hdrLPGTim8.Visible = false;

					hdrGasTim1.Height  = sTim1;
					hdrLPGTim1.Height  = sTim1;

					hdrGasTim2.Top = hdrGasTim1.Bottom;
					hdrGasTim2.Height  = sTim1;
					hdrLPGTim2.Top  = hdrGasTim2.Top;
					hdrLPGTim2.Height = hdrGasTim2.Height;

					hdrGasTim3.Top = hdrGasTim2.Bottom;
					hdrGasTim3.Height  = sTim1;
					hdrLPGTim3.Top  = hdrGasTim3.Top;
					hdrLPGTim3.Height = hdrGasTim3.Height;

					hdrGasTim4.Top = hdrGasTim3.Bottom;
					hdrGasTim4.Height  = sTim1;
					hdrLPGTim4.Top  = hdrGasTim4.Top;
					hdrLPGTim4.Height = hdrGasTim4.Height;
				
					hdrGasTim5.Top = hdrGasTim4.Bottom;
					hdrGasTim5.Height  = sTim1;
					hdrLPGTim5.Top  = hdrGasTim5.Top;
					hdrLPGTim5.Height = hdrGasTim5.Height;

					hdrGasTim6.Top = hdrGasTim5.Bottom;
					hdrGasTim6.Height  = sTim1;
					hdrLPGTim6.Top  = hdrGasTim6.Top;
					hdrLPGTim6.Height = hdrGasTim6.Height;

					break;
				case setParameters.cylinderCount.Cyl8 :
					sTim1 /= 8;
					hdrGasTim5.Visible = true;
					hdrGasTim6.Visible = true;
					hdrGasTim7.Visible = true;
					hdrGasTim8.Visible = true;

					hdrLPGTim5.Visible = true;
					hdrLPGTim6.Visible = true;
					hdrLPGTim7.Visible = true;
					hdrLPGTim8.Visible = true;

					hdrGasTim1.Height  = sTim1;
					hdrLPGTim1.Height  = sTim1;

					hdrGasTim2.Top = hdrGasTim1.Bottom;
					hdrGasTim2.Height  = sTim1;
					hdrLPGTim2.Top  = hdrGasTim2.Top;
					hdrLPGTim2.Height = hdrGasTim2.Height;

					hdrGasTim3.Top = hdrGasTim2.Bottom;
					hdrGasTim3.Height  = sTim1;
					hdrLPGTim3.Top  = hdrGasTim3.Top;
					hdrLPGTim3.Height = hdrGasTim3.Height;

					hdrGasTim4.Top = hdrGasTim3.Bottom;
					hdrGasTim4.Height  = sTim1;
					hdrLPGTim4.Top  = hdrGasTim4.Top;
					hdrLPGTim4.Height = hdrGasTim4.Height;
				
					hdrGasTim5.Top = hdrGasTim4.Bottom;
					hdrGasTim5.Height  = sTim1;
					hdrLPGTim5.Top  = hdrGasTim5.Top;
					hdrLPGTim5.Height = hdrGasTim5.Height;

					hdrGasTim6.Top = hdrGasTim5.Bottom;
					hdrGasTim6.Height  = sTim1;
					hdrLPGTim6.Top  = hdrGasTim6.Top;
					hdrLPGTim6.Height = hdrGasTim6.Height;

					hdrGasTim7.Top = hdrGasTim6.Bottom;
					hdrGasTim7.Height  = sTim1;
					hdrLPGTim7.Top  = hdrGasTim7.Top;
					hdrLPGTim7.Height = hdrGasTim7.Height;

					hdrGasTim8.Top = hdrGasTim7.Bottom;
					hdrGasTim8.Height  = sTim1;
					hdrLPGTim8.Top  = hdrGasTim8.Top;
					hdrLPGTim8.Height = hdrGasTim8.Height;

					break;
			}

			// Under Mono a hidden anchored header does not follow its column's resizes, so the
			// headers 5 to 8 take the width of the first one in their column.
			hdrGasTim5.Width = hdrGasTim6.Width = hdrGasTim7.Width = hdrGasTim8.Width = hdrGasTim1.Width;
			hdrLPGTim5.Width = hdrLPGTim6.Width = hdrLPGTim7.Width = hdrLPGTim8.Width = hdrLPGTim1.Width;
		}

		private void grid2_Resize(object sender, System.EventArgs e)
		{
			// Any exception during the resize is swallowed, leaving the columns as they were.
			try
			{
				if (grid2.Columns.Count==0) 
					return;
				// Columns get equal integer widths. The last one is then stretched by the gap
				// between grid2.Right and its own Right, so the remainder of the division is not
				// left empty. For example, a width of 500 with 3 columns gives 166 each before
				// that adjustment.
				int wid = grid2.Width / grid2.Columns.Count;
				int i=0;
				foreach (ColumnInfo c in grid2.Columns)
				{
					c.Width = wid;
					i++;
					if (i == grid2.Columns.Count)
						c.Width += grid2.Right - c.Right; //just adjust the right edge of grid2 with the right edge for the last column	
				}

			}
			catch {}

		}

		private void btn_NewVehicle_Click(object sender, System.EventArgs e)
		{			
			NewVehicle newveh = new NewVehicle();
			newveh.ShowDialog();
		}

		private void btn_SelectVehicle_Click(object sender, System.EventArgs e)
		{
			AracSec w_aracsec = new AracSec (this);
			w_aracsec.ShowDialog ();
		}

		private void grid2_SettingCell(object sender, SourceGrid2.PositionEventArgs e)
		{
		}

		private void numericUpDown1_ValueChanged_1(object sender, System.EventArgs e)
		{
			// Convert.ToByte rounds the decimal value and throws OverflowException outside 0 to
			// 255, so the control's range must stay inside a byte.
			SetParameters.Set2 = Convert.ToByte(numericUpDown1.Value);
		}

		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{

		}

		private void Form1_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			// Runs on every layout pass, not just once. It reuses the panel1 resize logic with
			// null arguments, so panel1_Resize must not dereference them.
			panel1_Resize(null, null);
			this.Visible = true;
		}

		private void ultraMaskedEdit2_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			PositionCollection onCells = grid2.Selection.GetCellsPositions();
			foreach (Position pos in onCells)
			{
				// Only row 1, from column 1 on, is changed. Row 0 and the first column are never
				// touched, whatever else is selected.
				if (pos.Row!=0 && pos.Row<2 && pos.Column>0 )
				{
					object val = grid2[pos.Row, pos.Column].Value;
					object valedt = ultraMaskedEdit2.Value;
					if (val != null && valedt != null && !(valedt is System.DBNull) )
					{
						// Convert.ToInt32 throws FormatException if the cell text is not an
						// integer, and nothing here catches it.
						int val2 = Convert.ToInt32(val.ToString());
						int valedt2 = Convert.ToInt32(valedt);
						// Percentages use integer arithmetic. For example, IncPer with 200 and 10
						// gives 200 + 200*10/100 = 220. An unknown key leaves the value unchanged,
						// but it is still clamped.
						switch (e.Button.Key)
						{							
							case "DecLin": val2 -= valedt2; break;
							case "DecPer": val2 -= val2 * valedt2 / 100; break;
							case "IncLin": val2 += valedt2; break;
							case "IncPer": val2 += val2 * valedt2 / 100; break;
						}
						// Results are kept within a byte. IncPer with 250 and 10 gives 275 and is
						// stored as 255, and DecLin with 5 and 10 gives -5 and is stored as 0.
						if (val2 < 0)
							val2 = 0;
						else if(val2 > 255)
							val2 = 255;
						grid2[pos.Row, pos.Column].Value = val2.ToString();
					}
				}
			}
		}

		/// <summary>
		/// Reads fields in a fixed order: an Int32 version and six strings, then, for version 1
		/// exactly, a regulator-pressure string and an Int32 that is discarded. Next come three Set
		/// strings, sensor-model, level and compensation strings, a UInt32 cylinder count and 170
		/// Int32 map values. Versions above 1 add four more strings. Any format, overflow or
		/// end-of-stream error is shown in a message box. The reader is closed in every case, and
		/// its underlying stream with it.
		/// </summary>
		internal void LoadConfigurationFromBinaryReader (BinaryReader br)
		{
			// Vehicle Info Object Created
			VehicleInfo vi = new VehicleInfo (true);

			// Catch and Anaysis Exception
			try
			{
				if (br != null)
				{				
					// Version
					int vers = br.ReadInt32();

					vi.Brand = br.ReadString ();
					vi.Model = br.ReadString ();
					vi.Type = br.ReadString ();
					vi.Year = Convert.ToUInt32 (br.ReadString());
					vi.MotorVolume = Convert.ToUInt32 (br.ReadString ());
					vi.HorsePower = Convert.ToUInt32 (br.ReadString());

					// Version=1 regulator pres added
					if (vers == 1)
					{
						vi.RegulatorPress = Convert.ToUInt32 (br.ReadString ());
						int dummy = br.ReadInt32 ();
					}

					vi.Set1 = Convert.ToByte (br.ReadString ());
					vi.Set2 = Convert.ToByte (br.ReadString ());
					vi.Set3 = Convert.ToByte (br.ReadString ());

					// Model tipi seçimi yapılıyor
					string model = br.ReadString ();
					byte md = Convert.ToByte (model);

					// A sensor model other than the two known ones falls back to
					// Model4250_Standart.
					if (md == (byte)setParameters.RepSensorType.Model4250_Standart || md == (byte)setParameters.RepSensorType.Model4250_DPF_Siegmann) 
						vi.Set4 = (setParameters.RepSensorType) md;
					else vi.Set4 = setParameters.RepSensorType.Model4250_Standart; // default

					byte level = Convert.ToByte (br.ReadString ());
					// An unknown level code matches no case, so vi.Lev keeps whatever the
					// VehicleInfo constructor gave it.
					switch (level)
					{
						case (byte)setParameters.LPGLevelSensorType.Huery_20_ltr : 
						case (byte)setParameters.LPGLevelSensorType.Huery_200_ltr : 
						case (byte)setParameters.LPGLevelSensorType.Huery_100_ltr : 
							vi.Lev = (setParameters.LPGLevelSensorType) level;
							break;
					}
					vi.MapCompensationConst = Convert.ToInt32 (br.ReadString ());
					// Stored as a byte through the array reference returned by SetInfo, so the
					// setInfo field itself is changed.
					SetInfo[0,4] = (byte)vi.MapCompensationConst;

					vi.CylinderCount = (setParameters.cylinderCount) br.ReadUInt32();

					// Only 17 rows by 10 columns are read. The extra row and column stay zero.
					int[,] vals = new int[18, 11];
					for (int row =0; row < 17; row++)
						for (int col=0; col < 10; col++)
							vals[row, col] = br.ReadInt32 ();

					for (int row =0; row < 17; row++)
						for (int col=0; col < 10; col++)
							mapGrid[row +1, col+1].Value = vals[row, col].ToString ();

					for (int col=1; col < grid2.Columns.Count; col++)
						grid2[1, col].Value = vals[col-1, 1].ToString ();

					if (vers>1)
					{
						vi.centerDiffPress = Convert.ToByte( br.ReadString());
						vi.EcuRunMode = (setParameters.EcuRunModes)Convert.ToByte( br.ReadString());
                        vi.UseCompansation = (setParameters.REPLICANT)Convert.ToByte(br.ReadString());
						vi.SEQUENTALINJECTON = (setParameters.InjectionSystem) Convert.ToByte( br.ReadString());


					}

					// The grid shows vi from this point, so the assignments after it change the
					// object without the grid being refreshed here.
					propertyGrid2.SelectedObject = vi;

					string logoFile = Application.StartupPath + Path.DirectorySeparatorChar + "logos" +
						Path.DirectorySeparatorChar + vi.Brand +  ".bmp";

					vi.ProductionDate = SetParameters.ProductionDate;

					if (File.Exists (logoFile))
					{
						System.Drawing.Image oldLogo = this.imgLogo.Image;
						// The previous logo is disposed only after the new one is in place. If no
						// bitmap named after the brand exists, the old logo stays.
						this.imgLogo.Image = System.Drawing.Image.FromFile (logoFile);
						if (oldLogo != null)
							oldLogo.Dispose();
						this.imgLogo.Visible = true;
					}
		
					// These replace the centerDiffPress and EcuRunMode values read above for
					// versions greater than 1.
					vi.centerDiffPress = 100;
					vi.EcuRunMode = setParameters.EcuRunModes.RunNormal;

					return;
				}
				// A null reader ends up here and is reported through the same message box as read
				// errors.
				throw new ApplicationException("Icsel Hata");
			}
			catch (Exception ex)
			{			
				MessageBox.Show (ex.Message, "Mimerel V-SGI", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			finally
			{
				if (br != null)
					br.Close ();
			}
		}
		
		/// <summary>
		/// One handler serves every stop button and the run-all button, and the button's Tag string
		/// picks the action. It first enables all of them and then disables only the pressed one,
		/// so at most one is disabled at a time. A Tag not listed leaves everything enabled and
		/// sends nothing. A sender that is not an UltraButton throws NullReferenceException.
		/// </summary>
		private void btnStop1_Click(object sender, System.EventArgs e)
		{
			btnStop1.Enabled = true;
			btnStop2.Enabled = true;
			btnStop3.Enabled = true;
			btnStop4.Enabled = true;
			btnStop5.Enabled = true;
			btnStop6.Enabled = true;
			btnStop7.Enabled = true;
			btnStop8.Enabled = true;
			btnRunAll.Enabled = true;

			switch ( (sender as UltraButton).Tag.ToString())
			{
				case "1" : 
					// Message 4370 with wParam 1 carries the injector number 1 to 8 as lParam. Tag
					// 9 sends 0 instead.
					Apis.SendMessage ( serverHandle , 4370 , 1, 1 );
					btnStop1.Enabled = false;
					break;
				case "2" : 
					Apis.SendMessage ( serverHandle , 4370 , 1, 2 );
					btnStop2.Enabled = false;
					break;
				case "3" : 
					Apis.SendMessage ( serverHandle , 4370 , 1, 3 );
					btnStop3.Enabled = false;
					break;
				case "4" : 
					Apis.SendMessage ( serverHandle , 4370 , 1, 4 );
					btnStop4.Enabled = false;
					break;
				case "5" : 
					Apis.SendMessage ( serverHandle , 4370 , 1, 5 );
					btnStop5.Enabled = false;
					break;
				case "6" : 
					Apis.SendMessage ( serverHandle , 4370 , 1, 6 );
					btnStop6.Enabled = false;
					break;
				case "7" : 
					Apis.SendMessage ( serverHandle , 4370 , 1, 7 );
					btnStop7.Enabled = false;
					break;
				case "8" : 
					Apis.SendMessage ( serverHandle , 4370 , 1, 8 );
					btnStop8.Enabled = false;
					break;
				case "9" :  //all sh/stp
					Apis.SendMessage ( serverHandle , 4370 , 1, 0 ); 
					btnRunAll.Enabled = false;
					break;
			}		
		}

		private void ultraTabPageControl25_Resize(object sender, System.EventArgs e)
		{
			// Centres the label when the page is larger and pins it to the edge otherwise. For
			// example, a width of 800 with a 600-wide label gives Left = 100.
			if (ultraTabPageControl25.Width > lblMapParameters.Width)
				lblMapParameters.Left = (ultraTabPageControl25.Width - lblMapParameters.Width)/2;
			else
				lblMapParameters.Left = 0;

			if (ultraTabPageControl25.Height > lblMapParameters.Height)
				lblMapParameters.Top = (ultraTabPageControl25.Height - lblMapParameters.Height)/2;
			else
				lblMapParameters.Top = 0;
		}

		private void SaveAutoC_Click(object sender, System.EventArgs e)
		{
			// Sends message 4370 with wParam 6. The returned success flag is not acted on.
			if (Apis.SendMessage ( serverHandle , 4370 , 6, 0 ))
			{
			}
		}

		/// <summary>
		/// Returns the array itself, not a copy, so callers can write cells through it.
		/// </summary>
		public static byte[,] SetInfo
		{
			get
			{
				return setInfo;
			}
		}		
		private Fuel_Mode FuelMode
		{
			get
			{
				return fuel_mode;
			}
			set
			{
				// Assigning the current mode does nothing, so controllerKernel_OnFuelModeChanged
				// runs only on real changes.
				if (value!=fuel_mode)
				{
					fuel_mode = value;					
					controllerKernel_OnFuelModeChanged();
				}
			}
		}

		internal connectionstate ConnectionState
		{
			get
			{
				return connectionState;
			}
			set
			{
				// Assigning the current state does nothing, so the controls are refreshed only on
				// transitions.
				if (value!= connectionState)
				{
					connectionState = value;
					switch (connectionState)
					{
						// noCanDevice and ECUNotFound disable the same controls and reset the
						// title, fuel-mode label and progress. They differ only in the status text
						// resource key.
						case connectionstate.noCanDevice : 
							btn_SaveToECU.Enabled = false;							

							btnStop1.Enabled = false;
							btnStop2.Enabled = false;
							btnStop3.Enabled = false;
							btnStop4.Enabled = false;
							btnStop5.Enabled = false;
							btnStop6.Enabled = false;
							btnStop7.Enabled = false;
							btnStop8.Enabled = false;
							btnRunAll.Enabled = false; 
							
							this.Text = ProductName;
							lblFuelMode.Text = "";

							ultraStatusBar1.Panels[0].ProgressBarInfo.Value = 0;
							ultraStatusBar1.Panels[3].Text = Shared.SR.GetString("LforCAN");
							break;
						case connectionstate.ECUNotFound :
							btn_SaveToECU.Enabled = false;							

							btnStop1.Enabled = false;
							btnStop2.Enabled = false;
							btnStop3.Enabled = false;
							btnStop4.Enabled = false;
							btnStop5.Enabled = false;
							btnStop6.Enabled = false;
							btnStop7.Enabled = false;
							btnStop8.Enabled = false;
							btnRunAll.Enabled = false; 

							this.Text = ProductName;
							lblFuelMode.Text = "";

							ultraStatusBar1.Panels[0].ProgressBarInfo.Value = 0;
							ultraStatusBar1.Panels[3].Text = Shared.SR.GetString("ConnectingEcu");
							break;
						case connectionstate.Connected :
							// Called before the buttons are enabled, so the fuel-mode display is
							// brought up to date as the connection starts.
							controllerKernel_OnFuelModeChanged();
							btn_SaveToECU.Enabled = true;							
							
							btnStop1.Enabled = true;
							btnStop2.Enabled = true;
							btnStop3.Enabled = true;
							btnStop4.Enabled = true;
							btnStop5.Enabled = true;
							btnStop6.Enabled = true;
							btnStop7.Enabled = true;
							btnStop8.Enabled = true;
							btnRunAll.Enabled = true; 
							
							// The title carries ecuVersion, so ecuVersion must be set before the
							// state becomes Connected.
							this.Text = ProductName + " ECU ver="+ ecuVersion.ToString();
							ultraStatusBar1.Panels[0].ProgressBarInfo.Value = 100;
							ultraStatusBar1.Panels[3].Text = Shared.SR.GetString("Working");							
							break;
					}
				}
			}
		}

		#region ProductionDateProperty

		internal static DateTime ProductionDate
		{
			get
			{
				// Read by LoadConfigurationFromBinaryReader to stamp each loaded VehicleInfo.
				return ProdDate;
			}
		}

		#endregion


		#region UnTouchableExceptionHandler

		private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			// The dialog is modal, so the UI thread waits on it before continuing.
			UException errorform = new UException(e);
			errorform.ShowDialog();		
		}

		private static void Application_ThreadExit(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MessageBox.Show("Application Thread Exit Ocuured="+Environment.NewLine+"Unexpected stu2");
		}
		
		#endregion

		#region Life Time
	
		private void autoCalibrationControl1_OnCalibrationChanged()
		{
		}

		private void cap_saveFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		private void cap_openFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A serverHandle of -1 skips the shutdown message.
			if (serverHandle == -1 )
				return;
		
			int i = 0;
			// Retries message 4370 with wParam 2 until it succeeds. The thirteenth failure makes i
			// 13 and gives up, after about 1.2 seconds of 100 ms sleeps. The close is never
			// cancelled either way.
			while (	!Apis.SendMessage ( serverHandle, 
					4370 , 
					2, 4370 ))
			{
				i++;
				if (i > 12) return;
				System.Threading.Thread.Sleep (100); 
			}
			// After a successful send, closing waits 700 ms more before the form goes away.
			System.Threading.Thread.Sleep (700);
		}


		private void ultraTabControl20_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
		}		
		#endregion
	}
}
