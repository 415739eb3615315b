/*
 * A dialog that collects a vehicle's settings in a property grid and a 17 by 10 map of numbers,
 * then writes them as a binary .ecu file under the application's Vehicles folder. The constructor
 * replaces the designer captions with localized text once InitializeComponent has built the
 * controls. The Load handler builds the map grid and binds vInfo to the property grid. Saving
 * reads vInfo and the grid cells, so the grid must be built first. When a connection is up,
 * loading from the ECU copies the main form's current parameters and map into vInfo and this grid.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace Mimerel
{
	/// <summary>
	/// Summary description for NewVehicle.
	/// </summary>
	public class NewVehicle : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// The one object edited through propertyGrid1, read by the save handler and overwritten by
		/// the ECU load.
		/// </summary>
		private VehicleInfo vInfo = new VehicleInfo(false);
		private System.Windows.Forms.Panel panel1;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.Misc.UltraButton btnKapat;
		private Infragistics.Win.Misc.UltraButton btnLoadFromECU;
		private Infragistics.Win.Misc.UltraButton btn_Kaydet;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.PropertyGrid propertyGrid1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox lblMapParameters;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit ultraMaskedEdit1;
		private SourceGrid2.Grid mapGrid;

		public NewVehicle()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Tab indexes follow the AddRange order. On the right side, ButtonsRight[0] is the
			// IncPer button and ButtonsRight[1] is IncLin, because editorButton3 was added before
			// editorButton4.
			ultraTabControl1.Tabs[0].Text = Shared.SR.GetString("Cpars");
			ultraTabControl1.Tabs[1].Text = Shared.SR.GetString("MPars");
			lblMapParameters.Text = Shared.SR.GetString("MPars");
			this.Text = Shared.SR.GetString("NewVehicle");
			btnKapat.Text = Shared.SR.GetString("Close");
			btnLoadFromECU.Text = Shared.SR.GetString("LFECU");
			btn_Kaydet.Text = Shared.SR.GetString("Save");
			(ultraMaskedEdit1.ButtonsLeft[0] as Infragistics.Win.UltraWinEditors.EditorButton).Text = 
				Shared.SR.GetString("DecLin");
			(ultraMaskedEdit1.ButtonsLeft[1] as Infragistics.Win.UltraWinEditors.EditorButton).Text = 
				Shared.SR.GetString("DecPer");
			(ultraMaskedEdit1.ButtonsRight[1] as Infragistics.Win.UltraWinEditors.EditorButton).Text = 
				Shared.SR.GetString("IncLin");
			(ultraMaskedEdit1.ButtonsRight[0] as Infragistics.Win.UltraWinEditors.EditorButton).Text = 
				Shared.SR.GetString("IncPer");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("DecLin");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("DecPer");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("IncPer");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("IncLin");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewVehicle));
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.lblMapParameters = new System.Windows.Forms.GroupBox();
			this.ultraMaskedEdit1 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.mapGrid = new SourceGrid2.Grid();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnKapat = new Infragistics.Win.Misc.UltraButton();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.btnLoadFromECU = new Infragistics.Win.Misc.UltraButton();
			this.btn_Kaydet = new Infragistics.Win.Misc.UltraButton();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl1.SuspendLayout();
			this.ultraTabPageControl2.SuspendLayout();
			this.lblMapParameters.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.propertyGrid1);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 1);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(564, 460);
			// 
			// propertyGrid1
			// 
			this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.propertyGrid1.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.propertyGrid1.Location = new System.Drawing.Point(0, 0);
			this.propertyGrid1.Name = "propertyGrid1";
			this.propertyGrid1.PropertySort = System.Windows.Forms.PropertySort.Categorized;
			this.propertyGrid1.Size = new System.Drawing.Size(564, 460);
			this.propertyGrid1.TabIndex = 0;
			this.propertyGrid1.ToolbarVisible = false;
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.lblMapParameters);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(564, 460);
			// 
			// lblMapParameters
			// 
			this.lblMapParameters.BackColor = System.Drawing.Color.Transparent;
			this.lblMapParameters.Controls.Add(this.ultraMaskedEdit1);
			this.lblMapParameters.Controls.Add(this.mapGrid);
			this.lblMapParameters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblMapParameters.Location = new System.Drawing.Point(5, 8);
			this.lblMapParameters.Name = "lblMapParameters";
			this.lblMapParameters.Size = new System.Drawing.Size(555, 452);
			this.lblMapParameters.TabIndex = 12;
			this.lblMapParameters.TabStop = false;
			this.lblMapParameters.Text = "Araç Harita Parametreleri";
			// 
			// ultraMaskedEdit1
			// 
			appearance7.TextHAlign = Infragistics.Win.HAlign.Center;
			this.ultraMaskedEdit1.Appearance = appearance7;
			editorButton1.Key = "DecLin";
			editorButton1.Text = "Eksilt Linear";
			editorButton2.Key = "DecPer";
			editorButton2.Text = "Eksilt Yuzde";
			this.ultraMaskedEdit1.ButtonsLeft.Add(editorButton1);
			this.ultraMaskedEdit1.ButtonsLeft.Add(editorButton2);
			editorButton3.Key = "IncPer";
			editorButton3.Text = "Arttir Yuzde";
			editorButton4.Key = "IncLin";
			editorButton4.Text = "Arttir Linear";
			this.ultraMaskedEdit1.ButtonsRight.Add(editorButton3);
			this.ultraMaskedEdit1.ButtonsRight.Add(editorButton4);
			this.ultraMaskedEdit1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.ultraMaskedEdit1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraMaskedEdit1.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
			this.ultraMaskedEdit1.InputMask = "nnn";
			this.ultraMaskedEdit1.Location = new System.Drawing.Point(3, 429);
			this.ultraMaskedEdit1.MaxValue = ((object)(100));
			this.ultraMaskedEdit1.MinValue = ((object)(1));
			this.ultraMaskedEdit1.Name = "ultraMaskedEdit1";
			this.ultraMaskedEdit1.Nullable = false;
			this.ultraMaskedEdit1.PromptChar = ' ';
			this.ultraMaskedEdit1.Size = new System.Drawing.Size(549, 20);
			this.ultraMaskedEdit1.TabIndex = 10;
			this.ultraMaskedEdit1.Text = "1";
			// 
			// mapGrid
			// 
			this.mapGrid.AutoSizeMinHeight = 10;
			this.mapGrid.AutoSizeMinWidth = 10;
			this.mapGrid.AutoStretchColumnsToFitWidth = false;
			this.mapGrid.AutoStretchRowsToFitHeight = false;
			this.mapGrid.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.mapGrid.CustomSort = false;
			this.mapGrid.GridToolTipActive = true;
			this.mapGrid.Location = new System.Drawing.Point(2, 15);
			this.mapGrid.Name = "mapGrid";
			this.mapGrid.Size = new System.Drawing.Size(550, 415);
			this.mapGrid.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.mapGrid.TabIndex = 9;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnKapat);
			this.panel1.Controls.Add(this.btnLoadFromECU);
			this.panel1.Controls.Add(this.btn_Kaydet);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 486);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(568, 56);
			this.panel1.TabIndex = 0;
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			// 
			// btnKapat
			// 
			this.btnKapat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnKapat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(162)));
			this.btnKapat.ImageList = this.imageList1;
			this.btnKapat.Location = new System.Drawing.Point(72, 16);
			this.btnKapat.Name = "btnKapat";
			this.btnKapat.Size = new System.Drawing.Size(128, 32);
			this.btnKapat.TabIndex = 10;
			this.btnKapat.TabStop = false;
			this.btnKapat.Text = "Kapat";
			this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			this.imageList1.Images.SetKeyName(3, "");
			this.imageList1.Images.SetKeyName(4, "");
			this.imageList1.Images.SetKeyName(5, "");
			this.imageList1.Images.SetKeyName(6, "");
			// 
			// btnLoadFromECU
			// 
			this.btnLoadFromECU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			appearance8.Image = resources.GetObject("appearance2.Image");
			this.btnLoadFromECU.Appearance = appearance8;
			this.btnLoadFromECU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(162)));
			this.btnLoadFromECU.ImageList = this.imageList1;
			this.btnLoadFromECU.Location = new System.Drawing.Point(224, 16);
			this.btnLoadFromECU.Name = "btnLoadFromECU";
			this.btnLoadFromECU.Size = new System.Drawing.Size(136, 32);
			this.btnLoadFromECU.TabIndex = 9;
			this.btnLoadFromECU.TabStop = false;
			this.btnLoadFromECU.Text = "Verileri ECU`dan Al";
			this.btnLoadFromECU.Click += new System.EventHandler(this.btnLoadFromECU_Click);
			// 
			// btn_Kaydet
			// 
			this.btn_Kaydet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance9.Image = 2;
			this.btn_Kaydet.Appearance = appearance9;
			this.btn_Kaydet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(162)));
			this.btn_Kaydet.ImageList = this.imageList1;
			this.btn_Kaydet.Location = new System.Drawing.Point(384, 16);
			this.btn_Kaydet.Name = "btn_Kaydet";
			this.btn_Kaydet.Size = new System.Drawing.Size(128, 32);
			this.btn_Kaydet.TabIndex = 8;
			this.btn_Kaydet.TabStop = false;
			this.btn_Kaydet.Text = "Kaydet";
			this.btn_Kaydet.Click += new System.EventHandler(this.btn_Kaydet_Click);
			// 
			// ultraTabControl1
			// 
			this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
			this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.Size = new System.Drawing.Size(568, 486);
			this.ultraTabControl1.TabIndex = 1;
			this.ultraTabControl1.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
			ultraTab3.TabPage = this.ultraTabPageControl1;
			ultraTab3.Text = "Araç Bilgileri";
			ultraTab4.TabPage = this.ultraTabPageControl2;
			ultraTab4.Text = "Harita Parametreleri";
			this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																									   ultraTab3,
																									   ultraTab4});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(564, 460);
			// 
			// NewVehicle
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(568, 542);
			this.Controls.Add(this.ultraTabControl1);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewVehicle";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "NewVehicle";
			this.Load += new System.EventHandler(this.NewVehicle_Load);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl2.ResumeLayout(false);
			this.lblMapParameters.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}
		/// <summary>
		/// Redim(18, 11) gives header row 0 and header column 0 plus 17 by 10 data cells. Each data
		/// cell starts at 0 and shares one string editor and one Snow background model.
		/// </summary>
		private void InitMapGridMatrix()
		{
			SourceGrid2.VisualModels.Common commonBackColor = new SourceGrid2.VisualModels.Common();
			commonBackColor.BackColor = Color.Snow;
			SourceGrid2.DataModels.EditorTextBox editor = new SourceGrid2.DataModels.EditorTextBox(typeof(string));
			mapGrid.Redim(18, 11);
			foreach (SourceGrid2.ColumnInfo colInfo in mapGrid.Columns)
				colInfo.Width = 50;
			foreach (SourceGrid2.RowInfo rowInfo in mapGrid.Rows)
					rowInfo.Height = 23;
			//Fill cells
			for (int r = 1; r < mapGrid.RowsCount; r++)
				for (int c = 1; c < mapGrid.ColumnsCount; c++)
					mapGrid[r,c] = new SourceGrid2.Cells.Real.Cell(0,editor,commonBackColor);
			for (int c = 0; c < mapGrid.ColumnsCount; c++)
			{
				// Column c is labelled with a span of ten, from (c-1)*10 to c*10, so column 1
				// reads "0-10" and column 10 reads "90-100". The corner cell is blank.
				SourceGrid2.Cells.Real.ColumnHeader ch1 = new SourceGrid2.Cells.Real.ColumnHeader(c > 0 ? string.Format("{0}-{1}",((c-1)*10).ToString(),(c*10).ToString()) : "");

				ch1.VisualModel = new SourceGrid2.VisualModels.FlatHeader();
				ch1.EnableSort = false;
				mapGrid[0, c] = ch1;
			}
			for (int r = 1; r < mapGrid.RowsCount; r++)
			{
				// Row r is labelled "(r-1)-r", so row 1 reads "0-1" and row 17 reads "16-17".
				SourceGrid2.Cells.Real.RowHeader ch2 = new SourceGrid2.Cells.Real.RowHeader(string.Format("{0}-{1}",(r-1).ToString(),(r).ToString()));
				ch2.VisualModel = new SourceGrid2.VisualModels.FlatHeader();
				mapGrid[r, 0] = ch2;
			}
			mapGrid.Columns[0].Width = 50;
		}

		/// <summary>
		/// The grid is built here, before any handler reads mapGrid cells. The cylinder count
		/// defaults to Cyl4 before binding so the property grid shows it.
		/// </summary>
		private void NewVehicle_Load(object sender, System.EventArgs e)
		{
			InitMapGridMatrix();
			vInfo.CylinderCount = Form1.setParameters.cylinderCount.Cyl4;
			propertyGrid1.SelectedObject = vInfo;
		}

		private void btnKapat_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btn_Kaydet_Click(object sender, System.EventArgs e)
		{
			// Only Model and Type must be non-empty, and Brand may be empty. Because Model is
			// already non-empty here, the path is always
			// StartupPath/Vehicles/Brand/Model/Type.ecu.
			if (vInfo.Model != "" && vInfo.Type != "")
			{
				string fPath = Application.StartupPath + Path.DirectorySeparatorChar + "Vehicles" + Path.DirectorySeparatorChar + vInfo.Brand + 
					(vInfo.Model != "" ? Path.DirectorySeparatorChar + vInfo.Model + Path.DirectorySeparatorChar :
					Path.DirectorySeparatorChar.ToString()) + vInfo.Type + ".ecu";
				// If the folder cannot be created, the save is abandoned with the reason shown.
				try
				{
					if (!Directory.Exists(Path.GetDirectoryName(fPath)))
						Directory.CreateDirectory(Path.GetDirectoryName(fPath));
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, Shared.SR.GetString("ProgName"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				// The file is built in memory and written whole at the end, replacing an existing
				// one, so the user is asked first and "No" keeps the old file; a map cell that holds
				// no number stops the save before the file is touched.
				if (File.Exists(fPath))
				{
					if (MessageBox.Show(Shared.SR.GetString("CFRep"),Shared.SR.GetString("ProgName"),MessageBoxButtons.YesNo,
						MessageBoxIcon.Question) == DialogResult.No)
						return;
				}
				MemoryStream vehicleFile = new MemoryStream();
				BinaryWriter writer = new BinaryWriter(vehicleFile);
				// The order below is the file layout and must match whatever reads it. It is a
				// leading int 2, then length-prefixed strings, with numbers stored as their text.
				// Next comes the cylinder count as an int, then 170 map ints row by row, then four
				// trailing strings.
				writer.Write(2);
				writer.Write(vInfo.Brand);
				writer.Write(vInfo.Model);
				writer.Write(vInfo.Type);
				writer.Write(vInfo.Year.ToString());
				writer.Write(vInfo.MotorVolume.ToString());
				writer.Write(vInfo.HorsePower.ToString());
				writer.Write(vInfo.Set1.ToString());
				writer.Write(vInfo.Set2.ToString());
				writer.Write(vInfo.Set3.ToString());
				// The values are cast to byte first, so the file holds the byte's decimal text.
				writer.Write(((byte)vInfo.Set4).ToString());
				writer.Write(((byte)vInfo.Lev).ToString());
				writer.Write(vInfo.MapCompensationConst.ToString());
				writer.Write((int)vInfo.CylinderCount);
				// The bounds 18 and 11 match the Redim in InitMapGridMatrix and skip header row 0
				// and header column 0.
				for (int r = 1; r < 18; r++)
				{
					for (int c = 1; c < 11; c++)
						writer.Write(Convert.ToInt32(mapGrid[r,c].Value));
				}
				writer.Write(vInfo.centerDiffPress.ToString());
				// Each value goes through Convert.ToByte and is then written as text, like the
				// other settings.
				writer.Write(Convert.ToByte(vInfo.EcuRunMode).ToString());
				writer.Write(Convert.ToByte(vInfo.UseCompansation).ToString());
				writer.Write(Convert.ToByte(vInfo.SEQUENTALINJECTON).ToString());
				File.WriteAllBytes(fPath, vehicleFile.ToArray());
				writer.Close();
				MessageBox.Show(Shared.SR.GetString("SaveSuccess"));
			}
			else
				MessageBox.Show(Shared.SR.GetString("saveErr1"),Shared.SR.GetString("ProgName"),
					MessageBoxButtons.OK,MessageBoxIcon.Hand);
		}

		/// <summary>
		/// If there is no connection, nothing happens and no message is shown.
		/// </summary>
		private void btnLoadFromECU_Click(object sender, System.EventArgs e)
		{
			if (Form1.mainForm.ConnectionState == Mimerel.Form1.connectionstate.Connected)
			{
				vInfo.Set1 = Form1.mainForm.SetParameters.Set1;
				vInfo.Set2 = Form1.mainForm.SetParameters.Set2;
				vInfo.Set3 = Form1.mainForm.SetParameters.Set3;
				vInfo.Set4 = Form1.mainForm.SetParameters.Set4;
				vInfo.Lev = Form1.mainForm.SetParameters.Lev;
				vInfo.MapCompensationConst = Form1.mainForm.SetParameters.MapCompensationConst;
				vInfo.EcuRunMode = Form1.mainForm.SetParameters.EcuRunMode;
				vInfo.UseCompansation = Form1.mainForm.SetParameters.UseCompansation;
				vInfo.centerDiffPress = Form1.mainForm.SetParameters.centerDiffPress;
				vInfo.FULLPERIODSHIFT = Form1.mainForm.SetParameters.FULLPERIODSHIFT;
				vInfo.CylinderCount = Form1.mainForm.SetParameters.CylinderCount;
				// Every cell is copied by index, headers included, from the main form's grid. That
				// grid must therefore be at least 18 by 11.
				for (int r = 0; r < mapGrid.Rows.Count; r++)
				{
					for (int c = 0; c < mapGrid.Columns.Count; c++)
						mapGrid[r,c].Value = Form1.mainForm.mapGrid[r,c].Value;
				}
				// The same object is reassigned so the property grid shows the copied values.
				propertyGrid1.SelectedObject = vInfo;
			}
		}
	}
}
