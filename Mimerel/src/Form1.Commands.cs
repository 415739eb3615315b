/*
 * Handles the form's startup, its toolbar commands, the change of UI language, panel layout on
 * resize, the map grid cursor and a few database helpers. One switch on the tool key routes every
 * toolbar click. Some keys send message 4370 to the window in serverHandle, some rewrite grid
 * cells and then call btn_SaveToECU_Click, and some reuse button handlers. The language keys set
 * the thread's CurrentUICulture first and then call OnLanguageChanged, which reads every caption
 * again through SR.GetString. The three capture buttons share the bypassKeyPressed flag, so that
 * checks changed from code are not handled as new clicks. CreateConnection, CreateCommand and
 * InsertData build connections from OLE DB style strings and write rows into a Map table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using SourceGrid2;
using SourceGrid2.Cells.Real;
using SourceGrid2.Cells.Virtual;
using SourceGrid2.Cells;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Mimerel;
using Infragistics.Win;
using Microsoft.Win32;
using System.Threading;
using Shared;
using System.Xml.Serialization;
using Infragistics.Win.UltraWinEditors;
using System.Globalization;

namespace Mimerel
{
	public partial class Form1 : System.Windows.Forms.Form
	{

		/// <summary>
		/// Entry point. It hooks both exception events before any form is built, then passes a new
		/// Form1 to SingleInstance.SingleApplication.Run rather than to Application.Run.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Both handlers are attached before new Form1() runs, so an exception thrown while the
			// form is being built can already reach CurrentDomain_UnhandledException.
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler (CurrentDomain_UnhandledException);
			
			SingleInstance.SingleApplication.Run(new Form1());


		}
		private void ultraTabPageControl2_Paint(object sender, PaintEventArgs e)
		{

		}

		private void ultraStatusBar1_Click(object sender, System.EventArgs e)
		{

		}


		private void ultraTabPageControl1_Paint(object sender, PaintEventArgs e)
		{

		}

		/// <summary>
		/// Stores the language key and then sets the text of every localized control again, so the
		/// whole form changes without a restart. The calling toolbar cases have already set
		/// CurrentUICulture, and every caption here is read after that change.
		/// </summary>
		private void OnLanguageChanged(string langKey)
		{
			CurrentLanguage=langKey;
			this.groupBox1.Text=SR.GetString("NSet2");
			SetParameters.ProductionDate = ProdDateString;
			this.propertyGrid2.SelectedObject=propertyGrid2.SelectedObject;
			this.lblManifoldPressure.Text = SR.GetString("Mpress");
			this.lblDifferantialPressure.Text = SR.GetString("Dpress");
			this.lblRegulatorPressure.Text= SR.GetString("Rpress");
			this.lblGasolineInjectors.Text= SR.GetString("GInjt");
			this.lblLPGInjectors.Text= SR.GetString("LInjt");
			// The gasoline and LPG timing headers use the same resource keys, C1S to C8S, one key
			// for each header index.
			this.hdrGasTim1.Tabs[0].Text=  SR.GetString("C1S");
			this.hdrGasTim2.Tabs[0].Text =   SR.GetString("C2S");
			this.hdrGasTim3.Tabs[0].Text =   SR.GetString("C3S");
			this.hdrGasTim4.Tabs[0].Text =   SR.GetString("C4S");
			this.hdrGasTim5.Tabs[0].Text =   SR.GetString("C5S");
			this.hdrGasTim6.Tabs[0].Text =   SR.GetString("C6S");
			this.hdrGasTim7.Tabs[0].Text =   SR.GetString("C7S");
			this.hdrGasTim8.Tabs[0].Text =   SR.GetString("C8S");
			this.SaveAutoC.Text =    SR.GetString("SAuto");
			this.hdrLPGTim1.Tabs[0].Text =   SR.GetString("C1S");
			this.hdrLPGTim2.Tabs[0].Text =   SR.GetString("C2S");
			this.hdrLPGTim3.Tabs[0].Text =   SR.GetString("C3S");
			this.hdrLPGTim4.Tabs[0].Text =   SR.GetString("C4S");
			this.hdrLPGTim5.Tabs[0].Text =   SR.GetString("C5S");
			this.hdrLPGTim6.Tabs[0].Text =   SR.GetString("C6S");
			this.hdrLPGTim7.Tabs[0].Text =   SR.GetString("C7S");
			this.hdrLPGTim8.Tabs[0].Text =   SR.GetString("C8S");
			this.ultraTabControl20.Tabs[0].Text = SR.GetString("Injt");
			this.ultraTabControl20.Tabs[1].Text = SR.GetString("MPars");
			this.ultraTabControl20.Tabs[2].Text = SR.GetString("AutoCalibration");
			this.lblMapParameters.Text=SR.GetString("MPars");
			this.ultraTabControl20.Tabs[3].Text =SR.GetString("Spars");
			this.ultraTabControl20.Tabs[4].Text =SR.GetString("Service");
			this.btn_NewVehicle.Text= SR.GetString("Ncar");
			this.btn_SaveToECU.Text= SR.GetString("Sdata");
			this.btn_SelectVehicle.Text=SR.GetString("Scar");
			this.ultraTabControl2.Tabs[0].Text=SR.GetString("Cpars");
			this.ultraTabControl1.Tabs[0].Text= SR.GetString("Pgauges");
			this.lblGasolineFirst.Text = SR.GetString("C1CylBE");
			this.lblLPGFirst.Text = SR.GetString("C1CylLE");
			this.lblLPGLevel.Text =  SR.GetString("LPGlev");
			this.lblTemperature.Text =  SR.GetString("Temp");
			this.btnStop1.Text =  SR.GetString("S1Enj");
			this.btnStop2.Text =  SR.GetString("S2Enj");
			this.btnStop3.Text =  SR.GetString("S3Enj");
			this.btnStop4.Text =  SR.GetString("S4Enj");
			this.btnStop5.Text =  SR.GetString("S5Enj");
			this.btnStop6.Text =  SR.GetString("S6Enj");
			this.btnStop7.Text =  SR.GetString("S7Enj");
			this.btnStop8.Text =  SR.GetString("S8Enj");
			this.btnRunAll.Text =  SR.GetString("RunAll");
			((EditorButton)this.ultraMaskedEdit1.ButtonsLeft[0]).Text=SR.GetString("DecLin");
			((EditorButton)this.ultraMaskedEdit1.ButtonsLeft[1]).Text=SR.GetString("DecPer");
			((EditorButton)this.ultraMaskedEdit1.ButtonsRight[1]).Text=SR.GetString("IncLin");
			((EditorButton)this.ultraMaskedEdit1.ButtonsRight[0]).Text=SR.GetString("IncPer");
			((EditorButton)this.ultraMaskedEdit2.ButtonsLeft[0]).Text=SR.GetString("DecLin");
			((EditorButton)this.ultraMaskedEdit2.ButtonsLeft[1]).Text=SR.GetString("DecPer");
			((EditorButton)this.ultraMaskedEdit2.ButtonsRight[1]).Text=SR.GetString("IncLin");
			((EditorButton)this.ultraMaskedEdit2.ButtonsRight[0]).Text=SR.GetString("IncPer");
			// The fuel-mode handler is called directly, with no fuel-mode event, so that any text
			// it sets is produced again under the new language.
			controllerKernel_OnFuelModeChanged();
			// Only status panel 3 depends on connectionState. A state other than the three listed
			// keeps the panel's earlier text.
			switch(this.connectionState)
			{
				case connectionstate.noCanDevice:
					this.ultraStatusBar1.Panels[3].Text = SR.GetString("LforCAN");
					break;
				case connectionstate.ECUNotFound:
					this.ultraStatusBar1.Panels[3].Text = SR.GetString("ConnectingEcu");
					break;
				case connectionstate.Connected:
					this.ultraStatusBar1.Panels[3].Text = SR.GetString("Working");
					break;
			}
			// The tool key is used as the resource key. Hidden tools are skipped, and a null
			// lookup leaves the tool as it was. A caption is replaced only when it is already
			// non-empty, so a tool with no caption gets only a tooltip.
			foreach	(ToolBase tl in this.ultraToolbarsManager1.Tools)
			{
				if(tl.SharedProps.Visible == false)
					continue;
				string str= SR.GetString(tl.Key);
				if(str!=null)
				{
					tl.SharedProps.ToolTipText = str;
					if(tl.SharedProps.Caption!=null && tl.SharedProps.Caption!="")
						tl.SharedProps.Caption = str;
				}
			}
			this.txt_Loading.Text = Shared.SR.GetString("dldingVars");
		}

		/// <summary>
		/// Sends each toolbar click to the action for its tool key. Any key not listed in the
		/// switch does nothing.
		/// </summary>
		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			string wsKey;
			// If reading e.Tool.Key throws, the handler returns at once, so the switch below never
			// reads a key that failed.
			try
				{
				wsKey = e.Tool.Key;
				}
			catch
			{
				return;
			}


			switch (e.Tool.Key)
			{
				case "Modify":

					// Modify, IdlingCalibration and RoadCalibration post message 4370 to
					// serverHandle with wParam 8, 6 and 7 and lParam 0. Both outcomes of
					// SendMessage lead to the same break.
					if(Apis.SendMessage(serverHandle , 4370, 8, 0))
						break;
					break;
				case "IdlingCalibration":
		
					if(Apis.SendMessage(serverHandle , 4370, 6, 0))
						break;
				break;

				case "RoadCalibration":

					if(Apis.SendMessage(serverHandle , 4370, 7, 0))
						break;
				break;
				case "Scar":

					// The button handlers are reused with null sender and args, so they must not
					// read either one.
					btn_SelectVehicle_Click(null,null);
					break;
				case "Ncar":

					btn_NewVehicle_Click(null,null);
					break;

				// The culture is set before OnLanguageChanged so the lookups there already see the
				// new language. English uses the empty name, which is the invariant culture.
				case "Türkçe":
					string lang="tr-TR";
					Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
					OnLanguageChanged(lang);
					break;


				case "English":
					// lang is declared in the Türkçe section, but its scope is the whole switch
					// block, so the later sections assign it without declaring it again.
					lang="";
					Thread.CurrentThread.CurrentUICulture = new CultureInfo("");
					OnLanguageChanged(lang);
					break;

				case "Russian":
					lang="ru-RU";
					Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
					OnLanguageChanged(lang);
					break;
				case "German":
					lang="de-DE";
					Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
					OnLanguageChanged(lang);
					break;

				case "ResetECUMap":
					// Writes 255 into row 1 of grid2, columns 0 through 17: 18 cells in all.
					for(int i = 0; i <18; i++)
					{
						this.grid2[1, i].Value=255;
					}
					break;

				case "SaveECUMapSta2":
					// Loop index i picks grid2's row 1 when i is 1 and mapGrid column i+1
					// otherwise; grid2's change handler copies row 1 into mapGrid column 2, so
					// every map cell gets the default.
					for(int i = 0; i<10; i++)
					{
						if(i==1)
						{
							this.grid2[i, 1].Value=229;
							this.grid2[i, 2].Value=229;
							this.grid2[i, 3].Value=229;
							this.grid2[i, 4].Value=229;
							this.grid2[i, 5].Value=229;
							this.grid2[i, 6].Value=229;
							this.grid2[i, 7].Value=229;
							this.grid2[i, 8].Value=229;
							this.grid2[i, 9].Value=229;
							this.grid2[i, 10].Value=229;
							this.grid2[i, 11].Value=229;
							this.grid2[i, 12].Value=229;
							this.grid2[i, 13].Value=229;
							this.grid2[i, 14].Value=229;
							this.grid2[i, 15].Value=229;
							this.grid2[i, 16].Value=229;
							this.grid2[i, 17].Value=229;
						}
						else
						{
							// For i = 3 this sets rows 1 to 17 of mapGrid column 4. Over the loop
							// the columns written this way are 1 and 3 to 10.
							this.mapGrid[1, i+1].Value=229;
							this.mapGrid[2, i+1].Value=229;
							this.mapGrid[3, i+1].Value=229;
							this.mapGrid[4, i+1].Value=229;
							this.mapGrid[5, i+1].Value=229;
							this.mapGrid[6, i+1].Value=229;
							this.mapGrid[7, i+1].Value=229;
							this.mapGrid[8, i+1].Value=229;
							this.mapGrid[9, i+1].Value=229;
							this.mapGrid[10, i+1].Value=229;
							this.mapGrid[11, i+1].Value=229;
							this.mapGrid[12, i+1].Value=229;
							this.mapGrid[13, i+1].Value=229;
							this.mapGrid[14, i+1].Value=229;
							this.mapGrid[15, i+1].Value=229;
							this.mapGrid[16, i+1].Value=229;
							this.mapGrid[17, i+1].Value=229;
						}
					}
					
					// The map cells and these fixed SetParameters values must all be in place
					// before btn_SaveToECU_Click, because the save sends whatever they hold at
					// that moment.
					SetParameters.Set1=30;
					SetParameters.Set2=4;
					SetParameters.Set3=1;
					SetParameters.Set4 = setParameters.RepSensorType.Model4250_Standart;
					SetParameters.Lev = setParameters.LPGLevelSensorType.Standart;
					SetParameters.MapCompensationConst = 100;
					SetParameters.centerDiffPress = 100;
					btn_SaveToECU_Click(null, null);
					break;

				// Does the same grid writes, parameter values and save as SaveECUMapSta2, so the
				// two keys give the same result. A change to one should be made to the other as
				// well.
				case "SaveECUMapSta":
					for(int i = 0; i<10; i++)
					{
						if(i==1)
						{
							this.grid2[i, 1].Value=229;
							this.grid2[i, 2].Value=229;
							this.grid2[i, 3].Value=229;
							this.grid2[i, 4].Value=229;
							this.grid2[i, 5].Value=229;
							this.grid2[i, 6].Value=229;
							this.grid2[i, 7].Value=229;
							this.grid2[i, 8].Value=229;
							this.grid2[i, 9].Value=229;
							this.grid2[i, 10].Value=229;
							this.grid2[i, 11].Value=229;
							this.grid2[i, 12].Value=229;
							this.grid2[i, 13].Value=229;
							this.grid2[i, 14].Value=229;
							this.grid2[i, 15].Value=229;
							this.grid2[i, 16].Value=229;
							this.grid2[i, 17].Value=229;
						}
						else
						{
							this.mapGrid[1, i+1].Value=229;
							this.mapGrid[2, i+1].Value=229;
							this.mapGrid[3, i+1].Value=229;
							this.mapGrid[4, i+1].Value=229;
							this.mapGrid[5, i+1].Value=229;
							this.mapGrid[6, i+1].Value=229;
							this.mapGrid[7, i+1].Value=229;
							this.mapGrid[8, i+1].Value=229;
							this.mapGrid[9, i+1].Value=229;
							this.mapGrid[10, i+1].Value=229;
							this.mapGrid[11, i+1].Value=229;
							this.mapGrid[12, i+1].Value=229;
							this.mapGrid[13, i+1].Value=229;
							this.mapGrid[14, i+1].Value=229;
							this.mapGrid[15, i+1].Value=229;
							this.mapGrid[16, i+1].Value=229;
							this.mapGrid[17, i+1].Value=229;
						}
					}
					
					SetParameters.Set1=30;
					SetParameters.Set2=4;
					SetParameters.Set3=1;
					SetParameters.Set4 = setParameters.RepSensorType.Model4250_Standart;
					SetParameters.Lev = setParameters.LPGLevelSensorType.Standart;
					SetParameters.MapCompensationConst = 100;
					SetParameters.centerDiffPress = 100;
					btn_SaveToECU_Click(null, null);



					break;
				case "Chg":

					// A serverHandle of -1 means there is no server window, so nothing is sent. In
					// gasoline mode LPG is asked for; in LPG or changing-to-LPG mode gasoline.
					if(serverHandle!= -1)
					{
						// A fuel mode other than Gasoline, Lpg or ChangingToLpg sends nothing.
						if(this.FuelMode == Fuel_Mode.Gasoline)
						{
							if(Apis.SendMessage(serverHandle , 4370, 0, (int)Fuel_Mode.Lpg))
								break;
						}
						else if(this.FuelMode == Fuel_Mode.Lpg || this.FuelMode == Fuel_Mode.ChangingToLpg)
						{
							if(Apis.SendMessage(serverHandle , 4370, 0, (int)Fuel_Mode.Gasoline))
								break;
						}

					}
					break;
				// The Gasoline key is accepted here but starts no action.
				case "Gasoline":
					break;

				case "SaveToECU":

					btn_SaveToECU_Click(null,null);
					break;
				case "OpenCaptured":
					// The dialog results are not read in this handler.
					cap_openFileDialog.ShowDialog();

					break;

				case "SaveCaptured":
					this.cap_saveFileDialog.ShowDialog();
					break;

				// StartCapture, StopCapture and PlayCapture act as one group of state buttons.
				// Checking one unchecks the other two. If a click unchecks the only checked
				// button, it is checked again, so the three cannot all end up unchecked from that
				// state.
				case "StartCapture":
					if(this.bypassKeyPressed)
						break;
					if(((StateButtonTool)this.ultraToolbarsManager1.Tools["StartCapture"]).Checked)
					{
						// The flag is raised around the Checked changes made from code, so any
						// ToolClick those changes raise returns at the check above instead of
						// running this logic again.
						this.bypassKeyPressed=true;
						((StateButtonTool)this.ultraToolbarsManager1.Tools["StopCapture"]).Checked = false;
						((StateButtonTool)this.ultraToolbarsManager1.Tools["PlayCapture"]).Checked = false;
				
						this.bypassKeyPressed=false;
					}
					else if(!((StateButtonTool)this.ultraToolbarsManager1.Tools["StopCapture"]).Checked &&
						!((StateButtonTool)this.ultraToolbarsManager1.Tools["PlayCapture"]).Checked)
					{
						this.bypassKeyPressed=true;
						(e.Tool as StateButtonTool).Checked = true;
						this.bypassKeyPressed=false;
					}

				
					// DoEvents processes the pending window messages three times before the
					// handler returns.
					Application.DoEvents();
					Application.DoEvents();
					Application.DoEvents();
					break;

				// Same rules as StartCapture, with StopCapture as the button being clicked.
				case "StopCapture":
					if(this.bypassKeyPressed)
						break;
					if(((StateButtonTool)this.ultraToolbarsManager1.Tools["StopCapture"]).Checked)
					{
						this.bypassKeyPressed=true;
						((StateButtonTool)this.ultraToolbarsManager1.Tools["StartCapture"]).Checked = false;
						((StateButtonTool)this.ultraToolbarsManager1.Tools["PlayCapture"]).Checked = false;
				
						this.bypassKeyPressed=false;
					}
					else if(!((StateButtonTool)this.ultraToolbarsManager1.Tools["StartCapture"]).Checked &&
						!((StateButtonTool)this.ultraToolbarsManager1.Tools["PlayCapture"]).Checked)
					{
						this.bypassKeyPressed=true;
						(e.Tool as StateButtonTool).Checked = true;
						this.bypassKeyPressed=false;
					}

					Application.DoEvents();
					Application.DoEvents();
					Application.DoEvents();
					break;
				// Same rules as StartCapture, with PlayCapture as the button being clicked.
				case "PlayCapture":
				
					if(this.bypassKeyPressed)
						break;
					if(((StateButtonTool)this.ultraToolbarsManager1.Tools["PlayCapture"]).Checked)
					{
						this.bypassKeyPressed=true;
						((StateButtonTool)this.ultraToolbarsManager1.Tools["StopCapture"]).Checked = false;
						((StateButtonTool)this.ultraToolbarsManager1.Tools["StartCapture"]).Checked = false;
				
						this.bypassKeyPressed=false;
					}
					else if(!((StateButtonTool)this.ultraToolbarsManager1.Tools["StopCapture"]).Checked &&
						!((StateButtonTool)this.ultraToolbarsManager1.Tools["StartCapture"]).Checked)
					{
						this.bypassKeyPressed=true;
						(e.Tool as StateButtonTool).Checked = true;
						this.bypassKeyPressed=false;
					}

					Application.DoEvents();
					Application.DoEvents();
					Application.DoEvents();
					break;

			}
		}


		private void Form1_Fill_Panel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

		}

		private void ultraTabControl2_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{

		}

		/// <summary>
		/// Splits the page height among three gauge labels, with a 3-pixel gap under each of the
		/// first two. For a height of 300 each label is (300-9)/3 = 97 pixels high, and the second
		/// and third labels start 3 pixels below the bottom of the one above. The integer division
		/// drops any remainder.
		/// </summary>
		private void ultraTabPageControl1_Resize(object sender, System.EventArgs e)
		{
			lblManifoldPressure.Height = (ultraTabPageControl1.Height-9)/3;
			lblDifferantialPressure.Height = lblManifoldPressure.Height;
			lblDifferantialPressure.Top = lblManifoldPressure.Bottom+3;
			lblRegulatorPressure.Height = lblManifoldPressure.Height;
			lblRegulatorPressure.Top = lblDifferantialPressure.Bottom+3;
		}

		private void panel1_Resize(object sender, System.EventArgs e)
		{
			// ultraTabControl2 gets the width of panel1 that is left over beside ultraTabControl1.
			this.ultraTabControl2.Width = panel1.Width-ultraTabControl1.Width; 
		}

		private void ultraTabPageControl2_Resize(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Reads the positions set by ultraTabPageControl1_Resize: the RPM label is lined up with
		/// the regulator label. The two "first" labels are stacked above RPM, and the temperature
		/// and LPG level labels fill the space from the manifold label's top down to the gasoline
		/// label. The result is only right after that other handler has run.
		/// </summary>
		private void ultraTabPageControl3_Resize(object sender, System.EventArgs e)
		{
			this.lblRPM.Top = lblRegulatorPressure.Top;
			this.lblRPM.Height=lblRegulatorPressure.Height;
			
			this.lblLPGFirst.Top = lblRPM.Top-lblLPGFirst.Height;
			this.lblGasolineFirst.Top = lblLPGFirst.Top-lblGasolineFirst.Height;
			
			this.lblTemperature.Top = this.lblManifoldPressure.Top;
			this.lblTemperature.Height = this.lblGasolineFirst.Top-this.lblTemperature.Top;						
			this.lblTemperature.Left = this.lblRPM.Right - this.lblTemperature.Width;

			this.lblLPGLevel.Top = this.lblManifoldPressure.Top;
			this.lblLPGLevel.Height = this.lblTemperature.Height;						
			this.lblLPGLevel.Left = this.lblRPM.Left;

		}

		//Grid point
		private Point GridPoint
		{
			get
			{
				return gridPoint;
			}
			// Moves the highlighted cell. The old cell turns white before the field changes, and
			// then the new one turns yellow, so only one cell stays highlighted. When ecuVersion
			// is above 7, only Y counts, and it picks column Y+1 of grid2 row 1. With 18 columns,
			// Y = 17 is rejected, a message box shows 17, and the point stays the same. Otherwise
			// row Y+1 and column X+1 of mapGrid are used, and a value out of range is ignored
			// without a message. Negative values are not checked.
			set
			{
				if( ecuVersion >7)
				{
					if(value.Y+1 < grid2.Columns.Count)
					{
						this.grid2[1, this.gridPoint.Y+1].Color = System.Drawing.Color.White;
						gridPoint = value;
						this.grid2[1, this.gridPoint.Y+1].Color = System.Drawing.Color.Yellow;
					}
					else
						MessageBox.Show(value.Y.ToString()) ;
				}
				else
				{
					if(value.Y < this.mapGrid.Rows.Count - 1 && value.X < this.mapGrid.Columns.Count - 1)
					{
						this.mapGrid[this.gridPoint.Y+1, this.gridPoint.X+1].Color = System.Drawing.Color.White;
						gridPoint = value;
						this.mapGrid[this.gridPoint.Y+1, this.gridPoint.X+1].Color = System.Drawing.Color.Yellow;
					}
				}
			}
		}


		//Get connection value
		private static string GetConnectionStringElement(string ConnectionString, string Key)
		{
			// Returns the value after the first match of Key, up to the next ";", or null if Key
			// is not found. Key is expected to end in "=". For "Data Source=db;Initial Catalog=c",
			// the key "Data Source=" gives "db". "Initial Catalog=" finds no ";" after it, so the
			// length comes out negative and the rest of the string, "c", is returned. The match is
			// case-sensitive, and it can also hit the key's text inside another element's value.
			int IndexOfKey = ConnectionString.IndexOf(Key);

			if (IndexOfKey == -1) 
			{
				return null;
			} 
			else 
			{
				int IndexOfStart = ConnectionString.IndexOf("=", IndexOfKey) + 1;
				int IndexOfEnd = ConnectionString.IndexOf(";", IndexOfKey) - IndexOfStart;

				if (IndexOfEnd < 0)
				{
					return ConnectionString.Substring(IndexOfStart);
				}
				else
				{
					return ConnectionString.Substring(IndexOfStart, IndexOfEnd);
				}
			} 
		}


		private static string GetODBCConnectionStringFromOLEDBConnectionString(string ConnectionString)
		{
			// Builds an ODBC string for the Access driver, with DSN taken from Data Source and DBQ
			// from Initial Catalog. An element that is missing gives null, which string.Format
			// writes as an empty value.
			return string.Format("MaxBufferSize=2048;FIL=MS Access;DSN={0};PageTimeout=5;UID=admin;DBQ={1};DriverId=25"
				, GetConnectionStringElement(ConnectionString, "Data Source=")
				, GetConnectionStringElement(ConnectionString, "Initial Catalog="));
		}


		/// <summary>
		/// Returns an unopened connection, or null. Null comes back when Initial Catalog is missing
		/// or empty, when Provider matches no case exactly, or when the connection constructor
		/// throws. MSOLAP, MSOLAP.2, MSDAORA.1 and SQLOLEDB.1 get an OleDbConnection with the
		/// string unchanged. MSDASQL.1 gets an OdbcConnection built from the converted string.
		/// ADsDSOObject breaks out of the switch and reaches the final return null. The caller must
		/// open the connection and close it.
		/// </summary>
		internal static IDbConnection CreateConnection(string Provider, string ConnectionString)
		{
			IDbConnection connection = null;

			string InitialCatalog = GetConnectionStringElement(ConnectionString, "Initial Catalog=");

			if ((InitialCatalog != null) && (InitialCatalog != ""))
			{
				switch (Provider)
				{
					case "ADsDSOObject":
					{//ADSI OLEDB provider
						break;
					}
					case "Microsoft.Jet.OLEDB.4.0":
					{//MS Jet OLEDB 4.0 
						goto case "TODO";
					}
					case "DTSPackageDSO":
					{// OLEDB provider for DTS Package
						goto case "TODO";
					}
					case "MSIDXS.1":
					{//OLEDB provider for Microsoft Indexing Service
						goto case "TODO";
					}
					case "MSDAORA.1":
					{//Oracle provider for OLEDB
						goto case "SQLOLEDB.1";
					}
					case "MSUSP.10":
					{//MSAO of Microsoft Site Server and Commerce Server
						goto case "TODO";
					}
					case "MSDAOSP.1":
					{//MSOSP
						goto case "TODO";
					}
					case "MSDataShape.1":
					{//OLEDB Persistence Provider
						goto case "TODO";
					}
					case "SQLReplication.OLEDB.1":
					{//Replication of Microsoft SQLServer
						goto case "TODO";
					}
					case "EMPOLEDBVS71.1":
					{//Visual Studio 7.0
						goto case "TODO";
					}
					case "MSOLAP":
					{//OLE DB Provider for OLAP Services
						goto case "MSOLAP.2";
					}
					case "MSOLAP.2":
					{//OLEDB provider for Microsoft OLAP
						try
						{
							connection = new System.Data.OleDb.OleDbConnection(ConnectionString);
							return connection;
						}
						catch {return null;}
					}
					case "SQLOLEDB.1":
					{//OLEDB provider for SQL Server
						try
						{
							connection = new System.Data.OleDb.OleDbConnection(ConnectionString);
							return connection;
						}
						catch {return null;}
					}
					case "MSDASQL.1":
					{//OLEDB provider for ODBC Data Source Name
						try
						{
							connection = new System.Data.Odbc.OdbcConnection(GetODBCConnectionStringFromOLEDBConnectionString(ConnectionString));
							return connection;
						}
						catch {return null;}
					}
					case "TODO":
					{
						return null;
					}
					default:
					{
						return null;
					}
				}
			}
			return null;
		}


		public static IDbCommand CreateCommand(string connectionString)
		{
			// The SqlConnection is opened here, and an error while opening is not caught. The
			// returned command owns the open connection, so the caller must close it through the
			// command's Connection property.
			IDbConnection SqlConnection = new System.Data.SqlClient.SqlConnection(connectionString);
			SqlConnection.Open();
			IDbCommand SqlCommand = new System.Data.SqlClient.SqlCommand();
			SqlCommand.Connection = SqlConnection;
			return SqlCommand;
		}


		/// <summary>
		/// Writes one row to Map, putting rpm, map, injtime and mode into RPM, Map, Inj and Mode in
		/// that order. The four ints are formatted straight into the SQL text as numeric literals.
		/// </summary>
		private void InsertData(int rpm, int injtime, int map, int mode)
		{
			IDbConnection SqlConnection =  CreateConnection(provider, conStr);
			try
			{

				// If CreateConnection returned null, Open throws here. That error, like every
				// other error in the block, is caught and dropped, so a failed insert gives no
				// signal to the caller.
				SqlConnection.Open();
				using(IDbCommand SqlCommand = SqlConnection.CreateCommand())
				{
					SqlCommand.CommandText = string.Format("Insert into Map(RPM,Map,Inj,Mode) Values({0},{1},{2},{3})",
						rpm, map, injtime,mode);
					SqlCommand.ExecuteNonQuery();
				}

			}
			catch
			{
			}
			finally
			{
				if(SqlConnection != null)
					SqlConnection.Close();
			}
	
		}
		

		private void timer1_Tick(object sender, System.EventArgs e)
		{
            // Turning Enabled off and on again stops and restarts timer1, so its next tick comes a
            // full Interval after this one.
            timer1.Enabled = false;
            timer1.Enabled = true;
		}


	}
}
