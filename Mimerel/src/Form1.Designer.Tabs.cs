/*
 * Lays out and configures the controls of Form1's tabbed work area. This covers a masked number
 * editor and a grid, a page built around autoCalibrationControl1, a property page, a page of nine
 * buttons, a panel of gauges, and the inner tab control with its bottom command panel.
 * InitializeTabs first creates local helper objects (editor buttons, gauge parts, tabs,
 * appearances). It then sets properties on form fields, nests children with Controls.Add, docks
 * them, and wires events to Form1 handlers. It only assigns to the fields and never constructs
 * them, so every field it touches must already exist when it runs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinStatusBar;
using System.Collections.Generic;

namespace Mimerel
{
    public partial class Form1 : System.Windows.Forms.Form
    {
	    
		#region Designer Generated Code
		/// <summary>
		/// Each section configures a parent before or after its children, but the order of
		/// Controls.Add calls within one parent matters for docking. Images come from Form1's
		/// resource set through the manager created below. Every event hookup uses +=, so running
		/// this method twice would attach each handler twice.
		/// </summary>
		private void InitializeTabs()
		{
			#region UltraEditors Editors init.
			// The key string given to each button is what tells them apart. All four buttons of an
			// editor raise that editor's one EditorButtonClick event, so the key is the data a
			// handler has to separate them.
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("DecLin");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("DecPer");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("IncPer");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("IncLin");
			// Resources are looked up by "controlName.Property" keys in Form1's resource set.
			// Renaming a control here without renaming its resource entry leaves GetObject without
			// a matching key.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			// Used only to centre the text of ultraMaskedEdit2; ultraMaskedEdit1 gets no
			// appearance object here.
			Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
			// A second, separate set of four buttons for ultraMaskedEdit2, carrying the same four
			// keys as the first set. That lets both editors' click handlers test the same key
			// strings.
			Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("DecLin");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("DecPer");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("IncPer");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("IncLin");
			// Dundas gauge parts are created as locals and handed to their gauge's collections
			// further down. Each of the five gauge controls ends up with exactly one InputValue
			// named "Default" (inputValue12 to inputValue16).
			Dundas.Gauges.WinControl.NumericIndicator numericIndicator12 = new Dundas.Gauges.WinControl.NumericIndicator();
			Dundas.Gauges.WinControl.InputValue inputValue12 = new Dundas.Gauges.WinControl.InputValue();
			Dundas.Gauges.WinControl.NumericIndicator numericIndicator13 = new Dundas.Gauges.WinControl.NumericIndicator();
			Dundas.Gauges.WinControl.InputValue inputValue13 = new Dundas.Gauges.WinControl.InputValue();
			Dundas.Gauges.WinControl.LinearGauge linearGauge12 = new Dundas.Gauges.WinControl.LinearGauge();
			Dundas.Gauges.WinControl.LinearPointer linearPointer12 = new Dundas.Gauges.WinControl.LinearPointer();
			Dundas.Gauges.WinControl.LinearScale linearScale12 = new Dundas.Gauges.WinControl.LinearScale();
			Dundas.Gauges.WinControl.InputValue inputValue14 = new Dundas.Gauges.WinControl.InputValue();
			Dundas.Gauges.WinControl.LinearGauge linearGauge13 = new Dundas.Gauges.WinControl.LinearGauge();
			Dundas.Gauges.WinControl.LinearPointer linearPointer13 = new Dundas.Gauges.WinControl.LinearPointer();
			Dundas.Gauges.WinControl.LinearScale linearScale13 = new Dundas.Gauges.WinControl.LinearScale();
			Dundas.Gauges.WinControl.NumericIndicator numericIndicator14 = new Dundas.Gauges.WinControl.NumericIndicator();
			Dundas.Gauges.WinControl.InputValue inputValue15 = new Dundas.Gauges.WinControl.InputValue();
			Dundas.Gauges.WinControl.CircularGauge circularGauge12 = new Dundas.Gauges.WinControl.CircularGauge();
			Dundas.Gauges.WinControl.CircularPointer circularPointer12 = new Dundas.Gauges.WinControl.CircularPointer();
			Dundas.Gauges.WinControl.CircularRange circularRange12 = new Dundas.Gauges.WinControl.CircularRange();
			Dundas.Gauges.WinControl.CircularScale circularScale12 = new Dundas.Gauges.WinControl.CircularScale();
			Dundas.Gauges.WinControl.GaugeLabel gaugeLabel12 = new Dundas.Gauges.WinControl.GaugeLabel();
			Dundas.Gauges.WinControl.NumericIndicator numericIndicator15 = new Dundas.Gauges.WinControl.NumericIndicator();
			Dundas.Gauges.WinControl.InputValue inputValue16 = new Dundas.Gauges.WinControl.InputValue();
			#endregion
			// Tab numbering does not follow display order. The AddRange call near the end of the
			// method fixes the order as 21, 22, 20, 19, 23.
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab21 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab22 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab20 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab19 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab23 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			// appearance120 and appearance111 pick images by index from imageList1 for
			// btn_SelectVehicle and btn_SaveToECU.
			Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
			((Infragistics.Shared.KeyedSubObjectBase)(editorButton1)).Key = "DecLin";
			// Key is set again through the keyed base type to the same string passed to the
			// constructor. The caption is only display text; the key is the identifying value.
			editorButton1.Text = "Eksilt Linear";
			((Infragistics.Shared.KeyedSubObjectBase)(editorButton2)).Key = "DecPer";
			editorButton2.Text = "Eksilt Yuzde";
			// DecLin and DecPer go into the left button collection, IncPer and IncLin into the
			// right one. That puts the two "Eksilt" captions on one side and the two "Arttir"
			// captions on the other.
			ultraMaskedEdit1.ButtonsLeft.Add((Infragistics.Win.UltraWinEditors.EditorButtonBase)(editorButton1));
			ultraMaskedEdit1.ButtonsLeft.Add((Infragistics.Win.UltraWinEditors.EditorButtonBase)(editorButton2));
			((Infragistics.Shared.KeyedSubObjectBase)(editorButton3)).Key = "IncPer";
			editorButton3.Text = "Arttir Yuzde";
			((Infragistics.Shared.KeyedSubObjectBase)(editorButton4)).Key = "IncLin";
			editorButton4.Text = "Arttir Linear";
			ultraMaskedEdit1.ButtonsRight.Add((Infragistics.Win.UltraWinEditors.EditorButtonBase)(editorButton3));
			ultraMaskedEdit1.ButtonsRight.Add((Infragistics.Win.UltraWinEditors.EditorButtonBase)(editorButton4));
			// Office2000 style here, while ultraMaskedEdit2 uses OfficeXP, so the two editors are
			// drawn differently.
			ultraMaskedEdit1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
			// Bottom docking overrides the y of 429 from Location once the parent lays out, and
			// stretches the editor to the parent's width.
			ultraMaskedEdit1.Dock = System.Windows.Forms.DockStyle.Bottom;
			// The value is handled as a double, but the three-position mask "nnn" has no decimal
			// point, so only whole numbers of up to three digits can be typed. MinValue 1 and
			// MaxValue 100 (boxed ints) narrow that to 1..100.
			ultraMaskedEdit1.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
			ultraMaskedEdit1.InputMask = "nnn";
			ultraMaskedEdit1.Location = new System.Drawing.Point(3, 429);
			ultraMaskedEdit1.MaxValue = ((object)(100));
			ultraMaskedEdit1.MinValue = ((object)(1));
			ultraMaskedEdit1.Name = "ultraMaskedEdit1";
			// With Nullable false the editor must always hold a value. The starting Text "1" sits
			// exactly at MinValue.
			ultraMaskedEdit1.Nullable = false;
			// A space prompt character leaves unfilled mask positions blank instead of showing a
			// placeholder.
			ultraMaskedEdit1.PromptChar = ' ';
			ultraMaskedEdit1.Size = new System.Drawing.Size(549, 20);
			ultraMaskedEdit1.TabIndex = 10;
			ultraMaskedEdit1.Text = "1";
			// One handler serves all four buttons of this editor; it has to tell them apart by the
			// clicked button's key.
			ultraMaskedEdit1.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraMaskedEdit1_EditorButtonClick);
			// 
			// mapGrid
			// 
			this.mapGrid.AutoSizeMinHeight = 10;
			// mapGrid is a SourceGrid2 grid placed at (2,15) with a fixed 550x415 size. No Dock or
			// Anchor is set on it here, so it keeps that size and position when its parent
			// resizes.
			this.mapGrid.AutoSizeMinWidth = 10;
			// With both AutoStretch flags off, columns and rows keep their own sizes instead of
			// being widened or heightened to fill the 550x415 area.
			this.mapGrid.AutoStretchColumnsToFitWidth = false;
			this.mapGrid.AutoStretchRowsToFitHeight = false;
			// ContextMenuStyle None turns off the grid's built-in right-click menu.
			this.mapGrid.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.mapGrid.CustomSort = false;
			this.mapGrid.GridToolTipActive = true;
			this.mapGrid.Location = new System.Drawing.Point(2, 15);
			this.mapGrid.Name = "mapGrid";
			this.mapGrid.Size = new System.Drawing.Size(550, 415);
			this.mapGrid.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.mapGrid.TabIndex = 9;
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.autoCalibrationControl1);
			// Docking follows reverse add order: the control added last is laid out first. On this
			// 497-pixel-high page, ultraMaskedEdit2 takes y 477..497, panel6 (60 high) takes
			// 417..477, and panel7 (64 high) takes 353..417. autoCalibrationControl1, added first
			// with Fill, gets the remaining 0..353, which matches its 492x353 size. Reordering
			// these Add calls changes the layout.
			this.ultraTabPageControl4.Controls.Add(this.panel7);
			this.ultraTabPageControl4.Controls.Add(this.panel6);
			this.ultraTabPageControl4.Controls.Add(this.ultraMaskedEdit2);
			// The page is parked far off-screen at (-10000,-10000), like the other pages of
			// ultraTabControl20. The tab control owns its placement.
			this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(492, 497);
			// 
			// autoCalibrationControl1
			// 
			this.autoCalibrationControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			// Fill docking makes this control take whatever height the three bottom-docked
			// siblings leave, so its size follows the page's height.
			this.autoCalibrationControl1.DrawOnlyAdditions = true;
			this.autoCalibrationControl1.Location = new System.Drawing.Point(0, 0);
			this.autoCalibrationControl1.Name = "autoCalibrationControl1";
			// The byte casts show these two properties are byte-typed, so only values 0..255 fit.
			// Set2 starts at 7 and Set2BeforeAutoCalibration at 12.
			this.autoCalibrationControl1.Set2 = ((byte)(7));
			this.autoCalibrationControl1.Set2BeforeAutoCalibration = ((byte)(12));
			this.autoCalibrationControl1.Size = new System.Drawing.Size(492, 353);
			this.autoCalibrationControl1.TabIndex = 12;
			// 
			// panel7
			// 
			this.panel7.BackColor = System.Drawing.SystemColors.Control;
			// panel7 holds the start button on the left, plus groupBox1 and pictureBox1 tracking
			// the right edge. It sits between panel6 and the fill area because of the docking
			// order.
			this.panel7.Controls.Add(this.groupBox1);
			this.panel7.Controls.Add(this.pictureBox1);
			this.panel7.Controls.Add(this.SaveAutoC);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel7.Location = new System.Drawing.Point(0, 353);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(492, 64);
			this.panel7.TabIndex = 11;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.numericUpDown1);
			// With the Top|Right anchor set above, the box keeps its distance from panel7's right
			// edge. At 492 wide, its right edge is at 181+121=302, leaving a 6-pixel gap before
			// pictureBox1 at x 308.
			this.groupBox1.Location = new System.Drawing.Point(181, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(121, 53);
			this.groupBox1.TabIndex = 16;
			this.groupBox1.TabStop = false;
			// The frame caption is left as the literal text "groupBox1".
			this.groupBox1.Text = "groupBox1";
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Location = new System.Drawing.Point(6, 27);
			// The decimal(int[]) constructor reads {low, mid, high, flags}, so {30,0,0,0} is 30
			// and {1,0,0,0} below is 1. The spinner therefore allows 1..30.
			this.numericUpDown1.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
			this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(109, 20);
			this.numericUpDown1.TabIndex = 11;
			// Starts at 1, the minimum, so the first ValueChanged only fires once the user moves
			// up.
			this.numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// Fires for each value change within 1..30, including changes made by code that sets
			// Value.
			this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged_1);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Right)));
			// The bitmap is read from the resource key "pictureBox1.Image"; the key must match
			// this control's name.
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(308, 4);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(181, 56);
			// StretchImage scales the bitmap to the box's current size, 181x56 here. Because the
			// box is anchored top, bottom and right, it stretches vertically if panel7 grows in
			// height.
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 15;
			this.pictureBox1.TabStop = false;
			// 
			// SaveAutoC
			// 
			this.SaveAutoC.Location = new System.Drawing.Point(8, 8);
			// No Anchor is set, so the button stays at (8,8) on the left while groupBox1 and
			// pictureBox1 follow the right edge.
			this.SaveAutoC.Name = "SaveAutoC";
			this.SaveAutoC.Size = new System.Drawing.Size(104, 48);
			this.SaveAutoC.TabIndex = 14;
			this.SaveAutoC.Text = "Oto Kalibrasyonu Başlat";
			// Clicking this 104x48 button runs SaveAutoC_Click.
			this.SaveAutoC.Click += new System.EventHandler(this.SaveAutoC_Click);
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.Transparent;
			// Transparent backing lets panel7's area show through where grid2 does not paint. The
			// panel is 60 pixels tall and docked just above ultraMaskedEdit2.
			this.panel6.Controls.Add(this.grid2);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel6.Location = new System.Drawing.Point(0, 417);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(492, 60);
			this.panel6.TabIndex = 10;
			// 
			// grid2
			// 
			this.grid2.AutoSizeMinHeight = 10;
			// grid2 mirrors mapGrid's stretch and menu settings but, unlike mapGrid, fills its
			// panel.
			this.grid2.AutoSizeMinWidth = 10;
			this.grid2.AutoStretchColumnsToFitWidth = false;
			this.grid2.AutoStretchRowsToFitHeight = false;
			this.grid2.BackColor = System.Drawing.SystemColors.Control;
			this.grid2.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.grid2.CustomSort = false;
			// Filling panel6 makes grid2 exactly 492x60 now and resizes it whenever panel6 changes
			// width.
			this.grid2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid2.GridToolTipActive = true;
			this.grid2.Location = new System.Drawing.Point(0, 0);
			this.grid2.Name = "grid2";
			this.grid2.Size = new System.Drawing.Size(492, 60);
			this.grid2.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.grid2.TabIndex = 2;
			// Three handlers react to cell edits, grid resizes and cell setting. Because grid2
			// fills panel6, grid2_Resize also runs whenever the page width changes.
			this.grid2.OnCellValueChanged += new SourceGrid2.CellValueChanged(this.grid2_OnCellValueChanged);
			this.grid2.Resize += new System.EventHandler(this.grid2_Resize);
			this.grid2.SettingCell += new SourceGrid2.PositionEventHandler(this.grid2_SettingCell);
			// 
			// ultraMaskedEdit2
			// 
			appearance112.TextHAlign = Infragistics.Win.HAlign.Center;
			// Centre-aligned text is the main visual difference from ultraMaskedEdit1 besides the
			// display style.
			this.ultraMaskedEdit2.Appearance = appearance112;
			((Infragistics.Shared.KeyedSubObjectBase)(editorButton5)).Key = "DecLin";
			editorButton5.Text = "Eksilt Linear";
			((Infragistics.Shared.KeyedSubObjectBase)(editorButton6)).Key = "DecPer";
			editorButton6.Text = "Eksilt Yuzde";
			// Left and right collections get the same key split as ultraMaskedEdit1: DecLin and
			// DecPer on the left, IncPer and IncLin on the right.
			this.ultraMaskedEdit2.ButtonsLeft.Add((Infragistics.Win.UltraWinEditors.EditorButtonBase)(editorButton5));
			this.ultraMaskedEdit2.ButtonsLeft.Add((Infragistics.Win.UltraWinEditors.EditorButtonBase)(editorButton6));
			((Infragistics.Shared.KeyedSubObjectBase)(editorButton7)).Key = "IncPer";
			editorButton7.Text = "Arttir Yuzde";
			((Infragistics.Shared.KeyedSubObjectBase)(editorButton8)).Key = "IncLin";
			editorButton8.Text = "Arttir Linear";
			this.ultraMaskedEdit2.ButtonsRight.Add((Infragistics.Win.UltraWinEditors.EditorButtonBase)(editorButton7));
			this.ultraMaskedEdit2.ButtonsRight.Add((Infragistics.Win.UltraWinEditors.EditorButtonBase)(editorButton8));
			this.ultraMaskedEdit2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			// Added last to ultraTabPageControl4, this editor is docked first and takes the bottom
			// 20 pixels (y 477..497). That matches its Location.
			this.ultraMaskedEdit2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraMaskedEdit2.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
			// Same mask and 1..100 range as ultraMaskedEdit1, with the same starting value of 1
			// and no null allowed.
			this.ultraMaskedEdit2.InputMask = "nnn";
			this.ultraMaskedEdit2.Location = new System.Drawing.Point(0, 477);
			this.ultraMaskedEdit2.MaxValue = ((object)(100));
			this.ultraMaskedEdit2.MinValue = ((object)(1));
			this.ultraMaskedEdit2.Name = "ultraMaskedEdit2";
			this.ultraMaskedEdit2.Nullable = false;
			this.ultraMaskedEdit2.PromptChar = ' ';
			this.ultraMaskedEdit2.Size = new System.Drawing.Size(492, 20);
			this.ultraMaskedEdit2.TabIndex = 9;
			this.ultraMaskedEdit2.Text = "1";
			// This editor has its own click handler, separate from ultraMaskedEdit1's, even though
			// the button keys are identical.
			this.ultraMaskedEdit2.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraMaskedEdit2_EditorButtonClick);
			// 
			// ultraTabPageControl26
			// 
			this.ultraTabPageControl26.Controls.Add(this.propertyGrid2);
			// This page holds only propertyGrid2, which fills the full 492x497 page area.
			this.ultraTabPageControl26.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl26.Name = "ultraTabPageControl26";
			this.ultraTabPageControl26.Size = new System.Drawing.Size(492, 497);
			// 
			// propertyGrid2
			// 
			this.propertyGrid2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.propertyGrid2.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.propertyGrid2.Location = new System.Drawing.Point(0, 0);
			this.propertyGrid2.Name = "propertyGrid2";
			// Properties are grouped by category. With the toolbar hidden, the user gets no
			// buttons to switch between categorized and alphabetical views.
			this.propertyGrid2.PropertySort = System.Windows.Forms.PropertySort.Categorized;
			this.propertyGrid2.Size = new System.Drawing.Size(492, 497);
			this.propertyGrid2.TabIndex = 0;
			this.propertyGrid2.ToolbarVisible = false;
			// 
			// ultraTabPageControl24
			// 
			this.ultraTabPageControl24.Controls.Add(this.btnRunAll);
			// Nine buttons stacked in one column. Every one of them, including btnRunAll, is wired
			// to btnStop1_Click, so the handler sees which button was clicked only through its
			// sender (Name, Tag or Text).
			this.ultraTabPageControl24.Controls.Add(this.btnStop8);
			this.ultraTabPageControl24.Controls.Add(this.btnStop7);
			this.ultraTabPageControl24.Controls.Add(this.btnStop6);
			this.ultraTabPageControl24.Controls.Add(this.btnStop5);
			this.ultraTabPageControl24.Controls.Add(this.btnStop4);
			this.ultraTabPageControl24.Controls.Add(this.btnStop3);
			this.ultraTabPageControl24.Controls.Add(this.btnStop2);
			this.ultraTabPageControl24.Controls.Add(this.btnStop1);
			this.ultraTabPageControl24.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl24.Name = "ultraTabPageControl24";
			this.ultraTabPageControl24.Size = new System.Drawing.Size(492, 497);
			// The page's own Resize event is handled as well, on top of the Left|Right anchoring
			// of its buttons.
			this.ultraTabPageControl24.Resize += new System.EventHandler(this.ultraTabPageControl24_Resize);
			// 
			// btnRunAll
			// 
			this.btnRunAll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			// All nine buttons start disabled, and nothing in this method enables them.
			this.btnRunAll.Enabled = false;
			// Placed one 48-pixel step below btnStop8 (352+48=400), but at x 22 instead of 24 like
			// the others.
			this.btnRunAll.Location = new System.Drawing.Point(22, 400);
			this.btnRunAll.Name = "btnRunAll";
			this.btnRunAll.Size = new System.Drawing.Size(448, 40);
			this.btnRunAll.TabIndex = 8;
			// Tag is the string "9", continuing the "1".."8" series of the stop buttons. A handler
			// reading it gets text, not a number.
			this.btnRunAll.Tag = "9";
			this.btnRunAll.Text = "Hepsini Çalıştır";
			// Shares the stop buttons' handler rather than having its own.
			this.btnRunAll.Click += new System.EventHandler(this.btnStop1_Click);
			// 
			// btnStop8
			// 
			this.btnStop8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.btnStop8.Enabled = false;
			// Buttons are spaced 48 pixels apart (40 high plus an 8-pixel gap). btnStop8 sits at
			// 16+7*48=352.
			this.btnStop8.Location = new System.Drawing.Point(24, 352);
			this.btnStop8.Name = "btnStop8";
			this.btnStop8.Size = new System.Drawing.Size(448, 40);
			this.btnStop8.TabIndex = 7;
			// Tags "1" to "8" match the digit at the start of each button's caption.
			this.btnStop8.Tag = "8";
			this.btnStop8.Text = "8.Enjektörü Durdur";
			this.btnStop8.Click += new System.EventHandler(this.btnStop1_Click);
			// 
			// btnStop7
			// 
			this.btnStop7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.btnStop7.Enabled = false;
			this.btnStop7.Location = new System.Drawing.Point(24, 304);
			this.btnStop7.Name = "btnStop7";
			this.btnStop7.Size = new System.Drawing.Size(448, 40);
			this.btnStop7.TabIndex = 6;
			this.btnStop7.Tag = "7";
			this.btnStop7.Text = "7.Enjektörü Durdur";
			this.btnStop7.Click += new System.EventHandler(this.btnStop1_Click);
			// 
			// btnStop6
			// 
			this.btnStop6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.btnStop6.Enabled = false;
			this.btnStop6.Location = new System.Drawing.Point(24, 256);
			this.btnStop6.Name = "btnStop6";
			this.btnStop6.Size = new System.Drawing.Size(448, 40);
			this.btnStop6.TabIndex = 5;
			this.btnStop6.Tag = "6";
			this.btnStop6.Text = "6.Enjektörü Durdur";
			this.btnStop6.Click += new System.EventHandler(this.btnStop1_Click);
			// 
			// btnStop5
			// 
			this.btnStop5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.btnStop5.Enabled = false;
			this.btnStop5.Location = new System.Drawing.Point(24, 208);
			this.btnStop5.Name = "btnStop5";
			this.btnStop5.Size = new System.Drawing.Size(448, 40);
			this.btnStop5.TabIndex = 4;
			this.btnStop5.Tag = "5";
			this.btnStop5.Text = "5.Enjektörü Durdur";
			this.btnStop5.Click += new System.EventHandler(this.btnStop1_Click);
			// 
			// btnStop4
			// 
			this.btnStop4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.btnStop4.Enabled = false;
			this.btnStop4.Location = new System.Drawing.Point(24, 160);
			this.btnStop4.Name = "btnStop4";
			this.btnStop4.Size = new System.Drawing.Size(448, 40);
			this.btnStop4.TabIndex = 3;
			this.btnStop4.Tag = "4";
			this.btnStop4.Text = "4.Enjektörü Durdur";
			this.btnStop4.Click += new System.EventHandler(this.btnStop1_Click);
			// 
			// btnStop3
			// 
			this.btnStop3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.btnStop3.Enabled = false;
			this.btnStop3.Location = new System.Drawing.Point(24, 112);
			this.btnStop3.Name = "btnStop3";
			this.btnStop3.Size = new System.Drawing.Size(448, 40);
			this.btnStop3.TabIndex = 2;
			this.btnStop3.Tag = "3";
			this.btnStop3.Text = "3.Enjektörü Durdur";
			this.btnStop3.Click += new System.EventHandler(this.btnStop1_Click);
			// 
			// btnStop2
			// 
			this.btnStop2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.btnStop2.Enabled = false;
			this.btnStop2.Location = new System.Drawing.Point(24, 64);
			this.btnStop2.Name = "btnStop2";
			this.btnStop2.Size = new System.Drawing.Size(448, 40);
			this.btnStop2.TabIndex = 1;
			this.btnStop2.Tag = "2";
			this.btnStop2.Text = "2.Enjektorü Durdur";
			this.btnStop2.Click += new System.EventHandler(this.btnStop1_Click);
			// 
			// btnStop1
			// 
			this.btnStop1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.btnStop1.Enabled = false;
			// First in the column at y 16. The y values then step 16, 64, 112 and so on up to 352
			// for btnStop8.
			this.btnStop1.Location = new System.Drawing.Point(24, 16);
			this.btnStop1.Name = "btnStop1";
			// 448 wide at x 24 leaves a 20-pixel right margin on the 492-pixel page (24+448=472).
			// The Left|Right anchors keep both margins as the page widens.
			this.btnStop1.Size = new System.Drawing.Size(448, 40);
			// TabIndex runs 0 to 8 from top to bottom, so keyboard tabbing follows the visual
			// order.
			this.btnStop1.TabIndex = 0;
			this.btnStop1.Tag = "1";
			this.btnStop1.Text = "1.Enjektörü Durdur";
			this.btnStop1.Click += new System.EventHandler(this.btnStop1_Click);
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.lblGasolineFirst);
			// Five framed sections: two tall gauges side by side at the top, then two short
			// numeric readouts, then the round gauge.
			this.ultraTabPageControl3.Controls.Add(this.lblLPGFirst);
			this.ultraTabPageControl3.Controls.Add(this.lblLPGLevel);
			this.ultraTabPageControl3.Controls.Add(this.lblTemperature);
			this.ultraTabPageControl3.Controls.Add(this.lblRPM);
			// Unlike the inner tab pages parked at -10000, this page and ultraTabPageControl23 are
			// placed at (1,1).
			this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 1);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(285, 657);
			// Its Resize handler runs in addition to the anchoring set on the sections below.
			this.ultraTabPageControl3.Resize += new System.EventHandler(this.ultraTabPageControl3_Resize);
			// 
			// lblGasolineFirst
			// 
			this.lblGasolineFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			// The box is anchored only Left|Right. It stretches with the page width, and with
			// neither Top nor Bottom set it shifts by half of any height change.
			this.lblGasolineFirst.BackColor = System.Drawing.Color.Transparent;
			this.lblGasolineFirst.Controls.Add(this.GasTimFirst);
			// The same 8.25-point bold font construction is repeated for every framed section and
			// for the tab control.
			this.lblGasolineFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			// Vertical stack on this page: the gasoline box at 292..364, the LPG box at 364..436,
			// and the RPM box starting at 432.
			this.lblGasolineFirst.Location = new System.Drawing.Point(8, 292);
			this.lblGasolineFirst.Name = "lblGasolineFirst";
			this.lblGasolineFirst.Size = new System.Drawing.Size(265, 72);
			this.lblGasolineFirst.TabIndex = 9;
			this.lblGasolineFirst.TabStop = false;
			this.lblGasolineFirst.Text = "1.Silindir Benzin Enjeksiyon Zamanı ";
			// 
			// GasTimFirst
			// 
			this.GasTimFirst.BackColor = System.Drawing.Color.Transparent;
			// This gauge control carries only a numeric indicator, with no linear or circular
			// gauge, so it acts as a plain digital readout.
			this.GasTimFirst.BackFrame.BackColor = System.Drawing.Color.Gold;
			this.GasTimFirst.BackFrame.BackGradientEndColor = System.Drawing.Color.White;
			this.GasTimFirst.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
			this.GasTimFirst.BackFrame.BorderColor = System.Drawing.Color.DimGray;
			this.GasTimFirst.BackFrame.BorderWidth = 2;
			this.GasTimFirst.BackFrame.FrameColor = System.Drawing.Color.DimGray;
			this.GasTimFirst.BackFrame.FrameGradientEndColor = System.Drawing.Color.Black;
			// Frame width 0 with the Simple style leaves only the 2-pixel dim-grey border around
			// the gold background.
			this.GasTimFirst.BackFrame.FrameWidth = 0F;
			this.GasTimFirst.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
			this.GasTimFirst.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.Simple;
			// Filling the 265x72 box leaves 259x53 at (3,16): 3 pixels on each side (265-6=259),
			// and 16 at the top plus 3 at the bottom (72-19=53).
			this.GasTimFirst.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GasTimFirst.Location = new System.Drawing.Point(3, 16);
			this.GasTimFirst.Name = "GasTimFirst";
			// Parent "" makes the indicator a top-level element of this gauge control rather than
			// part of a sub-gauge. Three digits are shown with a decimal point, starting from 0.
			numericIndicator12.BackColor = System.Drawing.Color.Transparent;
			numericIndicator12.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
			numericIndicator12.BorderWidth = 0;
			numericIndicator12.DecimalColor = System.Drawing.Color.Black;
			numericIndicator12.DigitColor = System.Drawing.Color.Black;
			numericIndicator12.Digits = 3;
			// FromArgb(30,0,0,0) is black at alpha 30 out of 255, so unlit segments are drawn as a
			// very faint dark shade.
			numericIndicator12.LedDimColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			numericIndicator12.Location.X = 0F;
			numericIndicator12.Location.Y = 0F;
			// The name "Indicator1" repeats in the LPG readout below. Each gauge control has its
			// own NumericIndicators collection, so the names do not collide.
			numericIndicator12.Name = "Indicator1";
			numericIndicator12.Parent = "";
			numericIndicator12.SeparatorWidth = 0F;
			numericIndicator12.ShowDecimalPoint = true;
			numericIndicator12.ShowSign = Dundas.Gauges.WinControl.ShowSign.None;
			// Location and Size of gauge elements are floats on the gauge's own scale, not pixels.
			// 99 by 99 from (0,0) is set while the control itself is 259x53 pixels.
			numericIndicator12.Size.Height = 99F;
			numericIndicator12.Size.Width = 99F;
			numericIndicator12.Value = 0;
			this.GasTimFirst.NumericIndicators.Add(numericIndicator12);
			this.GasTimFirst.Size = new System.Drawing.Size(259, 53);
			this.GasTimFirst.TabIndex = 2;
			inputValue12.Name = "Default";
			// The gauge's single input value is added after its indicator; the same pattern
			// repeats for each gauge in this method.
			this.GasTimFirst.Values.Add(inputValue12);
			// 
			// lblLPGFirst
			// 
			this.lblLPGFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			// Same box layout as lblGasolineFirst, placed 72 pixels lower so the two readouts
			// touch.
			this.lblLPGFirst.BackColor = System.Drawing.Color.Transparent;
			this.lblLPGFirst.Controls.Add(this.LPGTimFirst);
			this.lblLPGFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.lblLPGFirst.Location = new System.Drawing.Point(8, 364);
			this.lblLPGFirst.Name = "lblLPGFirst";
			this.lblLPGFirst.Size = new System.Drawing.Size(265, 72);
			this.lblLPGFirst.TabIndex = 8;
			this.lblLPGFirst.TabStop = false;
			this.lblLPGFirst.Text = "1.Silindir LPG enjeksiyon Zamanı";
			// 
			// LPGTimFirst
			// 
			this.LPGTimFirst.BackColor = System.Drawing.Color.Transparent;
			// Frame and colour settings match GasTimFirst exactly, so the two readouts look alike.
			this.LPGTimFirst.BackFrame.BackColor = System.Drawing.Color.Gold;
			this.LPGTimFirst.BackFrame.BackGradientEndColor = System.Drawing.Color.White;
			this.LPGTimFirst.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
			this.LPGTimFirst.BackFrame.BorderColor = System.Drawing.Color.DimGray;
			this.LPGTimFirst.BackFrame.BorderWidth = 2;
			this.LPGTimFirst.BackFrame.FrameColor = System.Drawing.Color.DimGray;
			this.LPGTimFirst.BackFrame.FrameGradientEndColor = System.Drawing.Color.Black;
			this.LPGTimFirst.BackFrame.FrameWidth = 0F;
			this.LPGTimFirst.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
			this.LPGTimFirst.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.Simple;
			this.LPGTimFirst.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LPGTimFirst.Location = new System.Drawing.Point(3, 16);
			this.LPGTimFirst.Name = "LPGTimFirst";
			// Same three-digit, zero-initialised indicator as numericIndicator12.
			numericIndicator13.BackColor = System.Drawing.Color.Transparent;
			numericIndicator13.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
			numericIndicator13.BorderWidth = 0;
			numericIndicator13.DecimalColor = System.Drawing.Color.Black;
			numericIndicator13.DigitColor = System.Drawing.Color.Black;
			numericIndicator13.Digits = 3;
			numericIndicator13.LedDimColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			numericIndicator13.Location.X = 0F;
			numericIndicator13.Location.Y = 0F;
			numericIndicator13.Name = "Indicator1";
			numericIndicator13.Parent = "";
			numericIndicator13.SeparatorWidth = 0F;
			numericIndicator13.ShowDecimalPoint = true;
			numericIndicator13.ShowSign = Dundas.Gauges.WinControl.ShowSign.None;
			numericIndicator13.Size.Height = 99F;
			numericIndicator13.Size.Width = 99F;
			numericIndicator13.Value = 0;
			this.LPGTimFirst.NumericIndicators.Add(numericIndicator13);
			this.LPGTimFirst.Size = new System.Drawing.Size(259, 53);
			this.LPGTimFirst.TabIndex = 2;
			inputValue13.Name = "Default";
			this.LPGTimFirst.Values.Add(inputValue13);
			// 
			// lblLPGLevel
			// 
			this.lblLPGLevel.BackColor = System.Drawing.Color.Transparent;
			// The level gauge's frame sits in the top-left corner at 88x272. No Anchor is set
			// here, so it keeps its position and size.
			this.lblLPGLevel.Controls.Add(this.gaugeLPGLevel);
			this.lblLPGLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.lblLPGLevel.Location = new System.Drawing.Point(8, 8);
			this.lblLPGLevel.Name = "lblLPGLevel";
			this.lblLPGLevel.Size = new System.Drawing.Size(88, 272);
			this.lblLPGLevel.TabIndex = 7;
			this.lblLPGLevel.TabStop = false;
			this.lblLPGLevel.Text = "LPG Seviyesi";
			// 
			// gaugeLPGLevel
			// 
			this.gaugeLPGLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			// Anchored on all four sides, the gauge grows and shrinks with its 88x272 frame. Its
			// bottom edge (37+235=272) starts flush with the frame's height.
			this.gaugeLPGLevel.BackColor = System.Drawing.Color.Transparent;
			this.gaugeLPGLevel.BackFrame.BackColor = System.Drawing.Color.Gold;
			this.gaugeLPGLevel.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
			this.gaugeLPGLevel.BackFrame.FrameColor = System.Drawing.Color.DimGray;
			this.gaugeLPGLevel.BackFrame.FrameGradientEndColor = System.Drawing.Color.Black;
			this.gaugeLPGLevel.BackFrame.FrameWidth = 2F;
			this.gaugeLPGLevel.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
			this.gaugeLPGLevel.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.None;
			// The linear gauge gets a 4-wide Edged frame inside the control's 2-wide frame with
			// style None.
			linearGauge12.BackFrame.BackColor = System.Drawing.Color.Gold;
			linearGauge12.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
			linearGauge12.BackFrame.FrameColor = System.Drawing.Color.DimGray;
			linearGauge12.BackFrame.FrameGradientEndColor = System.Drawing.Color.Black;
			linearGauge12.BackFrame.FrameWidth = 4F;
			linearGauge12.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
			linearGauge12.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.Edged;
			linearGauge12.Location.X = 0F;
			linearGauge12.Location.Y = 0F;
			linearGauge12.Name = "Default";
			linearGauge12.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Horizontal;
			// No pointer Type is set here, unlike the Temperature gauge's thermometer pointer, so
			// the library's default pointer type is used.
			linearPointer12.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
			linearPointer12.Name = "Default";
			linearPointer12.ThermometerBackColor = System.Drawing.Color.Empty;
			linearPointer12.ThermometerBackGradientEndColor = System.Drawing.Color.Empty;
			linearGauge12.Pointers.Add(linearPointer12);
			linearScale12.BorderWidth = 1;
			linearScale12.FillColor = System.Drawing.Color.Black;
			linearScale12.FillGradientEndColor = System.Drawing.Color.Black;
			// Major ticks every 25 units. No Minimum or Maximum is set here, so the scale range
			// comes from the library defaults.
			linearScale12.Interval = 25;
			linearScale12.MajorTickMark.BorderWidth = 0;
			linearScale12.MajorTickMark.FillColor = System.Drawing.Color.Black;
			linearScale12.MajorTickMark.Width = 2F;
			linearScale12.MinorTickMark.BorderWidth = 0;
			linearScale12.MinorTickMark.FillColor = System.Drawing.Color.Black;
			linearScale12.MinorTickMark.Width = 2F;
			linearScale12.Name = "Default";
			linearScale12.Width = 3F;
			linearGauge12.Scales.Add(linearScale12);
			linearGauge12.Size.Height = 100F;
			linearGauge12.Size.Width = 100F;
			this.gaugeLPGLevel.LinearGauges.Add(linearGauge12);
			// Positioned at (3,37) inside the frame, leaving room for the frame's caption above
			// it.
			this.gaugeLPGLevel.Location = new System.Drawing.Point(3, 37);
			this.gaugeLPGLevel.Name = "gaugeLPGLevel";
			this.gaugeLPGLevel.Size = new System.Drawing.Size(82, 235);
			this.gaugeLPGLevel.TabIndex = 0;
			inputValue14.Name = "Default";
			this.gaugeLPGLevel.Values.Add(inputValue14);
			// 
			// lblTemperature
			// 
			this.lblTemperature.BackColor = System.Drawing.Color.Transparent;
			// Placed to the right of the level box, which ends at x 96 (8+88), leaving a 21-pixel
			// gap before x 117.
			this.lblTemperature.Controls.Add(this.Temperature);
			this.lblTemperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.lblTemperature.Location = new System.Drawing.Point(117, 8);
			this.lblTemperature.Name = "lblTemperature";
			this.lblTemperature.Size = new System.Drawing.Size(99, 272);
			this.lblTemperature.TabIndex = 6;
			this.lblTemperature.TabStop = false;
			this.lblTemperature.Text = "Regulatör Sıcaklığı";
			// 
			// Temperature
			// 
			this.Temperature.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			// Anchored on all four sides like gaugeLPGLevel; the 93x232 gauge ends at y 269 inside
			// a 272-high frame.
			this.Temperature.BackColor = System.Drawing.Color.Transparent;
			this.Temperature.BackFrame.BackColor = System.Drawing.Color.Gold;
			this.Temperature.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
			this.Temperature.BackFrame.FrameColor = System.Drawing.Color.DimGray;
			this.Temperature.BackFrame.FrameGradientEndColor = System.Drawing.Color.Black;
			this.Temperature.BackFrame.FrameWidth = 2F;
			this.Temperature.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
			this.Temperature.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.None;
			linearGauge13.BackFrame.BackColor = System.Drawing.Color.Gold;
			linearGauge13.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
			linearGauge13.BackFrame.FrameColor = System.Drawing.Color.DimGray;
			linearGauge13.BackFrame.FrameGradientEndColor = System.Drawing.Color.Black;
			linearGauge13.BackFrame.FrameWidth = 4F;
			linearGauge13.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
			linearGauge13.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.Edged;
			linearGauge13.Location.X = 0F;
			linearGauge13.Location.Y = 0F;
			linearGauge13.Name = "Default";
			linearGauge13.Orientation = Dundas.Gauges.WinControl.GaugeOrientation.Horizontal;
			linearPointer13.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
			linearPointer13.Name = "Default";
			// Thermometer pointer drawn outside the scale line, unlike gaugeLPGLevel's pointer,
			// which keeps the default placement.
			linearPointer13.Placement = Dundas.Gauges.WinControl.Placement.Outside;
			linearPointer13.ThermometerBackColor = System.Drawing.Color.Empty;
			linearPointer13.ThermometerBackGradientEndColor = System.Drawing.Color.Empty;
			linearPointer13.Type = Dundas.Gauges.WinControl.LinearPointerType.Thermometer;
			linearGauge13.Pointers.Add(linearPointer13);
			linearScale13.BorderWidth = 1;
			linearScale13.FillColor = System.Drawing.Color.Black;
			linearScale13.FillGradientEndColor = System.Drawing.Color.Black;
			linearScale13.MajorTickMark.BorderWidth = 0;
			linearScale13.MajorTickMark.FillColor = System.Drawing.Color.Black;
			linearScale13.MajorTickMark.Width = 2F;
			// The scale tops out at 120; its minimum is not set here and falls back to the
			// default.
			linearScale13.Maximum = 120;
			linearScale13.MinorTickMark.BorderWidth = 0;
			linearScale13.MinorTickMark.FillColor = System.Drawing.Color.Black;
			linearScale13.MinorTickMark.Width = 2F;
			linearScale13.Name = "Default";
			// TickMarksOnTop draws the tick marks over the scale bar instead of under it.
			linearScale13.TickMarksOnTop = true;
			linearScale13.Width = 3F;
			linearGauge13.Scales.Add(linearScale13);
			linearGauge13.Size.Height = 100F;
			linearGauge13.Size.Width = 100F;
			this.Temperature.LinearGauges.Add(linearGauge13);
			this.Temperature.Location = new System.Drawing.Point(3, 37);
			this.Temperature.Name = "Temperature";
			// A black-backed digital readout drawn inside linearGauge13 at its bottom strip. Its y
			// runs 92.2..100 (92.2+7.8) and its x runs 4.3..96.8.
			numericIndicator14.BackColor = System.Drawing.Color.Black;
			numericIndicator14.BackGradientEndColor = System.Drawing.Color.DarkGray;
			numericIndicator14.BorderColor = System.Drawing.Color.Black;
			numericIndicator14.DecimalColor = System.Drawing.Color.Maroon;
			// Decimals 0 and Digits 2 show whole numbers in two digit positions, starting at 30.
			numericIndicator14.Decimals = 0;
			numericIndicator14.DigitColor = System.Drawing.Color.White;
			numericIndicator14.Digits = 2;
			numericIndicator14.LedDimColor = System.Drawing.Color.Empty;
			numericIndicator14.Location.X = 4.3F;
			numericIndicator14.Location.Y = 92.2F;
			numericIndicator14.Name = "NumericIndicator1";
			// Ties the indicator to the linear gauge named "Default" in this control. Renaming
			// linearGauge13 would break this path string.
			numericIndicator14.Parent = "LinearGauges.Default";
			numericIndicator14.SeparatorWidth = 0F;
			numericIndicator14.ShadowOffset = 1F;
			numericIndicator14.ShowDecimalPoint = true;
			numericIndicator14.Size.Height = 7.8F;
			numericIndicator14.Size.Width = 92.5F;
			numericIndicator14.Value = 30;
			this.Temperature.NumericIndicators.Add(numericIndicator14);
			this.Temperature.Size = new System.Drawing.Size(93, 232);
			this.Temperature.TabIndex = 5;
			inputValue15.Name = "Default";
			this.Temperature.Values.Add(inputValue15);
			// 
			// lblRPM
			// 
			this.lblRPM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			// The RPM frame is anchored top, left and right, so it widens with the page but keeps
			// its 213-pixel height.
			this.lblRPM.BackColor = System.Drawing.Color.Transparent;
			this.lblRPM.Controls.Add(this.gaugeRPM);
			this.lblRPM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			// Starts at y 432 below the LPG readout and ends at 645 (432+213) on the 657-high
			// page.
			this.lblRPM.Location = new System.Drawing.Point(8, 432);
			this.lblRPM.Name = "lblRPM";
			this.lblRPM.Size = new System.Drawing.Size(265, 213);
			this.lblRPM.TabIndex = 4;
			this.lblRPM.TabStop = false;
			this.lblRPM.Text = "RPM";
			// 
			// gaugeRPM
			// 
			this.gaugeRPM.BackColor = System.Drawing.Color.Transparent;
			// Fills the RPM frame at 259x194, inset by 3 pixels at the sides and 16 at the top,
			// like the readouts above.
			this.gaugeRPM.BackFrame.BackColor = System.Drawing.Color.Gold;
			this.gaugeRPM.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
			this.gaugeRPM.BackFrame.FrameColor = System.Drawing.Color.DimGray;
			this.gaugeRPM.BackFrame.FrameGradientEndColor = System.Drawing.Color.Black;
			this.gaugeRPM.BackFrame.FrameWidth = 2F;
			this.gaugeRPM.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Square;
			this.gaugeRPM.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.None;
			// A circular sub-gauge with a round Edged frame, sized 100 by 100 on the gauge's own
			// scale.
			circularGauge12.BackFrame.BackColor = System.Drawing.Color.Gold;
			circularGauge12.BackFrame.BackGradientType = Dundas.Gauges.WinControl.GradientType.None;
			circularGauge12.BackFrame.FrameColor = System.Drawing.Color.DimGray;
			circularGauge12.BackFrame.FrameGradientEndColor = System.Drawing.Color.Black;
			circularGauge12.BackFrame.FrameWidth = 4F;
			circularGauge12.BackFrame.Shape = Dundas.Gauges.WinControl.BackFrameShape.Circle;
			circularGauge12.BackFrame.Style = Dundas.Gauges.WinControl.BackFrameStyle.Edged;
			circularGauge12.Location.X = 0F;
			circularGauge12.Location.Y = 0F;
			circularGauge12.Name = "Default";
			// A pivot at (50,50) puts the needle's centre in the middle of the 100x100 gauge area.
			circularGauge12.PivotPoint.X = 50F;
			circularGauge12.PivotPoint.Y = 50F;
			circularPointer12.CapWidth = 20F;
			circularPointer12.FillGradientType = Dundas.Gauges.WinControl.GradientType.None;
			circularPointer12.Name = "Default";
			// Tapered needle with a 20-unit cap over the pivot.
			circularPointer12.NeedleStyle = Dundas.Gauges.WinControl.NeedleStyle.Tapered;
			circularGauge12.Pointers.Add(circularPointer12);
			// Red band named MaxLimit from 4500 to the scale's 6000 end, widening from 5 to 20. On
			// the 500..6000 scale spread over 240 degrees, 4500 falls (4000/5500)*240, about 174.5
			// degrees into the sweep, so the band covers roughly the last 65.5 degrees.
			circularRange12.EndValue = 6000;
			circularRange12.EndWidth = 20F;
			circularRange12.FillColor = System.Drawing.Color.Red;
			circularRange12.Name = "MaxLimit";
			circularRange12.StartValue = 4500;
			circularRange12.StartWidth = 5F;
			circularGauge12.Ranges.Add(circularRange12);
			circularScale12.BorderColor = System.Drawing.Color.White;
			circularScale12.FillColor = System.Drawing.Color.Black;
			// Major ticks every 700. The 5500-unit span (6000-500) holds about 7.86 intervals, so
			// the last tick interval does not land exactly on 6000.
			circularScale12.Interval = 700;
			circularScale12.MajorTickMark.BorderWidth = 0;
			circularScale12.MajorTickMark.FillColor = System.Drawing.Color.Black;
			circularScale12.MajorTickMark.Shape = Dundas.Gauges.WinControl.MarkerStyle.Circle;
			circularScale12.MajorTickMark.Width = 4F;
			circularScale12.Maximum = 6000;
			circularScale12.Minimum = 500;
			circularScale12.MinorTickMark.BorderWidth = 0;
			circularScale12.MinorTickMark.FillColor = System.Drawing.Color.Black;
			circularScale12.MinorTickMark.Width = 2F;
			circularScale12.Name = "Default";
			// The arc starts at 60 degrees and sweeps 240, ending at 300, leaving a 120-degree
			// gap. A radius of 36 keeps the scale inside the 100-unit gauge.
			circularScale12.Radius = 36F;
			circularScale12.StartAngle = 60F;
			circularScale12.SweepAngle = 240F;
			circularScale12.Width = 3F;
			circularGauge12.Scales.Add(circularScale12);
			circularGauge12.Size.Height = 100F;
			circularGauge12.Size.Width = 100F;
			this.gaugeRPM.CircularGauges.Add(circularGauge12);
			this.gaugeRPM.Dock = System.Windows.Forms.DockStyle.Fill;
			gaugeLabel12.BackColor = System.Drawing.Color.Empty;
			gaugeLabel12.BackGradientEndColor = System.Drawing.Color.Empty;
			// The "RPM" caption is 12 wide starting at x 43.5, so its centre (49.5) sits just left
			// of the pivot at 50 and above it at y 35.6..41.6.
			gaugeLabel12.Location.X = 43.5F;
			gaugeLabel12.Location.Y = 35.6F;
			gaugeLabel12.Name = "Label1";
			gaugeLabel12.Parent = "";
			gaugeLabel12.Size.Height = 6F;
			gaugeLabel12.Size.Width = 12F;
			gaugeLabel12.Text = "RPM";
			gaugeLabel12.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.gaugeRPM.Labels.Add(gaugeLabel12);
			this.gaugeRPM.Location = new System.Drawing.Point(3, 16);
			this.gaugeRPM.Name = "gaugeRPM";
			// Top-level digital readout (Parent ""), unlike numericIndicator14, which sits inside
			// a sub-gauge.
			numericIndicator15.BackColor = System.Drawing.Color.Black;
			numericIndicator15.BackGradientEndColor = System.Drawing.Color.DarkGray;
			numericIndicator15.BorderColor = System.Drawing.Color.Black;
			numericIndicator15.DecimalColor = System.Drawing.Color.Maroon;
			numericIndicator15.DigitColor = System.Drawing.Color.White;
			numericIndicator15.LedDimColor = System.Drawing.Color.Empty;
			// Spans x 30..70 (30+40), centred under the pivot, and y 72..82, below the needle's
			// centre. The starting Value is 46.28.
			numericIndicator15.Location.X = 30F;
			numericIndicator15.Location.Y = 72F;
			numericIndicator15.Name = "NumericIndicator1";
			numericIndicator15.Parent = "";
			numericIndicator15.SeparatorWidth = 0F;
			numericIndicator15.ShadowOffset = 1F;
			numericIndicator15.ShowDecimalPoint = true;
			numericIndicator15.Size.Height = 10F;
			numericIndicator15.Size.Width = 40F;
			numericIndicator15.Value = 46.28;
			this.gaugeRPM.NumericIndicators.Add(numericIndicator15);
			this.gaugeRPM.Size = new System.Drawing.Size(259, 194);
			this.gaugeRPM.TabIndex = 1;
			inputValue16.Name = "Default";
			this.gaugeRPM.Values.Add(inputValue16);
			// 
			// ultraTabPageControl23
			// 
			this.ultraTabPageControl23.Controls.Add(this.ultraTabControl20);
			// Docking again follows reverse add order. panel4, added second, is laid out first at
			// the bottom (y 521..657, 136 high), and ultraTabControl20 fills the remaining 0..521.
			// That matches its 496x521 size.
			this.ultraTabPageControl23.Controls.Add(this.panel4);
			// Placed at (1,1) and sized 496x657; all of the inner tabbed area lives on this page.
			this.ultraTabPageControl23.Location = new System.Drawing.Point(1, 1);
			this.ultraTabPageControl23.Name = "ultraTabPageControl23";
			this.ultraTabPageControl23.Size = new System.Drawing.Size(496, 657);
			// 
			// ultraTabControl20
			// 
			this.ultraTabControl20.Controls.Add(this.ultraTabSharedControlsPage20);
			// A page must be in the tab control's Controls and also linked through an UltraTab's
			// TabPage below. Pages 25 and 27 are added here but not otherwise configured in this
			// method.
			this.ultraTabControl20.Controls.Add(this.ultraTabPageControl24);
			this.ultraTabControl20.Controls.Add(this.ultraTabPageControl25);
			this.ultraTabControl20.Controls.Add(this.ultraTabPageControl26);
			this.ultraTabControl20.Controls.Add(this.ultraTabPageControl27);
			this.ultraTabControl20.Controls.Add(this.ultraTabPageControl4);
			this.ultraTabControl20.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTabControl20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.ultraTabControl20.Location = new System.Drawing.Point(0, 0);
			this.ultraTabControl20.Name = "ultraTabControl20";
			// The shared controls page is registered both as a child control and as
			// SharedControlsPage. Nothing is added to it in this method.
			this.ultraTabControl20.SharedControlsPage = this.ultraTabSharedControlsPage20;
			this.ultraTabControl20.Size = new System.Drawing.Size(496, 521);
			this.ultraTabControl20.TabIndex = 1;
			// The tab strip is drawn at the bottom, aligned left, directly above panel4.
			this.ultraTabControl20.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
			// Each UltraTab links a caption to one page control: 21 to page 27, 22 to page 25, 20
			// to page 4, 19 to page 26, and 23 to page 24.
			ultraTab21.TabPage = this.ultraTabPageControl27;
			ultraTab21.Text = "Enjeksiyon Zamanları";
			ultraTab22.TabPage = this.ultraTabPageControl25;
			ultraTab22.Text = "Harita Parametreleri";
			ultraTab20.TabPage = this.ultraTabPageControl4;
			ultraTab20.Text = "Oto Kalibrasyon";
			((Infragistics.Shared.KeyedSubObjectBase)(ultraTab19)).Key = "SetPars";
			// ultraTab19 is the only tab given a Key ("SetPars") in this method; the others can be
			// reached only by index or reference.
			ultraTab19.TabPage = this.ultraTabPageControl26;
			ultraTab19.Text = "Set Parametreleri";
			ultraTab23.TabPage = this.ultraTabPageControl24;
			ultraTab23.Text = "Servis";
			// Display order follows this array, not the field numbers: "Enjeksiyon Zamanları",
			// "Harita Parametreleri", "Oto Kalibrasyon", "Set Parametreleri", then "Servis".
			this.ultraTabControl20.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab21,
            ultraTab22,
            ultraTab20,
            ultraTab19,
            ultraTab23});
			// ActiveTabChanged and SelectedTabChanged each have their own handler, alongside the
			// tab control's Resize handler.
			this.ultraTabControl20.Resize += new System.EventHandler(this.ultraTabControl20_Resize);
			this.ultraTabControl20.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.ultraTabControl20_ActiveTabChanged);
			this.ultraTabControl20.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl20_SelectedTabChanged);
			// 
			// ultraTabSharedControlsPage20
			// 
			this.ultraTabSharedControlsPage20.Location = new System.Drawing.Point(-10000, -10000);
			// Parked off-screen like the individual pages, but sized 492x495 where the pages are
			// 492x497.
			this.ultraTabSharedControlsPage20.Name = "ultraTabSharedControlsPage20";
			this.ultraTabSharedControlsPage20.Size = new System.Drawing.Size(492, 495);
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.SystemColors.Control;
			// panel4 holds the fuel-mode label, the hidden loading text and image, and three
			// buttons under the logo.
			this.panel4.Controls.Add(this.lblFuelMode);
			this.panel4.Controls.Add(this.txt_Loading);
			this.panel4.Controls.Add(this.img_Loading);
			this.panel4.Controls.Add(this.btn_SelectVehicle);
			this.panel4.Controls.Add(this.btn_SaveToECU);
			this.panel4.Controls.Add(this.btn_NewVehicle);
			this.panel4.Controls.Add(this.imgLogo);
			// Docked to the bottom at 136 high; the tab control above fills everything else on
			// ultraTabPageControl23.
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.panel4.Location = new System.Drawing.Point(0, 521);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(496, 136);
			this.panel4.TabIndex = 0;
			// 
			// lblFuelMode
			// 
			this.lblFuelMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			// The label is anchored bottom-right with a larger 12-point bold font. No Text is set
			// here, so it starts empty.
			this.lblFuelMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.lblFuelMode.Location = new System.Drawing.Point(244, 23);
			this.lblFuelMode.Name = "lblFuelMode";
			this.lblFuelMode.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFuelMode.Size = new System.Drawing.Size(236, 41);
			this.lblFuelMode.TabIndex = 5;
			// 
			// txt_Loading
			// 
			this.txt_Loading.Location = new System.Drawing.Point(112, 32);
			// The loading text and img_Loading both start hidden, and nothing in this method makes
			// them visible.
			this.txt_Loading.Name = "txt_Loading";
			this.txt_Loading.Size = new System.Drawing.Size(210, 42);
			this.txt_Loading.TabIndex = 4;
			this.txt_Loading.Text = "Veriler gönderiliyor...";
			this.txt_Loading.Visible = false;
			// 
			// img_Loading
			// 
			this.img_Loading.Image = ((System.Drawing.Image)(resources.GetObject("img_Loading.Image")));
			// The image comes from the resource key "img_Loading.Image" and is stretched to 88x64.
			this.img_Loading.Location = new System.Drawing.Point(9, 10);
			this.img_Loading.Name = "img_Loading";
			this.img_Loading.Size = new System.Drawing.Size(88, 64);
			this.img_Loading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.img_Loading.TabIndex = 3;
			this.img_Loading.TabStop = false;
			this.img_Loading.Visible = false;
			// 
			// btn_SelectVehicle
			// 
			this.btn_SelectVehicle.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			// With only a Bottom anchor, the button keeps its distance from panel4's bottom edge.
			// Having neither a Left nor a Right anchor, it moves horizontally by half of any width
			// change.
			appearance120.Image = 0;
			this.btn_SelectVehicle.Appearance = appearance120;
			// appearance120.Image = 0 selects the first image of this list. btn_SaveToECU below
			// uses index 2, so the list must keep at least three images.
			this.btn_SelectVehicle.ImageList = this.imageList1;
			this.btn_SelectVehicle.Location = new System.Drawing.Point(360, 80);
			this.btn_SelectVehicle.Name = "btn_SelectVehicle";
			this.btn_SelectVehicle.Size = new System.Drawing.Size(128, 40);
			this.btn_SelectVehicle.TabIndex = 2;
			this.btn_SelectVehicle.Text = "Araç Seçimi";
			// Clicking "Araç Seçimi" runs btn_SelectVehicle_Click.
			this.btn_SelectVehicle.Click += new System.EventHandler(this.btn_SelectVehicle_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			// The list's images come from a serialized stream in Form1's resources. Fuchsia pixels
			// are treated as transparent.
			this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
			// Eight SetKeyName calls cover indexes 0..7. Only index 7 gets a non-empty key
			// ("GB.bmp"), so the other images are reached by index.
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			this.imageList1.Images.SetKeyName(3, "");
			this.imageList1.Images.SetKeyName(4, "");
			this.imageList1.Images.SetKeyName(5, "");
			this.imageList1.Images.SetKeyName(6, "");
			this.imageList1.Images.SetKeyName(7, "GB.bmp");
			// 
			// btn_SaveToECU
			// 
			this.btn_SaveToECU.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			// Same bottom-only anchoring as btn_SelectVehicle. Its appearance picks image index 2
			// from imageList1.
			appearance111.Image = 2;
			this.btn_SaveToECU.Appearance = appearance111;
			this.btn_SaveToECU.ImageList = this.imageList1;
			// The transparent colour matches imageList1's Fuchsia, so the same pixels drop out on
			// the button.
			this.btn_SaveToECU.ImageTransparentColor = System.Drawing.Color.Fuchsia;
		}
		#endregion
    }
}
